// Stand-in for the management console that loads the Database Operations page: a main window hosting
// the page, selected as the console selects it, with the logged-in user's rights shared as
// "loginUserRightsPolicy" and a status bar that shows Framework.SetStatusBar.
using System;
using System.Drawing;
using System.Windows.Forms;
using EnterpriseMaintenance;
using GfiAppFramework;
using selmcrmi;

namespace ConsoleHost
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // As a WinForms program on Windows does: an exception in a UI event is shown, and the console goes on.
            Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
            {
                using (ThreadExceptionDialog dialog = new ThreadExceptionDialog(e.Exception))
                    dialog.ShowDialog();
            };
            Application.Run(CreateMainWindow());
        }

        public static Form CreateMainWindow()
        {
            Framework.SetSharedObject("loginUserRightsPolicy", new UserRightsPolicy());
            Form form = new Form();
            form.Text = "Management Console";
            form.Size = new Size(1000, 700);
            EntMaintenancePage page = new EntMaintenancePage();
            page.Dock = DockStyle.Fill;
            StatusStrip statusBar = new StatusStrip();
            ToolStripStatusLabel status = new ToolStripStatusLabel();
            statusBar.Items.Add(status);
            Framework.StatusBarChanged += delegate { status.Text = Framework.StatusBarText; };
            form.Controls.Add(page);
            form.Controls.Add(statusBar);
            Framework.RegisterPage(page);
            form.Load += delegate { page.OnSelect(); };
            return form;
        }
    }
}
