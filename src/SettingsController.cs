using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Holds no behaviour; settings buttons call MainMenu.
/// </summary>
public class SettingsController : MonoBehaviour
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
