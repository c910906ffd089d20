// Stand-in for the Unity engine's UI and asset types: texts, images, buttons, sprites, fonts and
// the inspector attributes. Nothing is drawn.
using System;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class Font : Object
    {
        public Font(string name) { this.name = name; }
    }

    public class RectTransform : Component { }

    public class CanvasRenderer : Component { }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class Header : Attribute
    {
        public Header(string header) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Font font;
    }

    public class Image : Behaviour
    {
        float fill = 1f;
        public Sprite sprite;

        /// <summary>
        /// Kept between 0 and 1, as the engine does.
        /// </summary>
        public float fillAmount
        {
            get => fill;
            set => fill = Math.Clamp(value, 0f, 1f);
        }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}

// The scripts import these two namespaces without using them; a type each keeps them in being.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour { }
}
