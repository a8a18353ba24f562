// Stand-in for Unity's UI (UnityEngine.UI): the Image and Text components as plain values; nothing
// is drawn.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }
}
