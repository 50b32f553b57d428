using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example's scenes as a user would: loads, clicks and the player loop.
/// </summary>
static class Play
{
    // A clean start: nothing saved, normal time, no mode or menu chosen.
    public static void Fresh()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        GameConstants.modeSelected = 0;
        GameConstants.menuSelected = null;
        Scenes.Register();
    }

    // The menu on a later run.
    public static void Menu()
    {
        Fresh();
        PlayerPrefs.SetInt("FirstTime", 1);
        Load("MainMenu");
    }

    // A level of the GamePlay scene, as the level select leaves it.
    public static void Level(int mode, int level)
    {
        Fresh();
        GameConstants.modeSelected = mode;
        GameConstants.setSniperLevelSelected(level);
        GameConstants.setAssaultLevelSelected(level);
        Load("GamePlay");
    }

    public static void Load(string scene)
    {
        Engine.LoadScene(scene);
        Engine.Run(0.1f);
    }

    public static void Click(string name)
    {
        GameObject.Find(name).GetComponent<Button>().Click();
    }

    public static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    public static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    public static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    // Runs the loop until an enemy is in play.
    public static EnemyAIScript NextEnemy()
    {
        for (int frame = 0; frame < 400 && !Shown("Enemy(Clone)"); frame++)
            Engine.Run(Engine.FrameLength);
        return Get<EnemyAIScript>("Enemy(Clone)");
    }

    public static void KillAll(int enemies)
    {
        for (int i = 0; i < enemies; i++)
        {
            NextEnemy().Die();
            Engine.Run(Engine.FrameLength);
        }
    }

    public static string Output(Action action)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
