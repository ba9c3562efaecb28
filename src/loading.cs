using UnityEngine;

/// <summary>
/// The Loading scene's script: loads the level that the menu named.
/// </summary>
public class loading : MonoBehaviour {
	public static string levelname;

	void Start(){
		Application.LoadLevel(levelname);
	}
}
