/*
 * Handles Google Play in-app purchases. Start initialises billing with the key and subscribes to
 * the purchase-succeeded event, and OnDestroy unsubscribes. The handler matches the product id
 * against allSkus: index 0 removes ads, index 1 unlocks levels and index 2 unlocks four trains
 * through PlayerPrefs. Each purchase then fades its shop button, and the level and train purchases
 * also slide a panel.
 */
using UnityEngine;
using AssemblyCSharp;

public class IntegerInApps : MonoBehaviour 
{
    private static IntegerInApps _instance;
    public string[] allSkus;
    public  string key;
    GameObject Noads; GameObject unlockalllevelss; GameObject unlocklvls;GameObject Unlockalltrainss; GameObject ulocktrains;
    public static IntegerInApps Instance
    {
        get
        {
            
            if (_instance == null)
			{
				// The scene is searched only while nothing is cached, and the result stays null if
				// no such component exists.
				_instance = FindObjectOfType<IntegerInApps>();
            }

            return _instance;
        }
    }
    void Start()                                                   
    {
        GoogleIAB.init(key);
        // The event is static, so the subscription outlives this component unless OnDestroy
        // removes it.
        GoogleIABManager.purchaseSucceededEvent += purchaseSucessEvent;
    }

    void OnDestroy()
    {
        GoogleIABManager.purchaseSucceededEvent -= purchaseSucessEvent;
    }

    public void purchaseSucessEvent(GooglePurchase purchase)
    {
       Debug.Log ("Purchased successfully");
                // allSkus needs at least three entries in the order ads, levels, trains, and a
                // product id matching none of them changes nothing.
                if(purchase.productId == allSkus[0]){
                   IntegerAdsManager.Instance.RemoveAds();
                   // GameObject.Find returns null when no active object has this name.
                   Noads = GameObject.Find("Noads");
                   iTween.FadeTo(Noads.gameObject,iTween.Hash("alpha",0.2,"time",0.25,"delay",0.25));

                }
                else if(purchase.productId == allSkus[1]){

                    // The value is set to 11 directly rather than raised from the current count.
                    PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 11);
                    unlockalllevelss = GameObject.Find("Unlockalllevelss");
                    unlocklvls = GameObject.Find("unlock_lvls");
                    iTween.FadeTo(unlockalllevelss.gameObject, iTween.Hash("alpha", 0.2, "time", 0.25, "delay", 0.25));
                    iTween.MoveTo(unlocklvls,iTween.Hash("y",-4,"time",0.1f,"delay",0.01,"easetype","easeOutExpo"));

                }


                else if(purchase.productId == allSkus[2]){
                    

                    PlayerPrefs.SetString(gameEnum.Train2unlocked, "true");
                    PlayerPrefs.SetString(gameEnum.Train3unlocked, "true");
                    PlayerPrefs.SetString(gameEnum.Train4unlocked, "true");
                    PlayerPrefs.SetString(gameEnum.Train5unlocked, "true");
                   Unlockalltrainss = GameObject.Find("Unlockalltrains");
                   ulocktrains = GameObject.Find("ulock_trains");
                   iTween.FadeTo(Unlockalltrainss.gameObject, iTween.Hash("alpha", 0.2, "time", 0.25, "delay", 0.25));
                   iTween.MoveTo(ulocktrains, iTween.Hash("y", -4, "time", 0.1, "delay", 0.01f, "easetype", "easeOutExpo")); 

                }
    }
	
}
