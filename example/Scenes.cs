// The two scenes, built in code from the game's scripts as the editor would lay them out, with
// every field filled and every button wired as the scripts' comments say.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public static class Scenes
{
    /// <summary>
    /// Both the menu's level buttons and the gameplay level lists take this length, so
    /// gameLevelManagerScript stops unlocking once the highest level reaches index 2.
    /// </summary>
    public const int LevelsPerMode = 3;

    public static void Register()
    {
        // The build indexes let Application.LoadLevel find a scene by number; any other index
        // finds no name, and the load logs an error and does nothing.
        Engine.AddScene(1, "MainMenu", BuildMainMenu);
        Engine.AddScene(2, "GamePlay", BuildGamePlay);
    }

    public static void BuildMainMenu(Transform scene)
    {
        MainMenu menu = Add<MainMenu>("MainMenu", scene);
        Transform canvas = Make("Canvas", scene).transform;

        Transform header = Make("Header", canvas).transform;
        menu.HeaderCash = Label("Cash", header, "");
        menu.HeaderCoin = Label("Coins", header, "Coins");
        menu.Store = ButtonTo("Store", header, menu.StoreButton).gameObject;
        ButtonTo("Back", header, menu.Back);

        // Only the header, the main panel and the loading screen start active; the mode, weapons,
        // upgrades, store, levels and ad panels are made inactive, to be opened by the buttons
        // wired below.
        menu.MainPanel = Make("MainPanel", canvas);
        Transform main = menu.MainPanel.transform;
        ButtonTo("Play", main, menu.PlayButton);
        ButtonTo("Weapons", main, menu.WeaponsButton);
        ButtonTo("Upgrades", main, menu.UpgradesButton);
        ButtonTo("FreeCoins", main, menu.getRewardedVideo);
        ButtonTo("Like", main, menu.LikeGameFun);
        ButtonTo("More", main, menu.MoreGameFun);
        ButtonTo("Exit", main, menu.ExitGameFun);
        Transform settings = Add<SettingsController>("Settings", main).transform;
        // Each settings button calls two menu methods in turn: the on or off switch, then
        // GameMusic or GameSound with 1 or 0.
        ButtonTo("MusicOn", settings, () => { menu.TurnOnMusic(); menu.GameMusic(1); });
        ButtonTo("MusicOff", settings, () => { menu.TurnOffMusic(); menu.GameMusic(0); });
        ButtonTo("SoundOn", settings, () => { menu.TurnOnSound(); menu.GameSound(1); });
        ButtonTo("SoundOff", settings, () => { menu.TurnOffSound(); menu.GameSound(0); });

        menu.ModeMenu = Add<ModeMenu>("ModeMenu", canvas, false).gameObject;
        ButtonTo("Sniper", menu.ModeMenu.transform, menu.SniperLevels);
        ButtonTo("Assault", menu.ModeMenu.transform, menu.AssaultLevels);
        ButtonTo("ModeBack", menu.ModeMenu.transform, menu.BackModeMenu);

        menu.WeaponsMenu = Make("WeaponsMenu", canvas, false);
        ButtonTo("WeaponsBack", menu.WeaponsMenu.transform, menu.BackWeaponsMenu);
        menu.UpgradesMenu = Make("UpgradesMenu", canvas, false);
        ButtonTo("UpgradesBack", menu.UpgradesMenu.transform, menu.BackUpgradesMenu);
        // The buy buttons belong to the store, which no click can complete.
        menu.StoreMenu = Make("StoreMenu", canvas, false);
        Add<Button>("RemoveAds", menu.StoreMenu.transform);
        Add<Button>("RemoveAds_", menu.StoreMenu.transform);
        ButtonTo("StoreBack", menu.StoreMenu.transform, menu.BackStoreMenu);

        LevelSelectController levels = Add<LevelSelectController>("LevelsMenu", canvas, false);
        menu.LevelsMenu = levels.gameObject;
        // Both selects start hidden inside the hidden levels menu, each holding its own mode's
        // level buttons.
        levels.SniperSelect = Make("SniperSelect", levels.transform, false);
        levels.AssaultSelect = Make("AssaultSelect", levels.transform, false);
        levels.SniperLevels = LevelButtons("SniperLevel", levels.SniperSelect.transform, levels);
        levels.AssaultLevels = LevelButtons("AssaultLevel", levels.AssaultSelect.transform, levels);
        ButtonTo("Hunt", levels.transform, levels.GoHunt);
        ButtonTo("LevelsBack", levels.transform, menu.BackLevelMenu);

        InGameAdsScript ads = Add<InGameAdsScript>("InAppAds", canvas, false);
        menu.InAppAds = ads.transform;
        ads.ParentOfAds = ads.transform;
        // Three house ads, all hidden, under the same object the script takes as their parent.
        ads.Ads = new[] { Make("HouseAd1", ads.transform, false).transform, Make("HouseAd2", ads.transform, false).transform, Make("HouseAd3", ads.transform, false).transform };

        // The menu and the level select share one loading screen object, so either can show or
        // hide it.
        menu.LoadingScreen = Make("LoadingScreen", canvas).transform;
        levels.LoadingScreen = menu.LoadingScreen;

        Add<InAppResults>("InAppResults", scene);
        // Music and Sounds each hold one source; the bool given to Audio becomes the
        // VolumeAdjustmentScript's SoundCheck, true only for the music.
        menu.Music = new[] { Audio("Music", scene, true) };
        menu.Sounds = new[] { Audio("Sound", scene, false) };
    }

    /// <summary>
    /// Makes LevelsPerMode buttons named name plus 1 to 3, such as SniperLevel1 to SniperLevel3,
    /// each with a disabled Image and Animator and a Lock child; a click calls SelectLevel with the
    /// zero-based index.
    /// </summary>
    static GameObject[] LevelButtons(string name, Transform parent, LevelSelectController levels)
    {
        var buttons = new GameObject[LevelsPerMode];
        for (int i = 0; i < LevelsPerMode; i++)
        {
            // Copies i, because a for loop's variable is shared by every closure made in it:
            // without the copy, each button would call SelectLevel(3) after the loop ends.
            int level = i;
            Button button = ButtonTo(name + (i + 1), parent, () => levels.SelectLevel(level));
            // Every level button starts locked, so a click command prints "is locked" until
            // interactable is set true.
            button.interactable = false;
            button.gameObject.AddComponent<Image>().enabled = false;
            button.gameObject.AddComponent<Animator>().enabled = false;
            Make("Lock", button.transform);
            buttons[i] = button.gameObject;
        }
        return buttons;
    }

    static AudioSource Audio(string name, Transform parent, bool music)
    {
        AudioSource source = Add<AudioSource>(name, parent);
        VolumeAdjustmentScript volume = source.gameObject.AddComponent<VolumeAdjustmentScript>();
        volume.ASSS = source;
        volume.SoundCheck = music;
        return source;
    }

    /// <summary>
    /// Builds both modes' levels, all inactive, under SniperMode and AssaultMode. LevelTypes lists
    /// sniper at index 0 and assault at 1, the same numbering gameLevelManagerScript uses for
    /// modeSelected.
    /// </summary>
    public static void BuildGamePlay(Transform scene)
    {
        GameplayManager manager = Add<GameplayManager>("GameplayManager", scene);
        manager.LevelText = Label("LevelLabel", scene, "");

        gameLevelManagerScript end = Add<gameLevelManagerScript>("LevelManager", scene);
        // Gives the end-of-level script the manager whose level list lengths decide whether a next
        // level can be unlocked.
        end.gameplayManager = manager;
        end.LevelCompletePanel = Add<SlowMo>("LevelComplete", end.transform, false).gameObject;
        end.LevelCoinsText = Label("CoinsEarned", end.LevelCompletePanel.transform, "");
        end.LevelEnemiesText = Label("EnemiesKilled", end.LevelCompletePanel.transform, "");
        end.LevelFailPanel = Make("LevelFail", end.transform, false);

        GameSceneManager sceneManager = Add<GameSceneManager>("GameSceneManager", scene);
        sceneManager.Parachute = Make("Parachute", sceneManager.transform, false);
        Add<animResponserScriptPlayer>("PlayerIntro", scene).GSM = sceneManager;

        GameObject sniperMode = Make("SniperMode", scene, false);
        GameObject assaultMode = Make("AssaultMode", scene, false);
        manager.LevelTypes = new[] { sniperMode, assaultMode };
        manager.SniperLevels = new GameObject[LevelsPerMode];
        manager.AssaultLevels = new GameObject[LevelsPerMode];
        for (int i = 0; i < LevelsPerMode; i++)
        {
            sniperLevelScript sniper = Add<sniperLevelScript>("SniperLevel" + (i + 1), sniperMode.transform, false);
            // Add<EnemyAIScript> is passed as the enemy factory. For assault,
            // Add<EnemyAiAssaultScript> fits the same Func, because its return type derives from
            // EnemyAIScript.
            Level level = new Level(sniper, Quaternion.identity, 60f, Add<EnemyAIScript>, end);
            sniper.playersniper = level.player.gameObject;
            // For i = 0, 1, 2, sniper levels get 3, 4, 5 enemies and 500, 750, 1000 coins, and
            // assault levels get 4, 5, 6 enemies and 400, 600, 800 coins.
            sniper.enemycount = 3 + i;
            sniper.LevelCompleteCoins = 500 + 250 * i;
            manager.SniperLevels[i] = sniper.gameObject;

            assaultLevelPlayerScript assault = Add<assaultLevelPlayerScript>("AssaultLevel" + (i + 1), assaultMode.transform, false);
            level = new Level(assault, Quaternion.Euler(0f, 180f, 0f), 30f, Add<EnemyAiAssaultScript>, end);
            // Assault enemies move at 3 instead of EnemyAIScript's default 2.
            level.enemy.speed = 3f;
            assault.playerassault = level.player.gameObject;
            assault.enemycount = 4 + i;
            assault.LevelCompleteCoins = 400 + 200 * i;
            manager.AssaultLevels[i] = assault.gameObject;
            // Only the first assault level gets the intro script and its objective panel.
            if (i == 0)
                AddIntro(assault.gameObject, level);
        }
    }

    // What one level holds, whichever its mode: the player faces the enemies' side at its spawn.
    class Level
    {
        public Transform player, spawn;
        public Transform[] enemySpawns;
        public EnemyAIScript enemy;

        /// <summary>
        /// Builds one level's parts under the level script's object, then assigns them to the
        /// script by field name. facing turns the whole layout, and distance sets how far ahead the
        /// enemy spawns sit.
        /// </summary>
        public Level(MonoBehaviour script, Quaternion facing, float distance, Func<string, Transform, bool, EnemyAIScript> addEnemy, gameLevelManagerScript end)
        {
            Transform level = script.transform;
            player = Make("Player", level, false).transform;
            Camera camera = Add<Camera>("PlayerCamera", player);
            // The camera sits 1.6 units above the player's origin.
            camera.transform.localPosition = new Vector3(0f, 1.6f, 0f);
            spawn = Make("PlayerSpawn", level).transform;
            spawn.rotation = facing;
            enemySpawns = new Transform[3];
            // With facing identity and distance 60, the spawns are (-20,0,60), (20,0,60) and
            // (40,0,-30). The 180 degree turn about y negates x and z, so distance 30 gives
            // (20,0,-30), (-20,0,-30) and (-40,0,15).
            Vector3[] places = { new Vector3(-20f, 0f, distance), new Vector3(20f, 0f, distance), new Vector3(40f, 0f, -distance / 2f) };
            for (int i = 0; i < places.Length; i++)
            {
                enemySpawns[i] = Make("EnemySpawn" + (i + 1), level).transform;
                enemySpawns[i].position = facing * places[i];
            }
            // A single inactive enemy; the level script gets it as the only entry of gorillaEnemy.
            enemy = addEnemy("Enemy", level, false);
            // The navigator's markers and camera are not set here; they come only through its
            // setIndicators.
            enemy.gameObject.AddComponent<enemyNaviagtorScript>();

            Transform hud = Make("Hud", level).transform;
            Transform indicators = Make("Indicators", hud).transform;
            Transform controls = Make("Controls", level, false).transform;
            Transform rig = Add<MobileControlRig>("ControlRig", controls).transform;
            Make("Joystick", rig);
            Make("FireButton", rig);
            // The slide command finds this object by the name ZoomScrollbar and sets the Zoom axis
            // through it.
            Add<InputAxisScrollbar>("ZoomScrollbar", controls).axis = "Zoom";

            // Both level scripts name these fields alike.
            dynamic fields = script;
            fields.gameSpawners = spawn;
            fields.EnemySpawnpoint = enemySpawns;
            fields.gorillaEnemy = new[] { enemy.transform };
            fields.timerText = Label("Timer", hud, "");
            fields.LevelEnemyCounterText = Label("EnemiesLeft", hud, "");
            fields.GLMS = end;
            fields.parentOfIndicators = indicators;
            // Both marker templates start hidden under Indicators.
            fields.OnscreenImage = Make("OnScreenMarker", indicators, false).transform;
            fields.OffScreenImage = Make("OffScreenMarker", indicators, false).transform;
            fields.cameraPPP = camera;
            fields.controlCanvas = controls;
        }
    }

    /// <summary>
    /// Gives the first assault level's intro script the same player, enemy and spawns that the
    /// level script was given.
    /// </summary>
    static void AddIntro(GameObject level, Level parts)
    {
        Level1ManagerScript intro = level.AddComponent<Level1ManagerScript>();
        intro.player = parts.player;
        intro.Gorilla = parts.enemy.transform;
        intro.playerspawnpoint = parts.spawn;
        intro.enemyspawnpoints = parts.enemySpawns;
        intro.ObjectiveMenu = Make("Objective", level.transform, false).transform;
        intro.ObjectiveText = Label("ObjectiveText", intro.ObjectiveMenu, "");
        intro.ObjectiveTextString = "Hunt them down before the time runs out.";
        ButtonTo("Skip", intro.ObjectiveMenu, intro.SkipEverything);
        intro.GameSounds = Add<AudioSource>("GameSounds", level.transform);
        // A bare clip named click; the AudioSource here prints "GameSounds plays click" when it is
        // played.
        intro.clickSound = new AudioClip { name = "click" };
        intro.extracamera = Add<Camera>("IntroCamera", level.transform).transform;
    }

    /// <summary>
    /// active sets only the object's own flag. A child made active under an inactive parent still
    /// stays inactive in the hierarchy until the parent is activated.
    /// </summary>
    static GameObject Make(string name, Transform parent, bool active = true)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.parent = parent;
        gameObject.SetActive(active);
        return gameObject;
    }

    static T Add<T>(string name, Transform parent, bool active = true) where T : Component, new()
    {
        return Make(name, parent, active).AddComponent<T>();
    }

    static Text Label(string name, Transform parent, string text)
    {
        Text label = Add<Text>(name, parent);
        label.text = text;
        return label;
    }

    static Button ButtonTo(string name, Transform parent, Action click)
    {
        Button button = Add<Button>(name, parent);
        // The listener runs only through Button.Click, which skips it while the button's object is
        // inactive in the hierarchy or the button is disabled or not interactable.
        button.onClick.AddListener(click);
        return button;
    }
}
