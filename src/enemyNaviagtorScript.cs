using System;
using UnityEngine;

/// <summary>
/// Keeps an enemy's markers on the player's screen: the on-screen one over the enemy while it is in
/// view, otherwise the off-screen one at the edge of the view on the enemy's side.
/// </summary>
public class enemyNaviagtorScript : MonoBehaviour
{
    private Transform OnScreen;
    private Transform OffScreen;
    private Camera cameraPPP;

    public void setIndicators(Transform onScreen, Transform offScreen, Camera camera)
    {
        OnScreen = onScreen;
        OffScreen = offScreen;
        cameraPPP = camera;
    }

    void Update()
    {
        Vector3 view = cameraPPP.WorldToViewportPoint(transform.position);
        bool visible = view.z > 0 && view.x >= 0 && view.x <= 1 && view.y >= 0 && view.y <= 1;
        OnScreen.gameObject.SetActive(visible);
        OffScreen.gameObject.SetActive(!visible);
        if (visible)
        {
            OnScreen.position = new Vector3(view.x * Screen.width, view.y * Screen.height, 0);
            return;
        }

        // Behind the camera the view point is mirrored
        if (view.z < 0)
        {
            view.x = 1 - view.x;
            view.y = 1 - view.y;
        }
        // Push the point out from the centre until it meets the edge
        float dx = view.x - 0.5f, dy = view.y - 0.5f;
        float toEdge = 0.5f / Math.Max(Math.Abs(dx), Math.Abs(dy));
        OffScreen.position = new Vector3((0.5f + dx * toEdge) * Screen.width, (0.5f + dy * toEdge) * Screen.height, 0);
    }

    // The markers go with the enemy
    void OnDisable()
    {
        Destroy(OnScreen.gameObject);
        Destroy(OffScreen.gameObject);
    }
}
