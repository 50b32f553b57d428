/*
 * Forwards a UI scrollbar's 0–1 value to the named cross-platform input axis, remapped to the
 * range −1 to 1.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UnityStandardAssets.CrossPlatformInput
{
    public class InputAxisScrollbar : MonoBehaviour
    {
        public string axis;



        // Update is called once per frame
        private void Update()
        {

        }


        public void HandleInput(float value)
        {
            CrossPlatformInputManager.SetAxis(axis, (value*2f)-1f);
        }
    }
}
