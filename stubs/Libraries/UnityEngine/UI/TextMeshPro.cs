// Stand-in for TextMesh Pro (TMPro.TMP_Text, TextMeshProUGUI): plain text holders, nothing is drawn.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : MaskableGraphic
    {
        private string m_Text = string.Empty;

        public virtual string text { get { return m_Text; } set { m_Text = value ?? string.Empty; } }

        public float fontSize { get; set; } = 36f;

        public bool richText { get; set; } = true;

        public bool enableWordWrapping { get; set; } = true;

        public void SetText(string sourceText)
        {
            text = sourceText;
        }
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }
}
