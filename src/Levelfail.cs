/*
 * Shows the level-fail panel and handles its buttons. Start does nothing if the completed flag is
 * "true". Otherwise it marks the level failed, moves four scene objects out of the way, scales
 * this object's child textures to the screen, animates the title and buttons in, fades the
 * background and shows ads. Update passes each left click to clickcontrol, which goes home, starts
 * a purchase or reloads the scene.
 */
using System;
using System.Linq;
using System.Text;

using UnityEngine;
public class Levelfail : MonoBehaviour
{
	
	private void Start()
	{
		
		if(PlayerPrefs.GetString("isLevelCompleted")!="true")
		{
			// Once this flag is "true", Levelcomplete's Start condition fails and that panel stays
			// inactive.
			PlayerPrefs.SetString("isLevelFailed" ,"true");
		
			
		// These objects are moved to x 10 rather than deactivated, so GameObject.Find can still
		// locate them.
		GameObject.Find("Left").transform.position = new Vector3(10.0f,0.0f,0.0f);  
		GameObject.Find("Accel").transform.position = new Vector3(10.0f,0.0f,0.0f);
		GameObject.Find("Right").transform.position = new Vector3(10.0f,0.0f,0.0f);
		GameObject.Find("Basetexture").transform.position = new Vector3(10.0f,0.0f,0.0f);
		
		foreach (Transform child in transform) 
		{	
			
			Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width,child.guiTexture.pixelInset.height, 1280f, 720f);
			
			// Height also divides Screen.width, so both inset sides scale with screen width alone.
			child.guiTexture.pixelInset = new Rect(0, 0, Screen.width/Guitexscale.widthdivisor , Screen.width/Guitexscale.heightdivisor);	
		}
		

		
		
			GameObject.Find("Bg").guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
	
		iTween.MoveTo(GameObject.Find("Title").gameObject, iTween.Hash("y", 0.71,"time", 0.1f,"delay", 0.1,"easetype",  "easeOutExpo"));
	
		iTween.MoveTo(GameObject.Find("Home").gameObject, iTween.Hash("y", 0.415,"time", 0.1f,"delay", 0.15,"easetype",  "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Restart").gameObject, iTween.Hash("y", 0.415,"time", 0.1f,"delay", 0.17,"easetype",  "easeOutExpo"));
		
		iTween.FadeTo(GameObject.Find("Bg").gameObject, iTween.Hash("alpha", 0.8,"time", 0.1f,"delay", 0.12,"easetype", "easeOutExpo"));
		 
		// The delayed call runs 0.2 seconds later and only prints a log line.
		Invoke("delayrunaction",0.2f);
		
		// ADS Control
		IntegerAdsManager.Instance.ShowPopupAd(GameState.LEVEL_FAIL);
		IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		}
	}
	
	private void delayrunaction()
	{
		print ( " add in Level Fail");
    }
	
	private void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{		
			
				
			clickcontrol(Input.mousePosition);	
		}
	}
	
	
	private void  clickcontrol( Vector2 pos)
	{
		// Each check runs on every click, so overlapping buttons would all fire.
		if(GameObject.Find("Home").guiTexture.GetScreenRect().Contains(pos))
		{
			Application.LoadLevel("Menu");	
			}
			
			if(GameObject.Find("noads_btn").guiTexture.GetScreenRect().Contains(pos))
			{
				print("noads clicked");
				GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[0]);
			}
		
		if(GameObject.Find("Restart").guiTexture.GetScreenRect().Contains(pos))
		{
				print("replay clicked");
				// The current scene is reloaded by its own name, so this works whatever the
				// level's scene is called.
				Application.LoadLevel(Application.loadedLevelName);
			
		}
	}
	
}
