// Stand-in for the console's page header (GfiAppFramework.UI.PageHeader): the page's image, title and
// description across the top of the page.
using System.Drawing;
using System.Windows.Forms;

namespace GfiAppFramework.UI
{
    public class PageHeader : UserControl
    {
        string m_title = "";
        string m_description = "";
        Image m_imageMain;
        Font m_titleFont = new Font(FontFamily.GenericSansSerif, 14F);
        Font m_descriptionFont = new Font(FontFamily.GenericSansSerif, 8F);
        Color m_titleColor = SystemColors.ControlText;

        public PageHeader()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string Title
        {
            get { return m_title; }
            set { m_title = value ?? ""; Invalidate(); }
        }

        public string Description
        {
            get { return m_description; }
            set { m_description = value ?? ""; Invalidate(); }
        }

        public Image ImageMain
        {
            get { return m_imageMain; }
            set { m_imageMain = value; Invalidate(); }
        }

        public Font TitleFont
        {
            get { return m_titleFont; }
            set { m_titleFont = value; Invalidate(); }
        }

        public Font DescriptionFont
        {
            get { return m_descriptionFont; }
            set { m_descriptionFont = value; Invalidate(); }
        }

        public Color TitleColor
        {
            get { return m_titleColor; }
            set { m_titleColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int left = 8;
            if (m_imageMain != null)
            {
                e.Graphics.DrawImage(m_imageMain, 8, 8, m_imageMain.Width, m_imageMain.Height);
                left += m_imageMain.Width + 8;
            }
            int titleHeight = m_titleFont.Height + 4;
            TextRenderer.DrawText(e.Graphics, m_title, m_titleFont, new Rectangle(left, 6, Width - left, titleHeight), m_titleColor, TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(e.Graphics, m_description, m_descriptionFont, new Rectangle(left, 6 + titleHeight, Width - left, Height - titleHeight - 6), ForeColor, TextFormatFlags.WordBreak);
        }
    }
}
