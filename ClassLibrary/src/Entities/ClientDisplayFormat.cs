/*
 * Carries one piece of text and how to draw it. The font family and size are stored directly,
 * while the style and colour arrive as names and the setters turn them into System.Drawing values.
 */
using System.Drawing;

namespace ClassLibrary.Entities
{
    public class ClientDisplayFormat
    {
        private string _fontStyle;
        private string _foreColor;

        public string content { get; set; }
        public string fontFamilyName { get; set; }
        public float fontEmSize { get; set; }
        public string fontStyle
        {
            get { return _fontStyle; }
            // Only the exact, case-sensitive value Bold changes trueFontStyle. Any other value,
            // such as bold or null, leaves it as it was, which is FontStyle.Regular until first
            // set.
            set
            {
                _fontStyle = value;
                if (value == "Bold")
                {
                    this.trueFontStyle = FontStyle.Bold;
                }
            }
        }
        public string foreColor
        {
            get { return _foreColor; }
            // Only Blue, Orange, Green, Red and Black map to a colour, and the match is
            // case-sensitive. Any other name keeps the earlier trueForeColor, which is Color.Empty
            // until first set.
            set
            {
                _foreColor = value;
                if (value == "Blue")
                {
                    this.trueForeColor = Color.Blue;
                }
                else if (value == "Orange")
                {
                    this.trueForeColor = Color.Orange;
                }
                else if (value == "Green")
                {
                    this.trueForeColor = Color.Green;
                }
                else if (value == "Red")
                {
                    this.trueForeColor = Color.Red;
                }
                else if (value == "Black")
                {
                    this.trueForeColor = Color.Black;
                }
            }
        }
        public FontStyle trueFontStyle { get; set; }
        public Color trueForeColor { get; set; }
    }
}
