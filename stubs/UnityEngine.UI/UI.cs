// Stand-in for Unity's UI components (UnityEngine.UI): the text and the fill that the scripts set.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public float fillAmount;
    }
}
