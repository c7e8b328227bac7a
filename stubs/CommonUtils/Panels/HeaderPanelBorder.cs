// Stand-in for the UI library's page-top bar (CommonUtils.Panels.HeaderPanelBorder): links to the help and
// to the quick-launch console, raising ShowHelpClick and ShowQLConsoleClick.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils.Panels
{
    public class HeaderPanelBorder : Panel
    {
        readonly LinkLabel m_lnkQLConsole;
        readonly LinkLabel m_lnkHelp;

        public event EventHandler ShowQLConsoleClick;
        public event EventHandler ShowHelpClick;

        public HeaderPanelBorder()
        {
            m_lnkQLConsole = NewLink("lnkQLConsole", "Quick Launch Console");
            m_lnkHelp = NewLink("lnkHelp", "Help");
            m_lnkQLConsole.LinkClicked += delegate { if (ShowQLConsoleClick != null) ShowQLConsoleClick(this, EventArgs.Empty); };
            m_lnkHelp.LinkClicked += delegate { if (ShowHelpClick != null) ShowHelpClick(this, EventArgs.Empty); };
            Controls.Add(m_lnkQLConsole);
            Controls.Add(m_lnkHelp);
        }

        LinkLabel NewLink(string name, string text)
        {
            LinkLabel link = new LinkLabel();
            link.Name = name;
            link.Text = text;
            link.AutoSize = true;
            link.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            return link;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int x = Width - 8;
            foreach (LinkLabel link in new[] { m_lnkHelp, m_lnkQLConsole })
            {
                x -= link.PreferredWidth;
                link.Location = new Point(x, Math.Max((Height - link.PreferredHeight) / 2, 0));
                x -= 12;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }
    }
}
