// Stand-in for the console's navigation panel with an image (GfiAppFramework.UI_Controls.ActionsNavigationPanelEx).
using System.Drawing;
using System.Windows.Forms;
using GfiAppFramework.UI;

namespace GfiAppFramework.UI_Controls
{
    public class ActionsNavigationPanelEx : ActionsNavigationPanel
    {
        Image m_image;

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; Invalidate(); }
        }

        protected override int TextLeft
        {
            get { return m_image == null ? base.TextLeft : m_image.Width + 10; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_image != null)
                e.Graphics.DrawImage(m_image, 4, 2, m_image.Width, m_image.Height);
        }
    }
}
