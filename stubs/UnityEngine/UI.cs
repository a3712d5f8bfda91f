// A plain stand-in for the Unity engine's UI elements.
using System;

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color;
    }

    public class Text : Component { }

    public class Slider : Component
    {
        public float value;
    }

    public class Button : Component
    {
        /// <summary>The script method that a scene wires to the button, as the editor does.</summary>
        public Action onClick;
    }
}
