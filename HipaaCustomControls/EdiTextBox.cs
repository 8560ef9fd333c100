using System.Drawing;
using System.Windows.Forms;

namespace HipaaCustomControls
{
    /// <summary>
    /// A multi-line editor for query text (SQL). FontSize sets the font size in points;
    /// SetColorSchema picks the colours for the given language.
    /// </summary>
    public class EdiTextBox : TextBox
    {
        public EdiTextBox()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
            Font = new Font(FontFamily.GenericMonospace, 10f);
        }

        public double FontSize
        {
            get { return Font.Size; }
            set { Font = new Font(Font.FontFamily, (float)value); }
        }

        public void SetColorSchema(string schema)
        {
            BackColor = SystemColors.Window;
            ForeColor = schema == "SQL" ? Color.DarkBlue : SystemColors.WindowText;
        }
    }
}
