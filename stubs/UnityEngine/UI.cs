// A plain stand-in for Unity's UI package (UnityEngine.UI): only the members that src/ calls.
namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
    public class InputField : Component { public string text; }
    public class RawImage : Component { public Texture2D texture; }
}
