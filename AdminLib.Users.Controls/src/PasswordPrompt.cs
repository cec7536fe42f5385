/*
 * Shows a fixed-size dialog that collects a new password for one user, optionally asking for it
 * twice. The OK button's handler checks the entries and sets DialogResult to OK only when they
 * pass, which closes the dialog. Callers then read NewPassword and UserUID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CustomControls;

namespace AdminLib.Password
{
    /// <summary>Asks for a new password for the user, typed twice when confirm is set; OK only when the two match.</summary>
    public class PasswordPrompt : FMCForm
    {
        private readonly TextBox newPasswordTextBox = new TextBox { PasswordChar = '*', Bounds = new Rectangle(120, 10, 190, 20) };
        private readonly TextBox confirmTextBox = new TextBox { PasswordChar = '*', Bounds = new Rectangle(120, 40, 190, 20) };

        public PasswordPrompt(Guid userUID, bool confirm)
        {
            UserUID = userUID;
            Text = "Change Password";
            ClientSize = new Size(320, 105);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            var ok = new CustomSimpleButton { Text = "OK", Bounds = new Rectangle(154, 72, 75, 25) };
            var cancel = new CustomSimpleButton { Text = "Cancel", Bounds = new Rectangle(235, 72, 75, 25), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                // An empty first box always fails. When confirm is false the second box is
                // ignored, so "abc" alone passes.
                if (newPasswordTextBox.Text.Length == 0 || (confirm && confirmTextBox.Text != newPasswordTextBox.Text))
                    MessageBox.Show(this, "The passwords must be given and match.", Text);
                else
                    DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { new Label { Text = "New password:", Bounds = new Rectangle(10, 13, 105, 20) }, newPasswordTextBox });
            // Without confirm, the row at y=40 stays empty, and the form keeps its 105-pixel
            // height.
            if (confirm) Controls.AddRange(new Control[] { new Label { Text = "Confirm:", Bounds = new Rectangle(10, 43, 105, 20) }, confirmTextBox });
            Controls.AddRange(new Control[] { ok, cancel });
            // Enter runs ok's Click, so validation applies. Esc hits cancel, whose DialogResult
            // closes the dialog unchecked.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public Guid UserUID { get; }
        /// <summary>
        /// Holds whatever was typed, even after Cancel, so it is meaningful only when DialogResult
        /// is OK.
        /// </summary>
        public string NewPassword => newPasswordTextBox.Text;
    }
}
