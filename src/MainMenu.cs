using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using System;

/// <summary>
/// Main scene controller. menuSelected holds one of the strings below so Back knows which panel is
/// open.
/// </summary>
public class MainMenu : MonoBehaviour
{
    // setting manus index based on particular menu
    private const string StoreString = "Store";
    private const string ModeString = "Mode";
    private const string LevelString = "Level";
    private const string WeaponsString = "Weapons";
    private const string UpgradesString = "Upgrades";

    [Header("Menus")]
    public GameObject MainPanel;
    public GameObject ModeMenu, WeaponsMenu, UpgradesMenu, StoreMenu, LevelsMenu;
    [Header("Buttons")]
    public GameObject Store;
    
    [Header("Text")] 
    public Text HeaderCash;
    public Text HeaderCoin;

    public Transform LoadingScreen, InAppAds;


    // MANAGER SCRIPT FOR THE MAIN SCENE WHICH MAKES INSTANCE OF THIS SCRIPT TO PUBLIC STATIC

    public static MainMenu instance;


    // FUNCTIONING WITH AUDIO
    public AudioSource[] Sounds, Music;



    #region //////Awake, start, level menu selection
    // Awake Function
    void Awake()
    {
        // Keeps the first instance; a later copy still runs but is not reachable through instance.
        if (instance == null)
        { instance = this; }


        //First time user opens the scene, set coin, and give him first sniper rifle chosen as  default, game music and game sound style100%
        if (PlayerPrefs.GetInt("FirstTime") == 0)
        {
            // First-run defaults: 300 cash, weapon 0 of each type unlocked and equipped, level 0
            // in both modes, assault mode.
            GameConstants.setCash(300);

            GameConstants.setSniperUnlock(0, 1);
            GameConstants.setAssaultUnlock(0, 1);

            GameConstants.setGunSniper(0);
            GameConstants.setGunAssault(0);

            GameConstants.setSniperLevel(0);
            GameConstants.setAssaultLevel(0);

            GameConstants.modeSelected = 1;

            PlayerPrefs.SetInt("FirstTime", 1);
            PlayerPrefs.SetFloat("game Music", 1.0f);
            PlayerPrefs.SetFloat("game Sound", 1.0f);
            Debug.Log("First Time Played Called");

            // Loads scene index 2 directly on first run; the code after this in Awake still
            // executes in this frame.
            Application.LoadLevel(2);
        }

        // Ads panel shows until the remove-ads flag is set to a non-zero value.
        if (PlayerPrefs.GetInt(AdsPlugin._RemoveAdPrefs) == 0)
        {
            InAppAds.gameObject.SetActive(true);
        }
        else
        {
            InAppAds.gameObject.SetActive(false);
        }
    }

    // Use this for initialization
    void Start()
    {
        // Displaying cash on the corner of the selection menu
        HeaderCash.text = GameConstants.getCash().ToString();

        LoadingScreen.gameObject.SetActive(false);

        AdsPlugin.Instance.hideBannerAd();
        AdsPlugin.Instance.hideBigBannerAd();
    }
    #endregion

    #region //////Action Methidd
    // Store button
    public void StoreButton()
    {
        MainPanel.SetActive(false);
        StoreMenu.SetActive(true);
        Store.SetActive(false);
        GameConstants.menuSelected = StoreString; //assigns text for gameconstants menu selection
    }



    // Mode menu cancel button



    public void BackModeMenu()
    {
        MainPanel.SetActive(true);
        ModeMenu.SetActive(false);
        Store.SetActive(true);
    }

    // Weapons Menu Cancel Button

    public void BackWeaponsMenu()
    {
        WeaponsMenu.SetActive(false);
        MainPanel.SetActive(true);
        Store.SetActive(true);
    }

    // Upgrades Menu Cancel Button
    public void BackUpgradesMenu()
    {
        MainPanel.SetActive(true);
        UpgradesMenu.SetActive(false);
        Store.SetActive(true);
    }

    // Store Mnu Cancel Button
    public void BackStoreMenu()
    {
        Store.SetActive(true);
        StoreMenu.SetActive(false);
        MainPanel.SetActive(true);
    }

    // Level Menu Cancel Button
    public void BackLevelMenu()
    {
        // Levels go back to the mode menu, not the main panel, matching the order PlayButton then
        // mode choice.
        LevelsMenu.SetActive(false);
        ModeMenu.SetActive(true);
        GameConstants.menuSelected = ModeString;
    }

    /// <summary>
    /// Routes the hardware or UI back action by menuSelected; an unknown or empty value does
    /// nothing.
    /// </summary>
    public void Back()
    {
        switch (GameConstants.menuSelected)
        {
            case StoreString:
                BackStoreMenu();
                break;

            case ModeString:
                BackModeMenu();
                break;

            case LevelString:
                BackLevelMenu();
                break;

            case WeaponsString:
                BackWeaponsMenu();
                break;

            case UpgradesString:
                BackUpgradesMenu();
                break;
        }
    }
    #endregion

    public void ExitYes()
    {
        Application.Quit();
    }

    // Play Selection Button
    public void PlayButton()
    {
        MainPanel.SetActive(false);
        ModeMenu.SetActive(true);
        Store.SetActive(false);
        GameConstants.menuSelected = ModeString;
    }

    // Weapons Button
    public void WeaponsButton()
    {
        MainPanel.SetActive(false);
        WeaponsMenu.SetActive(true);
        Store.SetActive(false);
        GameConstants.menuSelected = WeaponsString;
    }

