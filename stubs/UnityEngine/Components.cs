// Stand-in for the Unity engine's attributes and built-in components the scripts use: audio (which
// prints what it plays), Camera (a perspective projection), Animator, and the UI, event system,
// in-app purchase and cross-platform input types. Unity and its packages can't be had here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class ExecuteInEditModeAttribute : Attribute
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine(name + " plays " + clip.name);
        }
    }

    public class Animator : Behaviour
    {
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        // x and y run 0..1 across the view, z is the depth; behind the camera x and y come out
        // mirrored, as in Unity.
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float halfHeight = (float)Math.Tan(fieldOfView * Math.PI / 360.0) * local.z;
            float halfWidth = halfHeight * Screen.width / Screen.height;
            return new Vector3(0.5f + local.x / halfWidth * 0.5f, 0.5f + local.y / halfHeight * 0.5f, local.z);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        /// <summary>
        /// What the event system does on a tap: a click reaches the listeners only while the
        /// button is active and interactable.
        /// </summary>
        public void Click()
        {
            if (gameObject.activeInHierarchy && enabled && interactable)
                onClick.Invoke();
        }

        public class ButtonClickedEvent
        {
            readonly List<Action> calls = new List<Action>();

            public void AddListener(Action call)
            {
                calls.Add(call);
            }

            public void Invoke()
            {
                foreach (Action call in calls.ToArray())
                    call();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
    }

    public class StandaloneInputModule : Behaviour
    {
    }
}

namespace UnityEngine.Purchasing
{
    // The store's purchase result. Nothing in the program completes a purchase: only a test builds one.
    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }

        public PurchaseEventArgs(string productId)
        {
            purchasedProduct = new Product { definition = new ProductDefinition { id = productId } };
        }
    }

    public class Product
    {
        public ProductDefinition definition { get; internal set; }
    }

    public class ProductDefinition
    {
        public string id { get; internal set; }
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    // The virtual axes that the touch controls set and the player's controller reads.
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static void SetAxis(string name, float value)
        {
            axes[name] = value;
        }

        public static float GetAxis(string name)
        {
            axes.TryGetValue(name, out float value);
            return value;
        }
    }
}

// Named by the scripts' using lines only.
namespace DG.Tweening
{
}

namespace VacuumShaders.TerrainToMesh
{
}
