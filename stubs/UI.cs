// Stand-in for the Unity engine's UI: a Text shows a string, an Image a fill.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}

public class Image : Component
{
    public float fillAmount;
}
