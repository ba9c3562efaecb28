/*
 * Runs the main menu scene: on load it seeds missing saved progress, resizes every GUI texture to
 * the screen, and either slides the menu in or, after a finished level, opens the upgrade page for
 * the next level. Each left click runs clickcontrol, which hit-tests every named button in turn
 * and drives the menu, settings, level, upgrade and store pages through their static mee
 * instances. Static fields carry the chosen level and train across scene loads, and Lastfunction
 * remembers which page the store replaced so its home button can return there. Money and train
 * unlocks live in PlayerPrefs.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// Every object named in a GameObject.Find call here must exist and be active when it runs, since
/// each result is used without a null check.
/// </summary>
public class Menu : MonoBehaviour {
	/// <summary>
	/// Parent transforms set in the Inspector; Scaleguitextures resizes their direct children, each
	/// of which must carry a GUITexture.
	/// </summary>
	public Transform Menugroup;
	public Transform Settingsgroup;
	public Transform Levelgroup;
	public Transform Levelsparent;
	public Transform Upgradegroup;
	public  Transform Storegroup;
	/// <summary>
	/// Read once in Start to choose between the menu intro and reopening the upgrade page; Start
	/// and Menuup both reset it to false.
	/// </summary>
	public static bool islevelcomplete;
	public static bool inupgrade;
	public static bool inlevel;
	/// <summary>
	/// Selected train, kept between 1 and 5 by the Next and Previous buttons and used to pick which
	/// train Upgradebuy prices.
	/// </summary>
	public static int Trainnumber;
	/// <summary>
	/// Level loaded by Select as "LEVEL" plus this number, so 3 loads the scene named through
	/// loading as "LEVEL3".
	/// </summary>
	public static int Levelnumber=1;
	bool ismenu;
	public static bool isupgrade;
	/// <summary>
	/// Empty, "Menudown" or "Upgradedown"; set when the store opens and cleared when Storehome
	/// returns to that page.
	/// </summary>
	string Lastfunction;
	GameObject Cash;
	/// <summary>
	/// Static, so it counts Start calls across every load of this scene, not just the current one.
	/// </summary>
	public static int showedtimes;
	

	/// <summary>
	/// Runs on every scene load, so the selected train always returns to the first one when the
	/// menu reloads.
	/// </summary>
	void Awake(){
		Trainnumber=1;
	}
	void Start () {
		
		// timeScale is forced back to 1 so the iTween delays run in real time even if the previous
		// scene paused the game.
		showedtimes++;
		audio.Play();
		Time.timeScale=1;
		// Prefs must be seeded before anything reads Money or LevelsUnlocked below.
		Initiateplayerpref();
		Scaleguitextures();
		Cash = GameObject.Find ("Cash");
		// Integer division, so a 1280-pixel-wide screen gives a font size of 36.
		Cash.guiText.fontSize = Screen.width/35;
		print ("0");
		Lastfunction=string.Empty;
		GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
		inupgrade=false;
		inlevel=false;
		print ("1");
		GameObject.Find("Menubg").guiTexture.pixelInset =new Rect(0,0,Screen.width,Screen.height);
		print ("2");
		if(!islevelcomplete){
			// Each element slides in on its own delay, from 1.5 s for the footer to 3 s for the
			// Money button, so they arrive one after another.
			iTween.MoveTo(GameObject.Find ("Footerup").gameObject,iTween.Hash("y",0.083,"time",0.5,"delay",1.5,"easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find ("Play").gameObject,iTween.Hash("y",0.065,"time",0.5,"delay",2.25,"easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find ("Settings").gameObject,iTween.Hash("y",0.09,"time",0.5,"delay",2.75,"easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find ("Money").gameObject,iTween.Hash("y",0.92,"time",0.5,"delay",3,"easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find ("ratepoup").gameObject,iTween.Hash("y",0.088,"time",0.5,"delay",2.5,"easetype","easeOutExpo"));
			iTween.ScaleTo(GameObject.Find ("ratepoup").gameObject,iTween.Hash("x",0.005,"y",0.005,"time",0.3,"delay",0.2,"looptype","pingPong"));
			iTween.MoveTo(Cash,iTween.Hash("y",0.99,"time",0.5,"delay",2.85,"easetype","easeOutExpo"));
			ismenu=true;
			isupgrade=false;
		}
		else {
			print ("3");
			// The level number is the one after Leveltarget.currentlevel, so finishing level 4
			// sets Levelnumber to 5 for the next Select.
			Upgradepage.mee.Upgradeup();
			Levelnumber=Leveltarget.currentlevel+1;
			islevelcomplete=false;
			print("4");
			// Invoke finds methods by name, so renaming LevelComAd or MenuAds silently stops these
			// delayed calls.
			Invoke("LevelComAd",0.64f);
		}
		// Hides the level and upgrade widgets by fading them to zero alpha, so only the page being
		// shown is visible.
		Fadeout();
		Cash.guiText.text=string.Empty+PlayerPrefs.GetInt(gameEnum.Money);
		IntegerAdsManager.Instance.ShowPopupAd(GameState.MENU);
		IntegerAdsManager.Instance.ShowAd(GameState.MENU);
		Invoke("MenuAds",0.4f);
	}

	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
	            // The mouse position converts to a Vector2 by dropping z; on touch devices Unity
	            // reports the first touch as mouse button 0.
	            clickcontrol(Input.mousePosition);
		}
	}
	void LevelComAd(){
	}
	void MenuAds(){
	}
	/// <summary>
	/// The checks are independent ifs with no early return, so a click inside two overlapping rects
	/// fires both handlers in this order.
	/// </summary>
	void clickcontrol(Vector2 pos){

		if(GameObject.Find("Storemoregames").guiTexture.HitTest(pos)){
			IntegerAdsManager.Instance.ShowMoreGames();
		}
			

		if(GameObject.Find("Money").guiTexture.GetScreenRect().Contains(pos)){
			print ("moneyu"+ismenu);
			// Menudown clears ismenu, which keeps a second Money tap from sliding the menu down
			// again while the store is open.
			if(ismenu){
				Menudown();
				Storepage.mee.Storeup();
				ismenu=false;
				Lastfunction="Menudown";
			}
			if(isupgrade){
				Upgradepage.mee.Upgradedown();
				Storepage.mee.Storeup();
				Lastfunction="Upgradedown";
				print ("moneyu");}
		}
		
		if(GameObject.Find("Storehome").guiTexture.GetScreenRect().Contains(pos)){
			print ("moneyu"+ismenu);
			// The first branch clears Lastfunction, so the second cannot also match on the same
			// click.
			if(Lastfunction=="Upgradedown"){
				Upgradepage.mee.Upgradeup();
				Storepage.mee.Storedown();
				Lastfunction="";
			}
			if(Lastfunction=="Menudown"){
				Menuup();
				Storepage.mee.Storedown();
				Lastfunction="";
			}
		}
		
		if(GameObject.Find("Settings").guiTexture.GetScreenRect().Contains(pos)){
			Menudown();
			Settings.mee.Settingsup();
		}
		if(GameObject.Find("Sethome").guiTexture.GetScreenRect().Contains(pos)){
			Menuup();
			Settings.mee.Settingsdown();
		}
		if(GameObject.Find("Play").guiTexture.GetScreenRect().Contains(pos)){
			Menudown();
			Levels.mee.Levelsup();
		}
		if(GameObject.Find("Levelhome").guiTexture.GetScreenRect().Contains(pos)){
			Menuup();
			Levels.mee.Levelsdown();
		}
		if(GameObject.Find("unlock_lvls").guiTexture.GetScreenRect().Contains(pos)){ 
			iTween.ScaleTo (GameObject.Find("unlock_lvls"),iTween.Hash("x",-.01,"y",-.01,"time",0.3f));
			iTween.ScaleTo (GameObject.Find("unlock_lvls"),iTween.Hash("x",0,"y",0,"time",0.3f,"delay",0.3f));
			print ("llllllllllllll......");
			Invoke ("callstore",1.5f);

		}
		if(GameObject.Find("Levelplay").guiTexture.GetScreenRect().Contains(pos)){
			inupgrade=true;
		
				Levels.mee.Levelsdown();
				Upgradepage.mee.Upgradeup();
				GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
		}
	
		
		// Only levels up to the saved LevelsUnlocked count respond; with 3 unlocked, tapping
		// Level4 does nothing.
		for(int i=1;i<=10;i++){
			if(GameObject.Find("Level"+i).guiTexture.GetScreenRect().Contains(pos)){
				if(i<=PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)){
					Levelnumber=i;
					inupgrade=true;
					Levels.mee.Levelsdown();
					Upgradepage.mee.Upgradeup();
					Debug.Log ("Call Ad Here");
					Invoke("LevelComAd",1.2f);
					GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
				}
			
			}		
		}
	
		
		if(GameObject.Find("Next").guiTexture.GetScreenRect().Contains(pos)){
			// Clamped at 5; with Trainnumber already 5 the tap is ignored and the engine and
			// bogies stay as they are.
			if(Trainnumber<5){
				Trainnumber++;
				GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
				Bogiechange.mee.Changebogies();
			}
		}
		if(GameObject.Find("Previous").guiTexture.GetScreenRect().Contains(pos)){
			if(Trainnumber>1){
				Trainnumber--;
				GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
				Bogiechange.mee.Changebogies();
			}
		}
		
		if(GameObject.Find("Upgradehome").guiTexture.HitTest(pos)){
			Upgradepage.mee.Upgradedown();
			Levels.mee.Levelsup();	
		}
		// The button shrinks briefly and is restored 0.3 s later, and the purchase opens after 1.5
		// s so the pulse finishes first.
		if(GameObject.Find("ulock_trains").guiTexture.GetScreenRect().Contains(pos)){ 
			iTween.ScaleTo (GameObject.Find("ulock_trains"),iTween.Hash("x",-.01,"y",-.01,"time",0.3f));
			iTween.ScaleTo (GameObject.Find("ulock_trains"),iTween.Hash("x",0,"y",0,"time",0.3f,"delay",0.3f));
			print ("llllllllllllll......");
			Invoke ("calltrainstore",1.5f);
			
		}
		// The button only starts a level while its texture is named "Unlock"; any other texture
		// makes the tap do nothing.
		if(GameObject.Find("Select").guiTexture.GetScreenRect().Contains(pos) && 
		   GameObject.Find("Select").guiTexture.texture.name=="Unlock"){
			
				loading.levelname="LEVEL"+Levelnumber;
				// The level name is passed through the static loading.levelname, and the Loading
				// scene is loaded in its place.
				Application.LoadLevel("Loading");
		
		}
		
		
		if(GameObject.Find("Levelnext").guiTexture.GetScreenRect().Contains(pos)){
			// LevelsDrag slides to x = -1 to show the second set of levels; the active arrow dims
			// to 0.2 alpha and the other brightens to 0.5.
			iTween.MoveTo(GameObject.Find ("LevelsDrag").gameObject,iTween.Hash("x",-1,"time",0.5f,"delay",0.3,"easetype","easeOutElastic"));
			iTween.FadeTo(GameObject.Find ("Levelprevious"),iTween.Hash("alpha",0.5,"time",0.2,"delay",0.2,"easetype","easeOutExpo"));
			iTween.FadeTo(GameObject.Find ("Levelnext"),iTween.Hash("alpha",0.2,"time",0.2,"delay",0.2,"easetype","easeOutExpo"));
		}
		if(GameObject.Find("Levelprevious").guiTexture.GetScreenRect().Contains(pos)){
			iTween.MoveTo(GameObject.Find ("LevelsDrag").gameObject,iTween.Hash("x",0,"time",0.5f,"delay",0.3,"easetype","easeOutElastic"));
			iTween.FadeTo(GameObject.Find ("Levelprevious"),iTween.Hash("alpha",0.2,"time",0.2,"delay",0.2,"easetype","easeOutExpo"));
			iTween.FadeTo(GameObject.Find ("Levelnext"),iTween.Hash("alpha",0.5,"time",0.2,"delay",0.2,"easetype","easeOutExpo"));
		}
		if(GameObject.Find ("Upgradebuy").guiTexture.GetScreenRect().Contains(pos)){
			// Each branch below needs a different Trainnumber, so at most one purchase can happen
			// per tap.
			print ("In buy"+PlayerPrefs.GetInt(gameEnum.Money)+" train 2"+PlayerPrefs.GetString(gameEnum.Train2unlocked));
			// The comparison is strictly greater than, so a balance of exactly 25000 cannot buy
			// train 2; with 30000 it buys it and leaves 5000.
			if((Trainnumber==2)&&(PlayerPrefs.GetInt(gameEnum.Money)>25000)&&
				(PlayerPrefs.GetString(gameEnum.Train2unlocked)!="true")){
				print ("In if");
				int moneyvalue=PlayerPrefs.GetInt(gameEnum.Money)-25000;
				PlayerPrefs.SetInt(gameEnum.Money,moneyvalue);
				// Unlock flags are stored as the strings "true" and "false", and each check
				// compares against "true".
				PlayerPrefs.SetString(gameEnum.Train2unlocked,"true");
				// Refreshes the engine display and the cash label so the new unlock state and
				// balance show at once.
				GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
				Cash.guiText.text=string.Empty+PlayerPrefs.GetInt(gameEnum.Money);
			}
			else{
				
			}
			// Train 3 costs 50000, train 4 75000 and train 5 100000, each with the same strict
			// comparison and unlock-string check.
			if((Trainnumber==3)&&(PlayerPrefs.GetInt(gameEnum.Money)>50000)&&
				(PlayerPrefs.GetString(gameEnum.Train3unlocked)!="true")){
				int moneyvalue=PlayerPrefs.GetInt(gameEnum.Money)-50000;
				PlayerPrefs.SetInt(gameEnum.Money,moneyvalue);
				PlayerPrefs.SetString(gameEnum.Train3unlocked,"true");
				GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
				Cash.guiText.text=string.Empty+PlayerPrefs.GetInt(gameEnum.Money);
			}
			else{
				
			}
			if((Trainnumber==4)&&(PlayerPrefs.GetInt(gameEnum.Money)>75000)&&
				(PlayerPrefs.GetString(gameEnum.Train4unlocked)!="true")){
				int moneyvalue=PlayerPrefs.GetInt(gameEnum.Money)-75000;
				PlayerPrefs.SetInt(gameEnum.Money,moneyvalue);
				PlayerPrefs.SetString(gameEnum.Train4unlocked,"true");
				GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
				Cash.guiText.text=string.Empty+PlayerPrefs.GetInt(gameEnum.Money);
			}
			else{
				
			}
			if((Trainnumber==5)&&(PlayerPrefs.GetInt(gameEnum.Money)>100000)&&
				(PlayerPrefs.GetString(gameEnum.Train5unlocked)!="true")){
				int moneyvalue=PlayerPrefs.GetInt(gameEnum.Money)-100000;
				PlayerPrefs.SetInt(gameEnum.Money,moneyvalue);
				PlayerPrefs.SetString(gameEnum.Train5unlocked,"true");
				GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
				Cash.guiText.text=string.Empty+PlayerPrefs.GetInt(gameEnum.Money);
			}
			else{
				
			}
		}
	}
	void callstore()
	{
		print ("purchasing  lvls");
		// Index 1 of allSkus is bought here and index 2 by calltrainstore; both run only through
		// Invoke after the button pulse.
		GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[1]);
	}
	
	void calltrainstore()
	{
		print ("purchasing  trains");
		GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[2]);
	}

	/// <summary>
	/// Sets ismenu back to true, so the Money button opens the store from the menu again.
	/// </summary>
	void Menuup(){
		ismenu=true;
		// Slower, shorter-delayed version of the intro in Start; y values are viewport fractions,
		// so 0.083 sits near the bottom of the screen.
		iTween.MoveTo(GameObject.Find ("Footerup").gameObject,iTween.Hash("y",0.083,"time",0.75,"delay",1.3,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find ("Play").gameObject,iTween.Hash("y",0.065,"time",0.75,"delay",1.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find ("Settings").gameObject,iTween.Hash("y",0.088,"time",0.75,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find ("Money").gameObject,iTween.Hash("y",0.92,"time",0.75,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find ("ratepoup").gameObject,iTween.Hash("y",0.088,"time",0.5,"delay",2.5,"easetype","easeOutExpo"));
		iTween.MoveTo(Cash,iTween.Hash("y",0.99,"time",0.5,"delay",2.85,"easetype","easeOutExpo"));
		
		islevelcomplete=false;
	}
	/// <summary>
	/// Moves each element to y = -1.5 or 1.5, outside the 0 to 1 viewport range, with staggered
	/// delays; Money and Cash leave through the top.
	/// </summary>
	void Menudown(){
		ismenu=false;
		iTween.MoveTo(GameObject.Find ("Play").gameObject,iTween.Hash("y",-1.5,"time",0.25f,"delay",0.5,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find ("Settings").gameObject,iTween.Hash("y",-1.5,"time",0.25f,"delay",0.8,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find ("Money").gameObject,iTween.Hash("y",1.5,"time",0.25f,"delay",0.9,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find ("ratepoup").gameObject,iTween.Hash("y",-1.5,"time",0.25f,"delay",0.81,"easetype","easeInExpo"));
		
		iTween.MoveTo(GameObject.Find ("Footerup").gameObject,iTween.Hash("y",-1.5,"time",0.25f,"delay",0.2,"easetype","easeInExpo"));
		iTween.MoveTo(Cash,iTween.Hash("y",1.5,"time",0.25f,"delay",1,"easetype","easeInExpo"));
	}

	void Fadeout(){
		iTween.FadeTo(GameObject.Find ("Levelplay"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.25,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find ("Level1"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		
		iTween.FadeTo(GameObject.Find ("Level2"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find ("Level3"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find ("Level4"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find ("Level5"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find ("Level6"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find ("Level7"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find ("Level8"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find ("Level9"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find ("Level10"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		
		
		iTween.FadeTo(GameObject.Find ("Levelbg"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find ("Select").gameObject,iTween.Hash("alpha",0,"time",0.1f,"delay",0.1,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find ("Status").gameObject,iTween.Hash("alpha",0,"time",0.1f,"delay",0.1,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find ("Next").gameObject,iTween.Hash("alpha",0,"time",0.1f,"delay",0.1,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find ("Previous").gameObject,iTween.Hash("alpha",0,"time",0.1f,"delay",0.1,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find ("Trainname").gameObject,iTween.Hash("alpha",0,"time",0.1,"delay",0.1,"easetype","easeOutExpo"));
		
	}
	
	/// <summary>
	/// Writes only keys that are missing, so existing progress survives; a fresh install starts
	/// with one level, train 1 unlocked and zero money.
	/// </summary>
	void Initiateplayerpref(){
		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked)){
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Train1unlocked)){
			PlayerPrefs.SetString(gameEnum.Train1unlocked,"true");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Train2unlocked)){
			PlayerPrefs.SetString(gameEnum.Train2unlocked,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Train3unlocked)){
			PlayerPrefs.SetString(gameEnum.Train3unlocked,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Train4unlocked)){
			PlayerPrefs.SetString(gameEnum.Train4unlocked,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Train5unlocked)){
			PlayerPrefs.SetString(gameEnum.Train5unlocked,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Money)){
			PlayerPrefs.SetInt(gameEnum.Money,0);
		}
	}
	
	/// <summary>
	/// Each child's current inset size is treated as its size on a 1280 by 720 design, so this must
	/// run once per scene load; a second pass would rescale already scaled sizes.
	/// </summary>
	void Scaleguitextures(){
		foreach(Transform menuguitexture in Menugroup){
			
			float x=menuguitexture.guiTexture.pixelInset.width;
			float y=menuguitexture.guiTexture.pixelInset.height;
			// This call sets Guitexscale.widthdivisor and heightdivisor, which the next line reads, so
			// it must come first.
			Guitexscale.buttoncalculations(x,y,1280,720);
			
			// Both width and height are divided from Screen.width, and the inset origin is reset
			// to (0,0) so the texture's transform position alone places it.
			menuguitexture.guiTexture.pixelInset = new Rect(0,0, Screen.width/(Guitexscale.widthdivisor),Screen.width/(Guitexscale.heightdivisor));
			
		}
		// The same resize is repeated for the settings, level, upgrade, levels-parent and store
		// groups.
		foreach(Transform Settingsguitexture in Settingsgroup){
			
			float x=Settingsguitexture.guiTexture.pixelInset.width;
			float y=Settingsguitexture.guiTexture.pixelInset.height;
			Guitexscale.buttoncalculations(x,y,1280,720);
			Settingsguitexture.guiTexture.pixelInset = new Rect(0,0, Screen.width/(Guitexscale.widthdivisor),Screen.width/(Guitexscale.heightdivisor));
			
		}
		foreach(Transform Levelguitexture in Levelgroup){
			
			float x=Levelguitexture.guiTexture.pixelInset.width;
			float y=Levelguitexture.guiTexture.pixelInset.height;
			Guitexscale.buttoncalculations(x,y,1280,720);
			Levelguitexture.guiTexture.pixelInset = new Rect(0,0, Screen.width/(Guitexscale.widthdivisor),Screen.width/(Guitexscale.heightdivisor));
			
		}
		foreach(Transform Upgradeguitexture in Upgradegroup){
			
			float x=Upgradeguitexture.guiTexture.pixelInset.width;
			float y=Upgradeguitexture.guiTexture.pixelInset.height;
			Guitexscale.buttoncalculations(x,y,1280,720);
			Upgradeguitexture.guiTexture.pixelInset = new Rect(0,0, Screen.width/(Guitexscale.widthdivisor),Screen.width/(Guitexscale.heightdivisor));
			
		}
		foreach(Transform Levelsparentguitexture in Levelsparent){
			
			float x=Levelsparentguitexture.guiTexture.pixelInset.width;
			float y=Levelsparentguitexture.guiTexture.pixelInset.height;
			Guitexscale.buttoncalculations(x,y,1280,720);
			Levelsparentguitexture.guiTexture.pixelInset = new Rect(0,0, Screen.width/(Guitexscale.widthdivisor),Screen.width/(Guitexscale.heightdivisor));
			
		}
		foreach(Transform Storeguitexture in Storegroup){
			
			float x=Storeguitexture.guiTexture.pixelInset.width;
			float y=Storeguitexture.guiTexture.pixelInset.height;
			Guitexscale.buttoncalculations(x,y,1280,720);
			Storeguitexture.guiTexture.pixelInset = new Rect(0,0, Screen.width/(Guitexscale.widthdivisor),Screen.width/(Guitexscale.heightdivisor));
			
		}
	}
}
