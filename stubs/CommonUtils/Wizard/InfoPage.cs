// Stand-in for the UI library's wizard welcome/finish panel (CommonUtils.Wizard.InfoPage): an image on the
// left, a title and a text.
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils.Wizard
{
    public class InfoPage : UserControl
    {
        string m_pageTitle = "";
        string m_pageText = "";
        Image m_image;

        public InfoPage()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public string PageTitle
        {
            get { return m_pageTitle; }
            set { m_pageTitle = value ?? ""; Invalidate(); }
        }

        public string PageText
        {
            get { return m_pageText; }
            set { m_pageText = value ?? ""; Invalidate(); }
        }

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int left = 16;
            if (m_image != null)
            {
                e.Graphics.DrawImage(m_image, 0, 0, m_image.Width, m_image.Height);
                left += m_image.Width;
            }
            using (Font title = new Font(Font.FontFamily, 12F, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, m_pageTitle, title, new Rectangle(left, 16, Width - left - 16, 48), ForeColor, TextFormatFlags.WordBreak);
            }
            TextRenderer.DrawText(e.Graphics, m_pageText, Font, new Rectangle(left, 72, Width - left - 16, Height - 80), ForeColor, TextFormatFlags.WordBreak);
        }
    }
}
