/*
 * Plays levels end to end: Play.Level(mode, index) opens a level, with mode 0 for sniper and 1 for
 * assault, Engine.Run(seconds) advances the player loop, and Play.Shown and Play.Text read which
 * named objects are active and what their labels say. The tests follow enemies, timers, payouts,
 * markers, the intro and the controls through that loop.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class GamePlayTests
{
    [Fact]
    public void GameplayShowsTheChosenModeAndLevel()
    {
        Play.Level(0, 1);
        Assert.True(Play.Shown("SniperLevel2"));
        Assert.False(Play.Shown("SniperLevel1"));
        Assert.False(Play.Shown("AssaultMode"));
        // The index is zero-based and the label one-based: index 1 reads "Sniper Level: 2".
        Assert.Equal("Sniper Level: 2", Play.Text("LevelLabel"));
    }

    [Fact]
    public void SniperLevelSpawnsEnemiesThatCountDownToAWin()
    {
        Play.Level(0, 0);
        Assert.True(Play.Shown("Player"));
        Assert.True(Play.Shown("Controls"));
        Assert.Equal("3", Play.Text("EnemiesLeft"));
        // No object named Enemy(Clone) is active at the start; the enemy Play.NextEnemy returns
        // sits under a spawn point.
        Assert.False(Play.Shown("Enemy(Clone)"));

        EnemyAIScript enemy = Play.NextEnemy();
        Assert.StartsWith("EnemySpawn", enemy.transform.parent.name);
        Engine.Run(Engine.FrameLength);
        Assert.True(Play.Shown("OnScreenMarker(Clone)") || Play.Shown("OffScreenMarker(Clone)"));
        enemy.Die();
        Assert.Equal("2", Play.Text("EnemiesLeft"));
        Engine.Run(Engine.FrameLength);

        Play.KillAll(2);
        Assert.Equal("0", Play.Text("EnemiesLeft"));
        Assert.True(Play.Shown("LevelComplete"));
        Assert.False(Play.Shown("Controls"));
        string timer = Play.Text("Timer");
        Engine.Run(50f);
        // Fifty seconds after the win the timer text is unchanged, so the countdown stops once the
        // level is complete.
        Assert.Equal(timer, Play.Text("Timer"));
    }

    [Fact]
    public void AssaultLevelSpawnsEnemiesThatCountDownToAWin()
    {
        Play.Level(1, 1);
        Assert.Equal("5", Play.Text("EnemiesLeft"));
        Play.KillAll(5);
        Assert.Equal("0", Play.Text("EnemiesLeft"));
        Assert.True(Play.Shown("LevelComplete"));
    }

    [Fact]
    public void LevelTimerCountsDownAndFailsTheLevelAfterZero()
    {
        Play.Level(0, 0);
        // With the timer at 2 the text reads 1, then 0, and the fail comes only a second later,
        // once the count passes zero.
        Play.Get<sniperLevelScript>("SniperLevel1").LevelTimer = 2;
        Engine.Run(1f);
        Assert.Equal("1", Play.Text("Timer"));
        Engine.Run(1f);
        Assert.Equal("0", Play.Text("Timer"));
        Assert.False(Play.Shown("LevelFail"));
        Engine.Run(1f);
        Assert.True(Play.Shown("LevelFail"));
        Assert.False(Play.Shown("Controls"));
    }

    [Fact]
    public void CompletingALevelPaysAndOpensTheNextLevel()
    {
        Play.Level(0, 0);
        Play.KillAll(3);
        Assert.Equal("500", Play.Text("CoinsEarned"));
        Assert.Equal("3", Play.Text("EnemiesKilled"));
        Assert.Equal(500, GameConstants.getCash());
        // Winning sniper index 0 pays 500 and raises sniper progress from 0 to 1.
        Assert.Equal(1, GameConstants.getSniperLevel());
    }

    [Fact]
    public void OnlyTheHighestLevelOpensANextOneAndTheFirstResultStands()
    {
        Play.Level(1, 0);
        // Progress is already 1, so replaying index 0 must not raise it; assault indexes 0, 2 and
        // 1 hold 4, 6 and 5 enemies.
        GameConstants.setAssaultLevel(1);
        Play.KillAll(4);
        Assert.Equal(1, GameConstants.getAssaultLevel());

        Play.Level(1, 2);
        GameConstants.setAssaultLevel(2);
        Play.KillAll(6);
        Assert.True(Play.Shown("LevelComplete"));
        Assert.Equal(2, GameConstants.getAssaultLevel());
        string timer = Play.Text("Timer");
        Engine.Run(150f);
        Assert.False(Play.Shown("LevelFail"));
        Assert.Equal(timer, Play.Text("Timer"));

        Play.Level(1, 1);
        // A timer of 0 fails within 1.1 s; killing every enemy afterwards neither completes the
        // level nor pays, so cash stays 0.
        Play.Get<assaultLevelPlayerScript>("AssaultLevel2").LevelTimer = 0;
        Engine.Run(1.1f);
        Assert.True(Play.Shown("LevelFail"));
        Play.KillAll(5);
        Assert.False(Play.Shown("LevelComplete"));
        Assert.Equal(0, GameConstants.getCash());
    }

    [Fact]
    public void EnemyChasesThePlayerFailsTheLevelOnReachingItAndDiesOnce()
    {
        Play.Level(0, 0);
        EnemyAIScript enemy = Play.NextEnemy();
        Vector3 player = GameObject.Find("Player").transform.position;
        float distance = (enemy.transform.position - player).magnitude;
        Engine.Run(1f);
        Assert.True((enemy.transform.position - player).magnitude < distance - 1f);

        // One unit in front of the player is close enough to fail the level within one frame.
        enemy.transform.position = player + new Vector3(0f, 0f, 1f);
        Engine.Run(Engine.FrameLength);
        Assert.True(Play.Shown("LevelFail"));
        Assert.False(Play.Shown("Controls"));

        enemy.Die();
        // The second Die is not counted: three enemies drop to two, and a frame later the
        // destroyed enemy compares equal to null.
        enemy.Die();
        Assert.Equal("2", Play.Text("EnemiesLeft"));
        Engine.Run(Engine.FrameLength);
        Assert.True(enemy == null);
    }

    [Fact]
    public void MarkersFollowTheEnemyOnAndOffScreenAndGoWithIt()
    {
        Play.Level(0, 0);
        EnemyAIScript enemy = Play.NextEnemy();
        // Straight ahead of the camera, the on-screen marker sits in the screen's middle, at 640
        // by 360.
        enemy.transform.position = new Vector3(0f, 1.6f, 20f);
        Engine.Run(Engine.FrameLength);
        Assert.False(Play.Shown("OffScreenMarker(Clone)"));
        Vector3 marker = GameObject.Find("OnScreenMarker(Clone)").transform.position;
        Assert.Equal(640f, marker.x, 1);
        Assert.Equal(360f, marker.y, 0);

        // Behind the camera, to the right: the marker holds the right edge.
        enemy.transform.position = new Vector3(10f, 1.6f, -10f);
        Engine.Run(Engine.FrameLength);
        Assert.False(Play.Shown("OnScreenMarker(Clone)"));
        marker = GameObject.Find("OffScreenMarker(Clone)").transform.position;
        Assert.Equal(1280f, marker.x, 1);
        Assert.InRange(marker.y, 350f, 370f);

        enemy.Die();
        Engine.Run(Engine.FrameLength);
        // Indicators keeps two children of its own, so after the death no marker is left behind.
        Assert.Equal(0, GameObject.Find("Indicators").transform.childCount - 2);
    }

    [Fact]
    public void LevelIntroTypesTheObjectiveWithClicksThenStarts()
    {
        Play.Level(1, 0);
        Assert.True(Play.Shown("Objective"));
        // After 2.5 s the objective is partly typed, beginning "Hunt", with a click sound in the
        // captured output; five more seconds finish the text and end the intro camera.
        string output = Play.Output(() => Engine.Run(2.5f));
        Assert.StartsWith("Hunt", Play.Text("ObjectiveText"));
        Assert.Contains("GameSounds plays click", output);
        Assert.True(Play.Shown("IntroCamera"));

        Engine.Run(5f);
        Level1ManagerScript intro = Play.Get<Level1ManagerScript>("AssaultLevel1");
        Assert.Equal(intro.ObjectiveTextString, Play.Text("ObjectiveText"));
        Assert.False(Play.Shown("IntroCamera"));
    }

    [Fact]
    public void SkipEndsTheIntroTypingAndStartsAtOnce()
    {
        Play.Level(1, 0);
        Engine.Run(2.5f);
        Play.Click("Skip");
        string typed = Play.Text("ObjectiveText");
        Engine.Run(0.1f);
        Assert.False(Play.Shown("IntroCamera"));
        // Skip leaves the text as far as it had been typed rather than finishing it.
        Assert.Equal(typed, Play.Text("ObjectiveText"));
        Assert.True(Play.Shown("Player"));
    }

    [Fact]
    public void PlayerIntroAnimationEndStartsTheParachute()
    {
        Play.Level(1, 1);
        Assert.False(Play.Shown("Parachute"));
        Play.Get<animResponserScriptPlayer>("PlayerIntro").SceneFinish();
        Assert.True(Play.Shown("Parachute"));
    }

    [Fact]
    public void SlowMotionLastsFourGameSeconds()
    {
        Play.Level(0, 0);
        Play.KillAll(3);
        // Engine.Run's seconds pass as game time scaled by 0.1, so four game seconds take 40:
        // still slow at 39, back to 1 at 40.5.
        Assert.Equal(0.1f, Time.timeScale);
        Engine.Run(39f);
        Assert.Equal(0.1f, Time.timeScale);
        Engine.Run(1.5f);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void MobileControlsHideTheRigAndTheScrollbarSetsItsAxis()
    {
        Play.Level(0, 0);
        Assert.True(Play.Shown("ControlRig"));
        Assert.False(Play.Shown("Joystick"));
        Assert.False(Play.Shown("FireButton"));
        Assert.NotNull(Object.FindObjectOfType<EventSystem>());
        Assert.NotNull(Object.FindObjectOfType<StandaloneInputModule>());

        Play.Get<InputAxisScrollbar>("ZoomScrollbar").HandleInput(0.75f);
        // The scrollbar maps its 0 to 1 value onto the axis as value × 2 − 1: 0.75 gives 0.5 and 0
        // gives −1.
        Assert.Equal(0.5f, CrossPlatformInputManager.GetAxis("Zoom"));
        Play.Get<InputAxisScrollbar>("ZoomScrollbar").HandleInput(0f);
        Assert.Equal(-1f, CrossPlatformInputManager.GetAxis("Zoom"));
    }
}
