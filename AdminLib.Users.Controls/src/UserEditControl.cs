/*
 * Lets an administrator edit the User bound as this control's DataSource, and connect that user's
 * email and text sending accounts. Two host lookups drive parallel flows. When the selected host
 * GUID matches the Google or Microsoft value, the edit-value-changed handler hides the login
 * fields and renames the button. The button's click then runs an OAuth authenticator, stamps the
 * returned IntegrationAccount with the user's UID and an integration code, saves it through the
 * proxy and stores it back on the User. Any other host falls back to VerifyEmailSettings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entities;
using DevExpress.XtraRichEdit;
using Proxies;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using Raters.Forms;
using SystemShared.Authentication;
using DevExpress.XtraGrid;

namespace AdminLib.Users.Controls
{
    public partial class UserEditControl : CustomControls.BaseDataContainerControl
    {
        /// <summary>
        /// Handles the email account button, branching on the GUID in emailHostLookUpEdit. The
        /// Microsoft branch also requires UseOutlookProfile to be false, so a user with an Outlook
        /// profile and the Microsoft host falls through to plain verification. As an async void
        /// handler, exceptions from Authenticate surface on the UI context, not in a caller.
        /// </summary>
        private async void customSimpleButton3_Click(object sender, EventArgs e)
		{
			// A null or empty edit value goes to the else branch before Guid.Parse runs. A
			// non-empty value that is not a GUID string makes Guid.Parse throw.
			if (emailHostLookUpEdit.EditValue != null && !string.IsNullOrEmpty(emailHostLookUpEdit.EditValue.ToString()) && Guid.Parse(emailHostLookUpEdit.EditValue.ToString()) == Guid.Parse("85385765-9271-4b4c-ad29-53aaf3709f51")) //-- check for GMAIL, if true launch OAuth2
			{
                // An existing GmailEmailAccount is handed to the authenticator so its record is
                // re-authenticated; otherwise a blank IntegrationAccount is filled in.
                bool newGmailAccount = (DataSource as User).GmailEmailAccount == null;
				var authenticator = new GoogleAuthentication(newGmailAccount ? new IntegrationAccount() : (DataSource as User).GmailEmailAccount);
				await authenticator.Authenticate();
				//-- add account info to this User object
				var gmailAccount = authenticator.IntegrationAccount;
				// UID and integration code are set on the account the authenticator returns, right
				// before the save, so the stored record is tied to this user and to email use.
				gmailAccount.UserUID = (DataSource as User).UID;
                gmailAccount.IntegrationCode = "GMAIL_IMS_EMAIL";
                //-- if they're updating the tokens for an existing account this will set is new back to false
                ProxyManager.ThinDataServiceProxy.SaveIntegrationAccount(gmailAccount, !newGmailAccount);

                (DataSource as User).GmailEmailAccount = gmailAccount;
				// The success message appears only when the authenticated account has a non-empty
				// AccountId.
				trimEdit1.Text = (DataSource as User).GmailEmailAccount.AccountId;
				if (!string.IsNullOrEmpty(trimEdit1.Text))
					MessageBox.Show(this, "OAuth Registration Successful", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else if (!(DataSource as User).UseOutlookProfile && emailHostLookUpEdit.EditValue != null && !string.IsNullOrEmpty(emailHostLookUpEdit.EditValue.ToString()) && Guid.Parse(emailHostLookUpEdit.EditValue.ToString()) == Guid.Parse("C5F3F5FA-D740-401C-A084-4473224D7CD0")) //-- check for Microsoft, if true launch OAuth2
			{
				// Without a tenant ID the handler moves focus to that field and returns before
				// anything is authenticated or saved.
				if (string.IsNullOrEmpty(emailTenantIdTrimEdit.Text))
				{
					MessageBox.Show("You must enter a Tenant ID in order to Authenticate with Microsoft.");
					ActiveControl = emailTenantIdTrimEdit;
					return;
				}
				var account = (DataSource as User).MicrosoftEmailAccount;
				var newMicrosoftAccountNeeded = account == null;
				if (newMicrosoftAccountNeeded)
					account = new IntegrationAccount() { IntegrationCode = "MSFT_IMS_EMAIL" };
				// The tenant ID is written into ApiKey on both new and existing accounts, so
				// re-authenticating with another tenant replaces the stored one.
				account.ApiKey = emailTenantIdTrimEdit.Text;
				var authenticator = new MicrosoftAuthentication(account);
				// The Microsoft authenticator shows its sign-in UI through this control's
				// ShowAuthenticationForm.
				authenticator.ShowAuthenticationForm = new ShowAuthenticationFormDelegate(ShowAuthenticationForm);
				await authenticator.Authenticate();
				//-- add account info to this User object
				var microsoftAccount = authenticator.IntegrationAccount;
				microsoftAccount.UserUID = (DataSource as User).UID;
				microsoftAccount.IntegrationCode = "MSFT_IMS_EMAIL";
				//-- if they're updating the tokens for an existing account this will set is new back to false
				ProxyManager.ThinDataServiceProxy.SaveIntegrationAccount(microsoftAccount, !newMicrosoftAccountNeeded);

				(DataSource as User).MicrosoftEmailAccount = microsoftAccount;
				// The Microsoft account id also becomes the user's ReturnEmail. This branch shows
				// no success message.
				trimEdit1.Text = (DataSource as User).MicrosoftEmailAccount.AccountId;
				(DataSource as User).ReturnEmail = microsoftAccount.AccountId;
			}
			else
			{
				// Any other host is checked with the selected EmailHostsView and the user's stored
				// return address, login and password.
				User user = DataSource as User;
				VerifyEmailSettings(emailHostLookUpEdit.SelectedItem as EmailHostsView, user.ReturnEmail, user.EmailLogin, user.EmailPassword);
			}
		}

		/// <summary>
		/// Text-account counterpart of the email button, using the Text properties and the TEXT
		/// integration codes. It has no UseOutlookProfile check in the Microsoft branch, and it
		/// refreshes an existing Google account instead of running a full authentication.
		/// </summary>
		private async void customSimpleButton4_Click(object sender, EventArgs e)
		{
			User user = DataSource as User;
			if (textHostLookUpEdit.EditValue != null && !string.IsNullOrEmpty(textHostLookUpEdit.EditValue.ToString()) && Guid.Parse(textHostLookUpEdit.EditValue.ToString()) == Guid.Parse("85385765-9271-4b4c-ad29-53aaf3709f51"))
			{
				bool newGmailAccount = user.GmailTextAccount == null;
				var authenticator = new GoogleAuthentication(newGmailAccount ? new IntegrationAccount() : user.GmailTextAccount);
				// A new Google text account goes through the awaited Authenticate. An existing one
				// only calls Refresh, which is not awaited.
				if (user.GmailTextAccount == null)
					await authenticator.Authenticate();
				else
					authenticator.Refresh();
				//-- add account info to this User object
				var gmailAccount = authenticator.IntegrationAccount;
				gmailAccount.UserUID = user.UID;
				gmailAccount.IntegrationCode = "GMAIL_IMS_TEXT";
				//-- if they're updating the tokens for an existing account this will set is new back to false
				ProxyManager.ThinDataServiceProxy.SaveIntegrationAccount(gmailAccount, !newGmailAccount);

				(DataSource as User).GmailTextAccount = gmailAccount;
				// user and DataSource are the same object, so this reads the account assigned on
				// the line above.
				trimEdit6.Text = user.GmailTextAccount.AccountId;
				if (!string.IsNullOrEmpty(trimEdit6.Text))
					MessageBox.Show(this, "OAuth Registration Successful", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else if (textHostLookUpEdit.EditValue != null && !string.IsNullOrEmpty(textHostLookUpEdit.EditValue.ToString()) && Guid.Parse(textHostLookUpEdit.EditValue.ToString()) == Guid.Parse("C5F3F5FA-D740-401C-A084-4473224D7CD0"))
			{
				// Same tenant ID guard as the email flow, focusing textTenantIdTrimEdit.
				if (string.IsNullOrEmpty(textTenantIdTrimEdit.Text))
				{
					MessageBox.Show("You must enter a Tenant ID in order to Authenticate with Microsoft.");
					ActiveControl = textTenantIdTrimEdit;
					return;
				}
				var account = (DataSource as User).MicrosoftTextAccount;
				var newMicrosoftAccountNeeded = account == null;
				if (newMicrosoftAccountNeeded)
					account = new IntegrationAccount() { IntegrationCode = "MSFT_IMS_TEXT" };
				account.ApiKey = textTenantIdTrimEdit.Text;
				var authenticator = new MicrosoftAuthentication(account);
				authenticator.ShowAuthenticationForm = new ShowAuthenticationFormDelegate(ShowAuthenticationForm);
				await authenticator.Authenticate();
				//-- add account info to this User object
				var microsoftAccount = authenticator.IntegrationAccount;
				microsoftAccount.UserUID = (DataSource as User).UID;
				microsoftAccount.IntegrationCode = "MSFT_IMS_TEXT";
				//-- if they're updating the tokens for an existing account this will set is new back to false
				ProxyManager.ThinDataServiceProxy.SaveIntegrationAccount(microsoftAccount, !newMicrosoftAccountNeeded);

				(DataSource as User).MicrosoftTextAccount = microsoftAccount;
				// The authenticated Microsoft account id is shown and copied into TextReturnEmail.
				trimEdit6.Text = (DataSource as User).MicrosoftTextAccount.AccountId;
				(DataSource as User).TextReturnEmail = microsoftAccount.AccountId;
			}
			else
			{
				// Other hosts verify with the text return address, login and password instead of
				// the email ones.
				VerifyEmailSettings(textHostLookUpEdit.SelectedItem as EmailHostsView, user.TextReturnEmail, user.TextLogin, user.TextPassword);
			}
		}

        /// <summary>
        /// The flag turns the reset-authentication and change-password buttons on or off.
        /// PasswordTrimEdit stays read-only either way, so the password can only change through the
        /// prompt.
        /// </summary>
        public void SetEnabledStateForPassword(bool enabled)
        {
            resetAuthenticationCustomSimpleButton.Enabled = enabled;
            PasswordTrimEdit.ReadOnly = true;
            customSimpleButton5.Enabled = enabled;
        }

        public void SetEnabledStateForTabs(bool enabled)
        {
            // Enables or disables every tab page of tabbedControlGroup1 the same way.
            foreach (DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup in tabbedControlGroup1.TabPages)
            {
                layoutControlGroup.PageEnabled = enabled;
            }

            // Always returns to layoutControlGroup2 afterwards, whatever tab was showing.
            tabbedControlGroup1.SelectedTabPage = layoutControlGroup2;
            agencyRightsCheckEdit.Enabled = agencyRightsGridControl1.Enabled = enabled;
            layoutControlGroup5.Enabled = enabled;
			layoutControlGroup9.Enabled = enabled;
        }

        private void customSimpleButton5_Click(object sender, EventArgs e)
        {
            User user = DataSource as User;
            // The prompt is built for this user's UID, and the using block disposes the dialog
            // once it closes.
            using (AdminLib.Password.PasswordPrompt passwordPrompt = new Password.PasswordPrompt(user.UID, true))
            {
                // Only OK copies the new password into both the field and User.Password.
                // Cancelling leaves both unchanged.
                if (passwordPrompt.ShowDialog() == DialogResult.OK)
                {
                    PasswordTrimEdit.Text = passwordPrompt.NewPassword;
                    user.Password = PasswordTrimEdit.Text;
                }
            }
        }

        private void resetAuthenticationCustomSimpleButton_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user answers Yes.
            if (MessageBox.Show("You are about to reset user authentication for this user. Do you wish to proceed?",
                "Reset User", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Deletes the user's stored authentications through the proxy, keyed by UID.
                ProxyManager.ThinDataServiceProxy.DeleteUserAuthentications((DataSource as User).UID);
                MessageBox.Show("This user has been reset");
            }
        }
        /// <summary>
        /// Strips every space from the typed login before it is stored, so "jo smith" becomes
        /// "josmith". A null value passes through unchanged.
        /// </summary>
        private void LoginTrimEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            if (e.Value == null)
                return;

            e.Value = e.Value.ToString().Replace(" ", "");
        }

        protected override void Dispose(bool disposing)
        {
            // Detaches the click and selection handlers and disposes both picture edits and their
            // images. The empty catch swallows any exception here so that components and the base
            // class are still disposed below.
            try
            {
                this.customSimpleButton4.Click -= new System.EventHandler(this.customSimpleButton4_Click);
                this.customSimpleButton3.Click -= new System.EventHandler(this.customSimpleButton3_Click);
                this.outlookComboBoxEdit.SelectedIndexChanged -= new System.EventHandler(this.outlookComboBoxEdit_SelectedIndexChanged);
                this.customSimpleButton1.Click -= new System.EventHandler(this.customSimpleButton1_Click);
                this.customSimpleButton2.Click -= new System.EventHandler(this.customSimpleButton2_Click);
                this.sigPictureEdit.Click -= new System.EventHandler(this.sigPictureEdit_Click);
                this.userPictureEdit.Click -= new System.EventHandler(this.userPictureEdit_Click);
                if (this.userPictureEdit.Image != null)
                    this.userPictureEdit.Image.Dispose();
                this.userPictureEdit.Dispose();
                if (this.sigPictureEdit.Image != null)
                    this.sigPictureEdit.Image.Dispose();
                this.sigPictureEdit.Dispose();
            }
            catch (Exception)
            {
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void eulaCustomSimpleButton_Click(object sender, EventArgs e)
        {
            // Opens a non-modal form built from the text of the xanaRate lookup's current value.
            XanaRateForm eulaForm = new XanaRateForm(xanaRateCustomLookUpEdit.EditValue.ToString());
            eulaForm.Show();
        }

		/// <summary>
		/// Reshapes the email section for the chosen host. Google and Microsoft hide the login
		/// fields, only Microsoft shows the tenant ID field, and the button text names the action
		/// the click handler will take.
		/// </summary>
		private void emailHostLookUpEdit_EditValueChanged(object sender, EventArgs e)
		{
			if (emailHostLookUpEdit.EditValue != null && !String.IsNullOrEmpty(emailHostLookUpEdit.EditValue.ToString()) && Guid.Parse(emailHostLookUpEdit.EditValue.ToString()) == Guid.Parse("85385765-9271-4b4c-ad29-53aaf3709f51"))
			{
				// With a saved account, the account id is shown and trimEdit2 and trimEdit3 are
				// cleared. Without one, the fields keep whatever they held.
				if ((DataSource as User).GmailEmailAccount != null)
				{
					trimEdit1.Text = (DataSource as User).GmailEmailAccount.AccountId;
					trimEdit2.Text = "";
					trimEdit3.Text = "";
				}
				emailUserInfoLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				emailTenantIdLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				customSimpleButton3.Text = "Connect to Google Account";
			}
			else if (!(DataSource as User).UseOutlookProfile && emailHostLookUpEdit.EditValue != null && !String.IsNullOrEmpty(emailHostLookUpEdit.EditValue.ToString()) && Guid.Parse(emailHostLookUpEdit.EditValue.ToString()) == Guid.Parse("C5F3F5FA-D740-401C-A084-4473224D7CD0"))
			{
				if ((DataSource as User).MicrosoftEmailAccount != null)
				{ 
					trimEdit1.Text = (DataSource as User).MicrosoftEmailAccount.AccountId;
					trimEdit2.Text = "";
					trimEdit3.Text = "";
				}
				emailUserInfoLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				emailTenantIdLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				customSimpleButton3.Text = "Connect to Microsoft Account";
			}
			else
			{
				// Any other host, including none selected, shows the login fields for manual
				// verification.
				emailUserInfoLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				emailTenantIdLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				customSimpleButton3.Text = "Verify Email Settings";
			}
		}

		/// <summary>
		/// Text-section counterpart of the email host handler. It uses trimEdit4 to trimEdit6 and
		/// the text accounts, and its Microsoft branch does not check UseOutlookProfile.
		/// </summary>
		private void textHostLookUpEdit_EditValueChanged(object sender, EventArgs e)
		{
			if (textHostLookUpEdit.EditValue != null && !String.IsNullOrEmpty(textHostLookUpEdit.EditValue.ToString()) && Guid.Parse(textHostLookUpEdit.EditValue.ToString()) == Guid.Parse("85385765-9271-4b4c-ad29-53aaf3709f51"))
			{
				if ((DataSource as User).GmailTextAccount != null)
				{
					trimEdit6.Text = (DataSource as User).GmailTextAccount.AccountId;
					trimEdit4.Text = "";
					trimEdit5.Text = "";
				}
				textUserInfoLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				textTenantIdLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				customSimpleButton4.Text = "Connect to Google Account";
			}
			else if (textHostLookUpEdit.EditValue != null && !String.IsNullOrEmpty(textHostLookUpEdit.EditValue.ToString()) && Guid.Parse(textHostLookUpEdit.EditValue.ToString()) == Guid.Parse("C5F3F5FA-D740-401C-A084-4473224D7CD0"))
			{
				if ((DataSource as User).MicrosoftTextAccount != null)
				{
					trimEdit6.Text = (DataSource as User).MicrosoftTextAccount.AccountId;
					trimEdit4.Text = "";
					trimEdit5.Text = "";
				}
				textUserInfoLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				textTenantIdLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				customSimpleButton4.Text = "Connect to Microsoft Account";
			}
			else
			{
				// Any other host, including none selected, shows the text login fields and offers
				// plain verification.
				textUserInfoLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				textTenantIdLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				customSimpleButton4.Text = "Verify Text Settings";
			}
		}


    }
}
