// Stand-in for the Google and Microsoft sign-in services (not to be had here; no network): a
// sign-in window asks for the account, and the account id and tokens are made from what was
// entered. Refresh renews the token of an account already signed in.
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Entities;

namespace SystemShared.Authentication
{
    /// <summary>Shows the sign-in window for its caller.</summary>
    public delegate void ShowAuthenticationFormDelegate(Form form);

    public abstract class SignInAuthentication
    {
        private readonly string _service;

        protected SignInAuthentication(IntegrationAccount account, string service)
        {
            IntegrationAccount = account;
            _service = service;
        }

        public IntegrationAccount IntegrationAccount { get; }

        /// <summary>Shows the window; null leaves it to be shown modally here.</summary>
        public ShowAuthenticationFormDelegate ShowAuthenticationForm { get; set; }

        /// <summary>Asks for the account in a sign-in window; when one is given, the account gets it and fresh tokens.</summary>
        public Task Authenticate()
        {
            using (var form = new Form { Text = "Sign in to " + _service, ClientSize = new Size(320, 95), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
            {
                var label = new Label { Text = "Account:", Bounds = new Rectangle(10, 13, 60, 20) };
                var account = new TextBox { Bounds = new Rectangle(75, 10, 235, 20), Text = IntegrationAccount.AccountId ?? "" };
                var signIn = new Button { Text = "Sign in", Bounds = new Rectangle(154, 60, 75, 25), DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "Cancel", Bounds = new Rectangle(235, 60, 75, 25), DialogResult = DialogResult.Cancel };
                form.Controls.AddRange(new Control[] { label, account, signIn, cancel });
                form.AcceptButton = signIn;
                form.CancelButton = cancel;
                if (ShowAuthenticationForm != null) ShowAuthenticationForm(form); else form.ShowDialog();
                if (form.DialogResult == DialogResult.OK && account.Text.Trim().Length > 0)
                {
                    IntegrationAccount.AccountId = account.Text.Trim();
                    IntegrationAccount.RefreshToken = _service + "-refresh-" + Guid.NewGuid().ToString("N");
                    Refresh();
                }
            }
            return Task.CompletedTask;
        }

        /// <summary>Renews the access token of the account signed in.</summary>
        public void Refresh()
        {
            IntegrationAccount.AccessToken = _service + "-access-" + IntegrationAccount.ApiKey + "-" + Guid.NewGuid().ToString("N");
        }
    }

    public class GoogleAuthentication : SignInAuthentication
    {
        public GoogleAuthentication(IntegrationAccount account) : base(account, "Google") { }
    }

    public class MicrosoftAuthentication : SignInAuthentication
    {
        public MicrosoftAuthentication(IntegrationAccount account) : base(account, "Microsoft") { }
    }
}
