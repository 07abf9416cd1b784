using UnityEngine;

public class ifDistanceLevelChange : MonoBehaviour {
public string Level;
	public GameObject Player;
	public float Distance;
	public GameObject LevelLoadPanel;

	// Use this for initialization
	void Start () {
           // Player must carry the "PlayerMan" tag.
           Player = GameObject.FindWithTag("PlayerMan");

	}
	 private bool _loaded;
	// Update is called once per frame
	void Update () {
		// _loaded makes the load start once, not every frame within Distance.
		if (_loaded==false && Vector3.Distance(transform.position,Player.transform.position) < Distance)
		{
			_loaded =true;
			LevelLoadPanel.SetActive(true);
		   Application.LoadLevelAsync(Level);
		}
	

	}

}
