using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds no behaviour; the menu's buttons call into MainMenu.
/// </summary>
public class ModeMenu : MonoBehaviour
{
    // Start Function
    void Start()
    {
    }

    // Update Function
    void Update()
    {

    }

}
