using UnityEngine;

/// <summary>
/// Settings panel, on Settingsgroup: slides the group on screen and back below it.
/// </summary>
public class Settings : MonoBehaviour {
	public static Settings mee;

	void Awake(){
		mee=this;
	}
	public void Settingsup(){
		iTween.MoveTo(gameObject,iTween.Hash("y",0,"time",0.5,"delay",1,"easetype","easeOutExpo"));
	}
	public void Settingsdown(){
		iTween.MoveTo(gameObject,iTween.Hash("y",-1,"time",0.25f,"delay",0.2,"easetype","easeInExpo"));
	}
}
