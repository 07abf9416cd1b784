// Stand-in for the Easy Touch Controls on-screen button: its onDown listeners run when it is touched.
using System;
using UnityEngine;

public class ETCButton : MonoBehaviour {
	public OnDownHandler onDown = new ();

	public class OnDownHandler {
		Action listeners;
		public void AddListener (Action call) => listeners += call;
		public void Invoke () => listeners?.Invoke ();
	}
}
