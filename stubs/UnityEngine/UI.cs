// A plain stand-in for Unity's UI components: they keep their values and draw nothing.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Color color = new Color(1, 1, 1, 1);
        public Sprite sprite;
    }

    public class Toggle : Component
    {
        public bool interactable = true;
    }
}
