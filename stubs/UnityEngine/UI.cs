// A stand-in for the Unity engine: the UI components that the scripts use, without drawing.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = string.Empty;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new UnityEvent();

        internal override Component copyTo(GameObject go)
        {
            Button copy = (Button)base.copyTo(go);
            copy.onClick = onClick.copy();
            return copy;
        }
    }

    public class Outline : MonoBehaviour
    {
        public Color effectColor;
    }
}
