using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Object = UnityEngine.Object;

namespace UnityStandardAssets.CrossPlatformInput
{
	// this class disables the control rig objects
	// on every platform.
	[ExecuteInEditMode]
	public class MobileControlRig : MonoBehaviour
	{

		// Use this for initialization
		private void OnEnable()
		{
			// Runs on every enable, in edit mode too, so the rig's children always end up
			// inactive.
			CheckEnableControlRig();
		}


		private void Start()
		{
			// add an event system if one isn't already present
			if(FindObjectOfType<EventSystem>() == null)
			{
				// UI controls receive input only through an EventSystem, so one is created if none
				// exists.
				var eventSystemObject = new GameObject("EventSystem");
				eventSystemObject.AddComponent<EventSystem>();
				eventSystemObject.AddComponent<StandaloneInputModule>();
			}
		}


		// keep the control rig disabled
		private void CheckEnableControlRig()
		{


            EnableControlRig(false);

		}


		// enable or disable the control rig objects
		private void EnableControlRig(bool enabled)
		{
			// Only direct children are toggled; deeper objects follow their parent's active state.
			foreach (Transform t in transform)
			{

                t.gameObject.SetActive(enabled);

            }
		}
	}
}
