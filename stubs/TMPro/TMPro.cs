// Stand-in for TextMesh Pro (com.unity.textmeshpro): TMP_Text, TextMeshPro (the 3-D text) and TMP_FontAsset,
// with the FontStyles and TextAlignmentOptions values src uses. Nothing is laid out or drawn: the text
// components keep what is set on them (text set to null reads back "").
using System;
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    [Flags] public enum FontStyles { Normal = 0, Strikethrough = 64 }
    public enum TextAlignmentOptions { TopLeft = 0x101, Center = 0x202 }

    public class TMP_FontAsset : ScriptableObject { }

    public abstract class TMP_Text : MaskableGraphic
    {
        string m_text = "";
        public string text { get => m_text; set => m_text = value ?? ""; }
        public TMP_FontAsset font { get; set; }
        public float fontSize { get; set; } = 36f;
        public FontStyles fontStyle { get; set; }
        public TextAlignmentOptions alignment { get; set; } = TextAlignmentOptions.TopLeft;
        public bool enableAutoSizing { get; set; }
        public bool enableWordWrapping { get; set; } = true;
    }

    public class TextMeshPro : TMP_Text { }
}
