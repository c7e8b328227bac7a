// Stand-in for the UI library's wizard page header (CommonUtils.Wizard.Header): title, description and image.
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils.Wizard
{
    public class Header : UserControl
    {
        string m_title = "";
        string m_description = "";
        Image m_image;

        public Header()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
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

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int right = Width - 8;
            if (m_image != null)
            {
                right -= m_image.Width;
                e.Graphics.DrawImage(m_image, right, 8, m_image.Width, m_image.Height);
                right -= 8;
            }
            using (Font bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, m_title, bold, new Rectangle(12, 8, right - 12, 18), ForeColor, TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(e.Graphics, m_description, Font, new Rectangle(24, 28, right - 24, Height - 30), ForeColor, TextFormatFlags.WordBreak);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }
    }
}
