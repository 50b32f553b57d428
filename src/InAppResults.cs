/*
 * Applies the reward for a completed Unity IAP purchase by matching the purchased product id. Two
 * ids set a persistent RemoveAds flag and hide a button found by name, while the others hand the
 * reward to MainMenu.instance. Awake publishes the component through the static Instance field.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

public class InAppResults : MonoBehaviour
{
  public static InAppResults Instance;
  public Action<int> InAppFired;
   void Awake()
   {
       // The most recently awoken component replaces any earlier one here.
       Instance = this;
   }

   /// <summary>
   /// Any product id not listed below falls to default and grants nothing.
   /// </summary>
   public void onSuccess(PurchaseEventArgs args)
    {
        Debug.Log("On Success Call");
        if(args.purchasedProduct.definition.id != null)
            Debug.Log(args.purchasedProduct.definition.id + "???????????????????????");
        switch (args.purchasedProduct.definition.id)
        {
            case "com.removeads.rtgrmad":
                Debug.Log("******Removing Ads********");
                // Save writes the flag to PlayerPrefs storage, so it persists after the app is
                // closed.
                PlayerPrefs.SetInt("RemoveAds", 1);
                // GameObject.Find matches only active objects with exactly this name.
                GameObject.Find("RemoveAds").SetActive(false);;
                PlayerPrefs.Save();
            break;
            case "android.test.purchased":
                 Debug.Log("******Removing_ Ads********");
                 PlayerPrefs.SetInt("RemoveAds", 1);
                 // The test product id hides a differently named object, "RemoveAds_".
                 GameObject.Find("RemoveAds_").SetActive(false);;
                 PlayerPrefs.Save();
                break;
            case "com.ga.deadly.dino.hunter.shooter.removeads":
                // These cases need MainMenu to have set its static instance before the purchase
                // completes.
                MainMenu.instance.RemoceAds();
                break;
            case "com.ga.deadly.dino.hunter.shooter.unlimitedhealth":
                MainMenu.instance.UnlimitedHealth();
                break;
            case "com.ga.deadly.dino.hunter.shooter.unlimitedbullets":
                MainMenu.instance.UnlimitedBullets();
                break;
            case "com.ga.deadly.dino.hunter.shooter.unlockallguns":
                MainMenu.instance.UnlockAllGuns();
                break;
            case "com.ga.deadly.dino.hunter.shooter.coins":
                MainMenu.instance.SetCashOnPurchaseCoins();
                break;
            default:
                break;
        }
    }
}
