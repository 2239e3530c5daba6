// Stand-in for Unity's UI components (UnityEngine.UI: Text, Image, Button, Scrollbar): they hold
// their values; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; }
        public Color color { get; set; } = Color.black;
        /// <summary>Set by CoinCount around its text update; the stand-in only keeps it.</summary>
        public bool isProces { get; set; }
    }

    public class Image : Component
    {
        public Color color { get; set; } = Color.white;
        public Sprite sprite { get; set; }
    }

    public class Button : Component
    {
        public bool interactable { get; set; } = true;
    }

    public class Scrollbar : Component
    {
        public float value { get; set; }
    }
}