    // Upgrades Button
    public void UpgradesButton()
    {
        MainPanel.SetActive(false);
        UpgradesMenu.SetActive(true);
        Store.SetActive(false);
        GameConstants.menuSelected = UpgradesString;
    }

    #region ////Coin Management
    /// <summary>
    /// Paired with OnDisable so a disabled menu is not rewarded twice or called after destruction.
    /// </summary>
    void OnEnable()
    {
        AdsPlugin.Instance.onCompleteRewardedVideo += SetCashOnVideoClomplete;
    }

    void OnDisable()
    {
        AdsPlugin.Instance.onCompleteRewardedVideo -= SetCashOnVideoClomplete;
    }

    // Coins after watching rewarded ads
    public void SetCashOnVideoClomplete()
    {
        Debug.Log("casheddddd");
        GameConstants.incrementCash(200);

        HeaderCash.text = GameConstants.getCash().ToString();
    }

    // Coins after buying coins from iap
    public void SetCashOnPurchaseCoins()
    {
        Debug.Log("casheddddd");
        GameConstants.incrementCash(10000);

        HeaderCash.text = GameConstants.getCash().ToString();
    }

    // Rewarded ads function
    public void getRewardedVideo()
    {
        // Requests and shows in the same call; whether anything plays depends on the ad being
        // ready.
        AdsPlugin.Instance.requestRewardedVideo(MediationSettings.rewardedAdUnitId);
        AdsPlugin.Instance.showRewardedVideo();
    }
    #endregion

    #region //////Settings Button
    //   Settings Buttons
    public void GameSound(int i)
    { GameConstants.setSound(i); }

    public void GameMusic(int i)
    { GameConstants.setMusic(i); }
    #endregion

    #region /////Level selection initiation
    //   Level Selection: Click button to set mode selected and showing the corresponding level with interstitial ads request and show
    public void SniperLevels()
    {
        // Sets mode before enabling LevelsMenu because LevelSelectController reads it in OnEnable.
        GameConstants.modeSelected = 0;
        GameConstants.menuSelected = LevelString;

        ModeMenu.SetActive(false);
        LevelsMenu.SetActive(true);
        AdsPlugin.Instance.requestInterstitialAd(MediationSettings.interOnSelectionAdUnitId);
        AdsPlugin.Instance.showInterstitialAd(MediationSettings.interOnSelectionAdUnitId);
    }

    public void AssaultLevels()
    {
        // Assault counterpart: mode 1 must be set before the levels menu is enabled.
        GameConstants.modeSelected = 1;
        GameConstants.menuSelected = LevelString;
        ModeMenu.SetActive(false);
        LevelsMenu.SetActive(true);
        AdsPlugin.Instance.requestInterstitialAd(MediationSettings.interOnSelectionAdUnitId);
        AdsPlugin.Instance.showInterstitialAd(MediationSettings.interOnSelectionAdUnitId);
    }
    #endregion

    #region  ////other action methods
    // Like the Game
    public void LikeGameFun()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sampleapp");
    }

    public void MoreGameFun()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
    }

    public void ExitGameFun()
    {
        Application.Quit();
    }
    #endregion


    // Some Functions to Turn on and off Music
    #region ////Audio controllers 
    public void TurnOnMusic()
    {
        // Writes the same "game Music" key the first-run setup defaults to 1.0, then applies it to
        // every music source.
        PlayerPrefs.SetFloat("game Music", 1.0f);
        foreach (AudioSource a in Music)
            a.volume = 1f;
    }

    public void TurnOffMusic()
    {
        PlayerPrefs.SetFloat("game Music", 0f);
        foreach (AudioSource a in Music)
            a.volume = 0f;
    }

    // Some Functions to Turn on and off Sound

    public void TurnOnSound()
    {
        // Writes "game Sound" and applies it to every sound source.
        PlayerPrefs.SetFloat("game Sound", 1f);
        foreach (AudioSource a in Sounds)
            a.volume = 1f;
    }

    public void TurnOffSound()
    {
        PlayerPrefs.SetFloat("game Sound", 0f);
        foreach (AudioSource a in Sounds)
            a.volume = 0f;
    }


    #endregion
    //For Debugging purpose: all local perfs set and lock updated
    public void UnlockAllGuns()
    {
        // Covers weapon indices 0 to 4 of both types.
        for (int i = 0; i < 5; i++)
        {
            GameConstants.setSniperUnlock(i, 1);
            GameConstants.setAssaultUnlock(i, 1);
        }
    }

    // For Iap purchase: remove ads
    public void RemoceAds()
    {
        // Takes effect on next Awake; the ads panel is not hidden here.
        PlayerPrefs.SetInt(AdsPlugin._RemoveAdPrefs, 1);
        Debug.Log("Hersdfsdjkfhdsjkf");

    }

    // For Iap purchase: Unlimited Health during game 
    public void UnlimitedHealth()
    {
        // Stores a flag only; gameplay reads "PlayerHealthCheck".
        PlayerPrefs.SetInt("PlayerHealthCheck", 1);
    }

    // For Iap purchase: Unlimited bullet during game
    public void UnlimitedBullets()
    {
        // Stores a flag only; gameplay reads "PlayerBulletCheck".
        PlayerPrefs.SetInt("PlayerBulletCheck", 1);
    }


}
