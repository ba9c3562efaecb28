using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// On Trainengines, whose five children are the engines: shows the engine of Menu.Trainnumber and
/// sets Select to the Unlock texture when that train is unlocked, else to the Lock texture.
/// </summary>
public class Trainenginechange : MonoBehaviour {
	public Texture Unlocktexture;
	public Texture Locktexture;
	static readonly string[] unlockedkeys={gameEnum.Train1unlocked,gameEnum.Train2unlocked,gameEnum.Train3unlocked,
		gameEnum.Train4unlocked,gameEnum.Train5unlocked};

	public void changeengine(){
		for(int i=0;i<transform.childCount;i++){
			transform.GetChild(i).gameObject.SetActive(i+1==Menu.Trainnumber);
		}
		bool unlocked=PlayerPrefs.GetString(unlockedkeys[Menu.Trainnumber-1])=="true";
		GameObject.Find("Select").guiTexture.texture=unlocked ? Unlocktexture : Locktexture;
	}
}
