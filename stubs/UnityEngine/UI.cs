// A plain stand-in for the Unity engine: UI.
namespace UnityEngine.UI;

public class Image : Component
{
    public Sprite sprite;
}

public class Text : Component
{
    public string text;
}
