// Stand-in for the text enums of Unity's text rendering module that live in namespace UnityEngine
// (UnityEngine.TextRenderingModule): FontStyle, HorizontalWrapMode, VerticalWrapMode (set on UI Text).
namespace UnityEngine
{
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public enum HorizontalWrapMode { Wrap, Overflow }
    public enum VerticalWrapMode { Truncate, Overflow }
}
