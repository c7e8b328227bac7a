// Stand-in for the UI library's quick-guide panel (CommonUtils.QSDMinimizeButton.QuickGuide): a title, a
// description, a link that opens the guide at NavigateTo, and a close button raising closeControl.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils.QSDMinimizeButton
{
    public class QuickGuide : UserControl
    {
        readonly Label m_lblTitle;
        readonly Label m_lblDescription;
        readonly LinkLabel m_lnkOpen;
        readonly Button m_btnClose;

        public event EventHandler closeControl;

        public QuickGuide()
        {
            // Laid out inside the 80 pixels its hosts give it: title and Close on top, then the
            // description, then the link.
            Size = new Size(637, 80);
            m_lblTitle = new Label();
            m_lblTitle.Name = "lblTitle";
            m_lblTitle.Font = new Font(Font.FontFamily, 12F, FontStyle.Bold);
            m_lblTitle.SetBounds(12, 6, 530, 22);
            m_lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_lblDescription = new Label();
            m_lblDescription.Name = "lblDescription";
            m_lblDescription.SetBounds(12, 30, 613, 28);
            m_lblDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_lnkOpen = new LinkLabel();
            m_lnkOpen.Name = "lnkOpen";
            m_lnkOpen.Text = "Open the quick guide";
            m_lnkOpen.AutoSize = true;
            m_lnkOpen.Location = new Point(12, 59);
            m_lnkOpen.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkOpen_LinkClicked);
            m_btnClose = new Button();
            m_btnClose.Name = "btnClose";
            m_btnClose.Text = "Close";
            m_btnClose.SetBounds(550, 6, 75, 23);
            m_btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            m_btnClose.Click += delegate { if (closeControl != null) closeControl(this, EventArgs.Empty); };
            Controls.Add(m_lblTitle);
            Controls.Add(m_lblDescription);
            Controls.Add(m_lnkOpen);
            Controls.Add(m_btnClose);
        }

        /// <summary>
        /// Shows the panel docked above its siblings rather than over them: it goes to the back of the
        /// z-order, which docking lays out first, so a sibling that fills the rest stays below it.
        /// </summary>
        public new void BringToFront()
        {
            if (Parent != null)
                Parent.Controls.SetChildIndex(this, Parent.Controls.Count - 1);
        }

        public string Title
        {
            get { return m_lblTitle.Text; }
            set { m_lblTitle.Text = value; }
        }

        public string Description
        {
            get { return m_lblDescription.Text; }
            set { m_lblDescription.Text = value; }
        }

        public string NavigateTo { get; set; }

        void lnkOpen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(NavigateTo);
        }
    }
}
