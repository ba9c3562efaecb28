using UnityEngine;

/// <summary>
/// Level page, on Levelgroup: slides the group on screen and fades back in what Menu.Fadeout hid,
/// or slides it below the screen.
/// </summary>
public class Levels : MonoBehaviour {
	public static Levels mee;

	void Awake(){
		mee=this;
	}
	public void Levelsup(){
		iTween.MoveTo(gameObject,iTween.Hash("y",0,"time",0.5,"delay",1,"easetype","easeOutExpo"));
		iTween.FadeTo(gameObject,iTween.Hash("alpha",0.5,"time",0.5,"delay",1,"easetype","easeOutExpo"));
	}
	public void Levelsdown(){
		iTween.MoveTo(gameObject,iTween.Hash("y",-1,"time",0.25f,"delay",0.2,"easetype","easeInExpo"));
	}
}
