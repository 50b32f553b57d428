using UnityEngine;

public class GameSceneManager : MonoBehaviour
{
    public GameObject Parachute;

    // Called when the player's intro animation ends
    public void StartParashoot()
    {
        Parachute.SetActive(true);
    }
}
