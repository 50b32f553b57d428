/*
 * Forwards each SceneFinish call to the assigned GameSceneManager's StartParashoot.
 */
using UnityEngine;

public class animResponserScriptPlayer : MonoBehaviour
{
    /// <summary>
    /// Must be assigned before SceneFinish runs.
    /// </summary>
    public GameSceneManager GSM;
    public  void SceneFinish()
    {
        GSM.StartParashoot();
    }
}
