// Stand-in for the Unity engine's UI (namespace UnityEngine.UI): each control prints what it shows.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string shown;

        public string text { get => shown; set => Show(ref shown, value, value); }
    }

    public class Image : Behaviour
    {
        Sprite shown;

        public Sprite sprite { get => shown; set => Show(ref shown, value, "sprite " + value.name); }
    }

    public class Button : Behaviour
    {
        bool on = true;

        public bool interactable { get => on; set => Show(ref on, value, value ? "enabled" : "disabled"); }
    }

    public class Dropdown : Behaviour
    {
        int chosen;

        public int value { get => chosen; set => Show(ref chosen, value, "option " + value); }
    }

    public class Toggle : Behaviour
    {
        bool on;

        /// <summary>
        /// Here isOn only stores and prints, unlike Unity's Toggle, which also raises
        /// onValueChanged.
        /// </summary>
        public bool isOn { get => on; set => Show(ref on, value, value ? "checked" : "unchecked"); }
    }
}
