/*
 * Keeps battery counts in PlayerPrefs and raises OnBatteryChanged on every write.
 */
using UnityEngine;

public static class UserInterface  {
	public delegate void TotalBateryRefreshed();
	public static event TotalBateryRefreshed OnBatteryChanged;
	public static int TotalBatery{
		get{
			return  PlayerPrefs.GetInt("TotalBatery",2);
			
		}
		set{
			if(value<0)
			{
				value = 0;
			}
			PlayerPrefs.SetInt("TotalBatery",value);
			OnBatteryChanged();
		}
		

	}
	public static int ActiveBattery{
		get{
			return  PlayerPrefs.GetInt("Battery",3);
			
		}
		set{
						// Going below zero with spares left uses one spare and refills to 4; with
						// no spares the negative value is stored.
						if(value<0 && TotalBatery>0)
						{
								TotalBatery --;
								value = 4;
						}

						
			PlayerPrefs.SetInt("Battery",value);
			OnBatteryChanged();
		}


	}

}
