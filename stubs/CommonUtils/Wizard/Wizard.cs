// Stand-in for the UI library's wizard (CommonUtils.Wizard.Wizard): shows one of its Pages at a time with
// Back, Next and Cancel. Next raises the page's CloseFromNext and Back its CloseFromBack; the handler may
// pick the page to go to in PageEventArgs.Page (unset: the next, or previous, page in Pages; the current
// page: stay). Next on a finish page closes the form with DialogResult.OK; Cancel closes it cancelled.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils.Wizard
{
    public class Wizard : UserControl
    {
        public Button btnBack;
        public Button btnNext;
        public Button btnCancel;
        readonly Panel m_buttonPanel;
        readonly List<WizardPage> m_pages = new List<WizardPage>();
        WizardPage m_current;
        bool m_isDisableButtons;

        public Wizard()
        {
            m_buttonPanel = new Panel();
            btnBack = new Button();
            btnNext = new Button();
            btnCancel = new Button();

            m_buttonPanel.Dock = DockStyle.Bottom;
            m_buttonPanel.Size = new Size(500, 48);
            InitButton(btnBack, "btnBack", "< &Back", 246);
            InitButton(btnNext, "btnNext", "&Next >", 327);
            InitButton(btnCancel, "btnCancel", "Cancel", 420);
            btnBack.Click += new EventHandler(btnBack_Click);
            btnNext.Click += new EventHandler(btnNext_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            m_buttonPanel.Paint += delegate(object sender, PaintEventArgs e) { e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, m_buttonPanel.Width, 0); };
            Controls.Add(m_buttonPanel);
        }

        void InitButton(Button button, string name, string text, int left)
        {
            button.Name = name;
            button.Text = text;
            button.Size = new Size(75, 23);
            button.Location = new Point(left, 12);
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            m_buttonPanel.Controls.Add(button);
        }

        public List<WizardPage> Pages
        {
            get { return m_pages; }
        }

        public WizardPage CurrentPage
        {
            get { return m_current; }
        }

        public bool IsDisableButtons
        {
            get { return m_isDisableButtons; }
            set { m_isDisableButtons = value; UpdateButtons(); }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The button bar docks first, so the pages fill the space above it.
            if (e.Control != m_buttonPanel)
                m_buttonPanel.SendToBack();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (m_current == null && m_pages.Count > 0)
                ActivatePage(m_pages[0]);
        }

        public void Next()
        {
            if (m_current == null)
                return;
            PageEventArgs args = new PageEventArgs(null);
            m_current.RaiseCloseFromNext(args);
            if (args.Page == null && m_current.IsFinishPage)
            {
                Form form = FindForm();
                if (form != null)
                {
                    form.DialogResult = DialogResult.OK;
                    form.Close();
                }
                return;
            }
            WizardPage target = args.Page ?? PageAt(m_pages.IndexOf(m_current) + 1);
            if (target == null || target == m_current)
                return;
            ActivatePage(target);
            target.RaiseShowFromNext();
        }

        public void Back()
        {
            if (m_current == null)
                return;
            PageEventArgs args = new PageEventArgs(null);
            m_current.RaiseCloseFromBack(args);
            WizardPage target = args.Page ?? PageAt(m_pages.IndexOf(m_current) - 1);
            if (target == null || target == m_current)
                return;
            ActivatePage(target);
        }

        WizardPage PageAt(int index)
        {
            return index >= 0 && index < m_pages.Count ? m_pages[index] : null;
        }

        void ActivatePage(WizardPage page)
        {
            m_current = page;
            foreach (WizardPage p in m_pages)
            {
                if (p != page)
                    p.Visible = false;
            }
            page.Visible = true;
            page.BringToFront();
            UpdateButtons();
        }

        void UpdateButtons()
        {
            btnBack.Enabled = !m_isDisableButtons && m_current != null && m_pages.IndexOf(m_current) > 0;
            btnNext.Enabled = !m_isDisableButtons && m_current != null;
            btnCancel.Enabled = !m_isDisableButtons;
            btnNext.Text = m_current != null && m_current.IsFinishPage ? "&Finish" : "&Next >";
        }

        void btnBack_Click(object sender, EventArgs e)
        {
            Back();
        }

        void btnNext_Click(object sender, EventArgs e)
        {
            Next();
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            Form form = FindForm();
            if (form != null)
            {
                form.DialogResult = DialogResult.Cancel;
                form.Close();
            }
        }
    }
}
