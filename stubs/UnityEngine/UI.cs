// Stand-in for the Unity engine's UI (it can't run here): the widgets' values, nothing drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Button : Component
    {
        public bool interactable = true;
        public Image image => GetComponent<Image>();
    }

    public class Slider : Component
    {
        public float value;
    }

    public class Scrollbar : Component { }
}
