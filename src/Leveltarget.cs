using UnityEngine;

/// <summary>
/// The level's target. The train entering it before Timeseconds run out wins the level and shows the
/// win screen; the time running out first shows the loss screen. Only one of the two, once.
/// </summary>
public class Leveltarget : MonoBehaviour {
	public static Leveltarget mee;
	/// <summary>
	/// The level being played, Menu.Levelnumber when the level loaded.
	/// </summary>
	public static int currentlevel;
	public float Timeseconds;
	public int Levelscore;
	/// <summary>
	/// Seconds left, counting down from Timeseconds.
	/// </summary>
	public float Finishedtime;
	public GameObject Levelcompletescreen;
	public GameObject Levelfailscreen;
	bool finished;

	void Awake(){
		mee=this;
		currentlevel=Menu.Levelnumber;
		Finishedtime=Timeseconds;
		PlayerPrefs.SetString("isLevelCompleted","false");
		PlayerPrefs.SetString("isLevelFailed","false");
	}
	void Update(){
		if(finished){
			return;
		}
		Finishedtime-=Time.deltaTime;
		if(Finishedtime<=0){
			finished=true;
			Levelfailscreen.SetActive(true);
		}
	}
	public void OnTriggerEnter(Collider other){
		if(finished){
			return;
		}
		finished=true;
		PlayerPrefs.SetString("isLevelCompleted","true");
		Levelcompletescreen.SetActive(true);
	}
}
