// Stand-in for the UI library's tab header (CommonUtils.PropertyPage.PropertyPageHeader): an image and a
// title across the top of a property tab.
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils.PropertyPage
{
    public class PropertyPageHeader : UserControl
    {
        string m_title = "";
        Image m_image;

        public PropertyPageHeader()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public string Title
        {
            get { return m_title; }
            set { m_title = value ?? ""; Invalidate(); }
        }

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int left = 4;
            if (m_image != null)
            {
                e.Graphics.DrawImage(m_image, 4, 4, m_image.Width, m_image.Height);
                left += m_image.Width + 8;
            }
            TextRenderer.DrawText(e.Graphics, m_title, Font, new Rectangle(left, 4, Width - left, Height - 10), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 2, Width, Height - 2);
        }
    }
}
