// Stand-in for the management console's page base (GfiAppFramework.PageControl and PagePartAttribute):
// a navigation column on the left, a splitter and the page content, selected and left by the host.
using System;
using System.Windows.Forms;

namespace GfiAppFramework
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PagePartAttribute : Attribute
    {
    }

    public class PageControl : UserControl
    {
        protected Panel navigationControl;
        protected Panel panelPlaceHolder;
        protected Splitter splitter;
        protected Panel panelPageContent;
        string m_id;

        public PageControl()
        {
            navigationControl = new Panel();
            panelPlaceHolder = new Panel();
            splitter = new Splitter();
            panelPageContent = new Panel();

            navigationControl.Name = "navigationControl";
            navigationControl.Dock = DockStyle.Left;
            navigationControl.Width = 200;
            navigationControl.AutoScroll = true;
            panelPlaceHolder.Name = "panelPlaceHolder";
            panelPlaceHolder.Dock = DockStyle.Fill;
            navigationControl.Controls.Add(panelPlaceHolder);
            splitter.Name = "splitter";
            splitter.Dock = DockStyle.Left;
            panelPageContent.Name = "panelPageContent";
            panelPageContent.Dock = DockStyle.Fill;

            Controls.Add(panelPageContent);
            Controls.Add(splitter);
            Controls.Add(navigationControl);
        }

        public string ID
        {
            get { return m_id ?? GetType().FullName; }
            set { m_id = value; }
        }

        public int SplitterPosition
        {
            get { return navigationControl.Width; }
            set { navigationControl.Width = value; }
        }

        public virtual void OnSelect()
        {
        }

        public virtual void OnLeave()
        {
        }

        public virtual object OnRequest(string senderId, string method, params object[] list)
        {
            return null;
        }
    }
}
