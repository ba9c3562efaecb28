using UnityEngine;

/// <summary>
/// Store panel, on Storegroup: slides the group on screen and back below it.
/// </summary>
public class Storepage : MonoBehaviour {
	public static Storepage mee;

	void Awake(){
		mee=this;
	}
	public void Storeup(){
		iTween.MoveTo(gameObject,iTween.Hash("y",0,"time",0.5,"delay",1,"easetype","easeOutExpo"));
	}
	public void Storedown(){
		iTween.MoveTo(gameObject,iTween.Hash("y",-1,"time",0.25f,"delay",0.2,"easetype","easeInExpo"));
	}
}
