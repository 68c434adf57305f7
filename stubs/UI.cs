// Plain stand-in for the part of Unity's UI module that the scripts call: the widgets keep their
// values, nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text; }
    public class Slider : Behaviour { public float value; }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color;
    }
}
