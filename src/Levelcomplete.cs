/*
 * Shows the level-complete panel and handles its buttons. On Start it runs only when the
 * completion flags say the level was won and not failed. It then plays the attached audio, scales
 * each Levelgroup child to the screen and slides the panel elements in. It also shows the level
 * score and the earned score, adds the earned score to stored money, may unlock the next level,
 * and triggers achievements and ads. Update passes each left click to clickcontrol, which looks up
 * every button by name.
 */
using System;
using System.Linq;
using System.Text;


using UnityEngine;
using AssemblyCSharp;
public class Levelcomplete : MonoBehaviour
{
	
	public Transform Levelgroup;
	 
	private GameObject Levelscore ;
	private GameObject Totalscore ;
	
	private void Start()
	{
		// Both flags must hold these exact lowercase strings. Any other value, including a missing
		// key, skips the whole setup, so the panel stays unscaled and unanimated.
		if(PlayerPrefs.GetString("isLevelCompleted")=="true" && PlayerPrefs.GetString("isLevelFailed")=="false")
		{
			
			audio.Play();
				
			Levelscore = GameObject.Find("Levelscore");
			Totalscore = GameObject.Find("Totalscore");
		
		foreach (Transform child in Levelgroup)
		{			
            // The inset below reads widthdivisor and heightdivisor, so buttoncalculations must run
            // first for each child, against a 1280x720 reference.
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280f, 720f);			
			child.guiTexture.pixelInset = new Rect(0, 0, Screen.width/Guitexscale.widthdivisor , Screen.width/Guitexscale.heightdivisor);
		}
		
		iTween.FadeTo(GameObject.Find("Bg").gameObject, iTween.Hash("alpha", 0.5, "time", 0.1f,"delay", 0.1,"easetype",  "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Next").gameObject, iTween.Hash("y", 0.15,"time", 0.1,"delay", 0.15,"easetype",  "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Restart").gameObject, iTween.Hash("y", 0.15,"time", 0.1,"delay", 0.15,"easetype",  "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Scorepopup").gameObject, iTween.Hash("y", 0.3,"time", 0.1,"delay", 0.15,"easetype",  "easeOutExpo"));
	iTween.MoveTo(GameObject.Find("Gametext").gameObject, iTween.Hash("y", 0.85,"time", 0.1,"delay", 0.15,"easetype",  "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Facebookl").gameObject, iTween.Hash("y", 0.15,"time", 0.1,"delay", 0.15,"easetype",  "easeOutExpo"));
		
		
		GameObject.Find("Bg").guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		

		
		// iTween animates the transform, and GUIText positions are in viewport units, so an x of
		// 0.5 centres both labels horizontally.
		iTween.MoveTo( Levelscore, iTween.Hash("x", 0.5f,"time", 0.1,"delay", 0.1,"easetype",  "easeOutExpo"));
		iTween.MoveTo( Totalscore, iTween.Hash("x", 0.5f,"time", 0.1,"delay", 0.1,"easetype",  "easeOutExpo"));
		
		
			// Integer division scales the font with screen width: 1280 / 50 gives 25, and 800 / 50
			// gives 16.
			Levelscore.guiText.fontSize = Screen.width/50;
			Totalscore.guiText.fontSize = Screen.width/50;
			
			
		
			Levelscore.guiText.text = ""+Leveltarget.mee.Levelscore; 
			// The next level is unlocked only when the player beat the highest unlocked level, so
			// replaying an earlier level never advances progress.
			if(Leveltarget.currentlevel == PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) )
			{
				
				PlayerPrefs.SetInt(gameEnum.LevelsUnlocked , PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)+1);
				
				
					
				
			}
			float Earnedscore =0;
			// With Levelscore 100 and Timeseconds 60, a Finishedtime of 40 is above 30 and earns
			// 250. A Finishedtime of 20 earns 200.
			if( Leveltarget.mee.Finishedtime > Leveltarget.mee.Timeseconds/2)
			{
				Earnedscore = Leveltarget.mee.Levelscore*2.5f;			
			}
			else	
			{
				Earnedscore = Leveltarget.mee.Levelscore*2;
			}
			
			Totalscore.guiText.text = ""+Earnedscore;
			
			// The cast truncates, so a displayed 252.5 adds only 252 to the stored money.
			PlayerPrefs.SetInt(gameEnum.Money, PlayerPrefs.GetInt(gameEnum.Money) + (int)Earnedscore );		
			
					
        GSConfig.checkAchievments();
		InvokeRepeating("submitScore",1.0f,1.0f);
		
		
		// ADS Control
		IntegerAdsManager.Instance.ShowPopupAd(GameState.LEVEL_COMPLETE);
		IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
        Invoke("delayrunaction",0.4f);
		}
    }
	
	private void delayrunaction()
	{
    }
	
	private void submitScore()
{

 
}//end of method
	
	private void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);	
			
		}
	}
	private void  clickcontrol( Vector2 pos)
	{
			// The button checks are not exclusive. Application.LoadLevel takes effect after the
			// frame, so the later checks still run on the same click.
			if(GameObject.Find("Next").guiTexture.GetScreenRect().Contains(pos))
			{
				
				
			// Menu reads this static flag after the scene loads. It is set for every level except
			// level 10.
			if(Leveltarget.currentlevel != 10 )
			{
			Menu.islevelcomplete = true;
			}
			else
			{
				Menu.islevelcomplete = false;
			}
			
			Application.LoadLevel("Menu");
			}
		
		if(GameObject.Find("Restart").guiTexture.GetScreenRect().Contains(pos))
		{
				// The scene name is built from the level number, so level 3 reloads "LEVEL3".
				Application.LoadLevel("LEVEL"+Leveltarget.currentlevel);
			
		}
		
		if(GameObject.Find("noads_btn").guiTexture.GetScreenRect().Contains(pos)){
            // Buying always uses the first SKU in allSkus.
            GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[0]);
        }
		
		if(GameObject.Find("Facebookl").guiTexture.HitTest(pos))
			{
				IntegerAdsManager.Instance.Share();
			}
		
		
			
	}
	
}
