using UnityEngine;

/// <summary>
/// Train page, on Upgradegroup: slides the group on screen, fades back in what Menu.Fadeout hid and
/// brings Money and Cash along, or takes them all away.
/// </summary>
public class Upgradepage : MonoBehaviour {
	public static Upgradepage mee;

	void Awake(){
		mee=this;
	}
	public void Upgradeup(){
		Menu.isupgrade=true;
		iTween.MoveTo(gameObject,iTween.Hash("y",0,"time",0.5,"delay",1,"easetype","easeOutExpo"));
		iTween.FadeTo(gameObject,iTween.Hash("alpha",0.5,"time",0.5,"delay",1,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find ("Money"),iTween.Hash("y",0.92,"time",0.5,"delay",1.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find ("Cash"),iTween.Hash("y",0.99,"time",0.5,"delay",1.5,"easetype","easeOutExpo"));
	}
	public void Upgradedown(){
		Menu.isupgrade=false;
		iTween.MoveTo(gameObject,iTween.Hash("y",-1,"time",0.25f,"delay",0.2,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find ("Money"),iTween.Hash("y",1.5,"time",0.25f,"delay",0.2,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find ("Cash"),iTween.Hash("y",1.5,"time",0.25f,"delay",0.2,"easetype","easeInExpo"));
	}
}
