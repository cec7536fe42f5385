using System;
using System.Windows.Forms;
using CustomControls;
using Entities.Admin;

namespace Launcher
{
    /// <summary>
    /// Asks the user to prove a login from a new place with the code the server sent for this
    /// authentication. OK closes the form only when the code matches.
    /// </summary>
    public class AuthenticationForm : FMCForm
    {
        private readonly UserAuthentication _authentication;
        private readonly string _userName;
        private readonly Label messageLabel = new Label();
        private readonly TrimEdit codeTrimEdit = new TrimEdit();
        private readonly CustomSimpleButton okButton = new CustomSimpleButton();
        private readonly CustomSimpleButton cancelButton = new CustomSimpleButton();

        public AuthenticationForm(UserAuthentication authentication, string userName)
        {
            _authentication = authentication;
            _userName = userName;
        }

        /// <summary>
        /// Controls and the click handler are added only here, so call it once before showing the
        /// form.
        /// </summary>
        public void SetUpForm()
        {
            Text = "Authenticate";
            ClientSize = new System.Drawing.Size(360, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            messageLabel.SetBounds(10, 10, 340, 30);
            messageLabel.Text = "This is a login for " + _userName + " from a new place. Enter the code that was sent to you:";
            codeTrimEdit.SetBounds(10, 45, 340, 20);
            okButton.SetBounds(194, 75, 75, 25);
            okButton.Text = "OK";
            // OK has no DialogResult of its own, so only a matching code in the handler closes the
            // form; Enter goes through the same check.
            okButton.Click += okButton_Click;
            cancelButton.SetBounds(275, 75, 75, 25);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { messageLabel, codeTrimEdit, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Two null values count as a match. A string code must match exactly, including case.
            if (Equals(codeTrimEdit.EditValue, _authentication.Code))
                DialogResult = DialogResult.OK;
            else
                MessageBox.Show(this, "The code does not match. Please try again.", "Authenticate");
        }
    }
}
