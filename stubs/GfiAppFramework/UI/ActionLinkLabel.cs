// Stand-in for the console's action link (GfiAppFramework.UI.ActionLinkLabel): a LinkLabel shown in a
// navigation panel; StartsGroup leaves a gap above it.
using System.Windows.Forms;

namespace GfiAppFramework.UI
{
    public class ActionLinkLabel : LinkLabel
    {
        bool m_shown = true;

        public bool StartsGroup { get; set; }

        // Its own visibility, whether or not its panel is shown yet.
        internal bool IsShown
        {
            get { return m_shown; }
        }

        protected override void SetVisibleCore(bool value)
        {
            m_shown = value;
            base.SetVisibleCore(value);
        }
    }
}
