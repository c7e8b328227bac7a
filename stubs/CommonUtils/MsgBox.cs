// Stand-in for the UI library's message box (CommonUtils.MsgBox): a small modal form with the text, an icon
// and one button per answer; it returns the answer pressed.
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils
{
    public static class MsgBox
    {
        public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Control control = owner as Control;
            Form ownerForm = control != null ? control.FindForm() : null;
            using (MsgBoxForm form = new MsgBoxForm(text, buttons, icon))
            {
                if (ownerForm != null && ownerForm.Visible)
                    return form.ShowDialog(ownerForm);
                return form.ShowDialog();
            }
        }

        class MsgBoxForm : Form
        {
            public MsgBoxForm(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                Name = "MsgBox";
                Text = Application.ProductName;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterParent;

                Icon shown = IconFor(icon);
                int left = 12;
                if (shown != null)
                {
                    PictureBox picture = new PictureBox();
                    picture.Image = shown.ToBitmap();
                    picture.SetBounds(12, 12, 32, 32);
                    Controls.Add(picture);
                    left = 56;
                }
                Label label = new Label();
                label.Name = "lblText";
                label.Text = text;
                // Measured wrapped at 380 pixels: Mono measures an auto-sized label as one line.
                Size textSize = TextRenderer.MeasureText(text, label.Font, new Size(380, 0), TextFormatFlags.WordBreak);
                label.SetBounds(left, 14, textSize.Width + 4, textSize.Height + 4);
                Controls.Add(label);

                DialogResult[] answers = Answers(buttons);
                int width = System.Math.Max(left + label.Width + 16, answers.Length * 81 + 24);
                int top = System.Math.Max(label.Height, 32) + 28;
                ClientSize = new Size(width, top + 35);
                int x = width - answers.Length * 81 - 4;
                foreach (DialogResult answer in answers)
                {
                    Button button = new Button();
                    button.Name = "btn" + answer;
                    button.Text = answer.ToString();
                    button.DialogResult = answer;
                    button.SetBounds(x, top, 75, 23);
                    Controls.Add(button);
                    if (AcceptButton == null)
                        AcceptButton = button;
                    if (answer == DialogResult.Cancel || answer == DialogResult.No || answers.Length == 1)
                        CancelButton = button;
                    x += 81;
                }
            }

            static DialogResult[] Answers(MessageBoxButtons buttons)
            {
                switch (buttons)
                {
                    case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                    case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                    case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                    case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                    case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                    default: return new[] { DialogResult.OK };
                }
            }

            static Icon IconFor(MessageBoxIcon icon)
            {
                switch (icon)
                {
                    case MessageBoxIcon.Error: return SystemIcons.Error;
                    case MessageBoxIcon.Warning: return SystemIcons.Warning;
                    case MessageBoxIcon.Information: return SystemIcons.Information;
                    case MessageBoxIcon.Question: return SystemIcons.Question;
                    default: return null;
                }
            }
        }
    }
}
