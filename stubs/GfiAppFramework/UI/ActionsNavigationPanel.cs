// Stand-in for the console's navigation panel (GfiAppFramework.UI.ActionsNavigationPanel): a titled panel
// that shows its action links one under the other.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace GfiAppFramework.UI
{
    public class ActionsNavigationPanel : Panel
    {
        public class ActionCollection : Collection<ActionLinkLabel>
        {
            readonly ActionsNavigationPanel m_owner;

            public ActionCollection(ActionsNavigationPanel owner)
            {
                m_owner = owner;
            }

            protected override void InsertItem(int index, ActionLinkLabel item)
            {
                base.InsertItem(index, item);
                m_owner.Controls.Add(item);
                m_owner.PerformLayout();
            }

            protected override void RemoveItem(int index)
            {
                m_owner.Controls.Remove(this[index]);
                base.RemoveItem(index);
            }
        }

        const int TitleHeight = 22;
        readonly ActionCollection m_actions;

        public ActionsNavigationPanel()
        {
            m_actions = new ActionCollection(this);
            Dock = DockStyle.Top;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public ActionCollection ActionsList
        {
            get { return m_actions; }
        }

        protected virtual int TextLeft
        {
            get { return 6; }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        // Fits the panel's height to the title and its visible actions.
        public void AutoResize()
        {
            Height = LayoutActions() + 6;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutActions();
        }

        int LayoutActions()
        {
            int y = TitleHeight + 4;
            foreach (ActionLinkLabel action in m_actions)
            {
                if (!action.IsShown)
                    continue;
                if (action.StartsGroup)
                    y += 8;
                action.SetBounds(12, y, System.Math.Max(Width - 18, 10), action.PreferredHeight);
                y += action.Height + 2;
            }
            return y;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font font = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(TextLeft, 2, Width - TextLeft, TitleHeight - 2), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.Graphics.DrawLine(SystemPens.ControlDark, 2, TitleHeight, Width - 3, TitleHeight);
        }
    }
}
