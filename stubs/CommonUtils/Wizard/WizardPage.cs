// Stand-in for the UI library's wizard page (CommonUtils.Wizard.WizardPage, PageEventArgs, PageEventHandler).
using System;
using System.Windows.Forms;

namespace CommonUtils.Wizard
{
    public class PageEventArgs : EventArgs
    {
        public PageEventArgs(WizardPage page)
        {
            Page = page;
        }

        public WizardPage Page { get; set; }
    }

    public delegate void PageEventHandler(object sender, PageEventArgs e);

    public class WizardPage : UserControl
    {
        public event PageEventHandler CloseFromNext;
        public event PageEventHandler CloseFromBack;
        public event EventHandler ShowFromNext;

        public bool IsFinishPage { get; set; }

        internal void RaiseCloseFromNext(PageEventArgs e)
        {
            if (CloseFromNext != null)
                CloseFromNext(this, e);
        }

        internal void RaiseCloseFromBack(PageEventArgs e)
        {
            if (CloseFromBack != null)
                CloseFromBack(this, e);
        }

        internal void RaiseShowFromNext()
        {
            if (ShowFromNext != null)
                ShowFromNext(this, EventArgs.Empty);
        }
    }
}
