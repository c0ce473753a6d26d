// Stand-in for the FMessegeBox library, which no registry serves: FarsiMessegeBox.Show, a modal
// right-to-left message dialog that returns the result of the button pressed.
using System.Drawing;
using System.Windows.Forms;

namespace FMessegeBox
{
    /// <summary>
    /// Builds each message as a new fixed-border Tahoma form: the icon maps to a system icon
    /// (Warning and Exclamation share one; Info and any other value show Information), and the
    /// buttons are OK or Yes then No. Button2 makes No the accept and focused button only for
    /// Yes/No, and the last button answers Escape.
    /// </summary>
    public enum FMessegeBoxButtons { OK, YesNo }

    public enum FMessegeBoxIcons { Question, Warning, Information, Info, Exclamation, Error }

    public enum FMessegeBoxDefaultButton { Button1, Button2 }

    public static class FarsiMessegeBox
    {
        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, FMessegeBoxButtons.OK, FMessegeBoxIcons.Information);
        }

        public static DialogResult Show(string text, string caption, FMessegeBoxButtons buttons, FMessegeBoxIcons icon)
        {
            return Show(text, caption, buttons, icon, FMessegeBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, FMessegeBoxButtons buttons, FMessegeBoxIcons icon,
                                        FMessegeBoxDefaultButton defaultButton)
        {
            using (var form = new Form())
            {
                form.Text = caption;
                form.Font = new Font("Tahoma", 8.25F);
                form.RightToLeft = RightToLeft.Yes;
                form.RightToLeftLayout = true;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                form.Padding = new Padding(10);

                var picture = new PictureBox {Image = IconOf(icon).ToBitmap(), Size = new Size(32, 32), Location = new Point(10, 10)};
                var label = new Label {Text = text, AutoSize = true, MaximumSize = new Size(420, 0), Location = new Point(52, 18)};
                var panel = new FlowLayoutPanel {AutoSize = true, Location = new Point(10, label.PreferredHeight + 40)};
                form.Controls.AddRange(new Control[] {picture, label, panel});

                var answers = buttons == FMessegeBoxButtons.YesNo
                                  ? new[] {DialogResult.Yes, DialogResult.No}
                                  : new[] {DialogResult.OK};
                foreach (var answer in answers)
                {
                    var button = new Button {Text = answer == DialogResult.Yes ? "بله" : answer == DialogResult.No ? "خیر" : "تأیید", DialogResult = answer};
                    panel.Controls.Add(button);
                }
                var index = defaultButton == FMessegeBoxDefaultButton.Button2 && answers.Length > 1 ? 1 : 0;
                form.AcceptButton = (IButtonControl) panel.Controls[index];
                form.CancelButton = (IButtonControl) panel.Controls[answers.Length - 1];
                form.ActiveControl = panel.Controls[index];
                return form.ShowDialog();
            }
        }

        private static Icon IconOf(FMessegeBoxIcons icon)
        {
            switch (icon)
            {
                case FMessegeBoxIcons.Question:
                    return SystemIcons.Question;
                case FMessegeBoxIcons.Warning:
                case FMessegeBoxIcons.Exclamation:
                    return SystemIcons.Warning;
                case FMessegeBoxIcons.Error:
                    return SystemIcons.Error;
                default:
                    return SystemIcons.Information;
            }
        }
    }
}
