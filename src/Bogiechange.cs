using UnityEngine;

/// <summary>
/// On Bogies, whose five children are the trains' bogies: shows those of Menu.Trainnumber.
/// </summary>
public class Bogiechange : MonoBehaviour {
	public static Bogiechange mee;

	void Awake(){
		mee=this;
	}
	public void Changebogies(){
		for(int i=0;i<transform.childCount;i++){
			transform.GetChild(i).gameObject.SetActive(i+1==Menu.Trainnumber);
		}
	}
}
