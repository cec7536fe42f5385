/*
 * Tests UserEditControl bound to a freshly fetched User. Tests set private editors by reflection,
 * click controls through Ui.Dialogs while answering any windows, and check the bound User,
 * TestServer.Data, layout visibility and dialog texts. The SmtpServer class fixture starts one
 * aiosmtpd process for the whole class and collects its output, so send tests can see what
 * arrived. The constructor clears saved integration accounts so that Saved finds exactly one
 * account per code, and the "server" collection keeps TestServer.Data live throughout.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AdminLib.Users.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Entities;
using Proxies;
using Xunit;

/// <summary>The machine's SMTP server (python3-aiosmtpd) on 127.0.0.1:2526, printing what it receives.</summary>
public class SmtpServer : IDisposable
{
    private readonly Process _process;
    private readonly StringBuilder _received = new StringBuilder();

    public SmtpServer()
    {
        // -u unbuffers Python's output so lines reach OutputDataReceived promptly; -n skips
        // aiosmtpd's setuid, and -l sets the listen address to the one LocalMail uses.
        _process = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:2526") { UseShellExecute = false, RedirectStandardOutput = true });
        // The handler runs on another thread, so the buffer is locked here and in Received; at end
        // of stream e.Data is null, which appends a blank line.
        _process.OutputDataReceived += (s, e) => { lock (_received) _received.AppendLine(e.Data); };
        _process.BeginOutputReadLine();
        // A fixed 1.5 s wait gives the listener time to start; nothing checks that it is ready.
        System.Threading.Thread.Sleep(1500);
    }

    public string Received { get { lock (_received) return _received.ToString(); } }

    public void Dispose() => _process.Kill();
}

[Collection("server")]
public class UserEditTests : IDisposable, IClassFixture<SmtpServer>
{
    private readonly Form _window = new Form();
    private readonly SmtpServer _smtp;
    private readonly User _user;
    private readonly UserEditControl _control = new UserEditControl { Dock = DockStyle.Fill };

    public UserEditTests(SmtpServer smtp)
    {
        _smtp = smtp;
        // Without this, accounts saved by earlier tests would make Saved's Single throw.
        TestServer.Data.IntegrationAccounts.Clear();
        _user = ProxyManager.ThinDataServiceProxy.GetUser(TestServer.UserUID);
        _window.Controls.Add(_control);
        _window.Show();
        // Binds after the window is shown, then pumps so the editors show the user's values.
        _control.DataSource = _user;
        Ui.Pump(100);
    }

    public void Dispose() => _window.Dispose();

    private T Get<T>(string name) => Ui.Get<T>(_control, name);
    private string Text(string name) => Get<Control>(name).Text;
    private LayoutVisibility Shown(string item) => Get<BaseLayoutItem>(item).Visibility;
    /// <summary>Picks the host on its tab (Email or Text), as a user does.</summary>
    private void Pick(string lookUp, Guid? host)
    {
        // Selects the tab holding the look-up: names starting with "email" select
        // layoutControlGroup5, and any other name selects layoutControlGroup9.
        Get<TabbedControlGroup>("tabbedControlGroup1").SelectedTabPage = Get<LayoutControlGroup>(lookUp.StartsWith("email") ? "layoutControlGroup5" : "layoutControlGroup9");
        Get<DevExpress.XtraEditors.LookUpEdit>(lookUp).EditValue = host;
    }

    /// <summary>Clicks the control's button (or picture) and answers each window that opens; the windows' texts.</summary>
    private string[] Click(string name, Func<Form, string> answer = null) =>
        Ui.Dialogs(() => Ui.Call(Get<Control>(name), "OnClick", EventArgs.Empty), answer).ToArray();

    /// <summary>
    /// Returns null for any other window, which Dialogs then closes, such as the success message
    /// after signing in; for a sign-in window it types the account and names the button to click.
    /// </summary>
    private static string SignInAs(Form form, string account)
    {
        if (!form.Text.StartsWith("Sign in")) return null;
        Ui.Find<TextBox>(form).Single().Text = account;
        return "Sign in";
    }

    /// <summary>
    /// Single throws when no account, or more than one, was saved for the user and code.
    /// </summary>
    private IntegrationAccount Saved(string code) => TestServer.Data.IntegrationAccounts.Single(a => a.UserUID == _user.UID && a.IntegrationCode == code);

    [Fact]
    public void EmailHost_GoogleMicrosoftOrOther_SetFieldsAndButton()
    {
        Pick("emailHostLookUpEdit", TestServer.Google);
        // With the Google host, user info and tenant fields are hidden and the button offers to
        // connect.
        Assert.Equal((LayoutVisibility.Never, LayoutVisibility.Never, "Connect to Google Account"), (Shown("emailUserInfoLayoutControlGroup"), Shown("emailTenantIdLayoutControlItem"), Text("customSimpleButton3")));
        Assert.Equal(TestServer.Google, _user.EmailHostUID);
        Pick("emailHostLookUpEdit", TestServer.Microsoft);
        Assert.Equal((LayoutVisibility.Never, LayoutVisibility.Always, "Connect to Microsoft Account"), (Shown("emailUserInfoLayoutControlGroup"), Shown("emailTenantIdLayoutControlItem"), Text("customSimpleButton3")));
        // Outlook index 1 sets UseOutlookProfile, and the Microsoft host then shows user info and
        // a verify button instead of the tenant field.
        Get<ComboBox>("outlookComboBoxEdit").SelectedIndex = 1;
        Assert.True(_user.UseOutlookProfile);
        Assert.Equal((LayoutVisibility.Always, LayoutVisibility.Never, "Verify Email Settings"), (Shown("emailUserInfoLayoutControlGroup"), Shown("emailTenantIdLayoutControlItem"), Text("customSimpleButton3")));
        // Index 0 is restored so LocalMail is checked without the Outlook profile.
        Get<ComboBox>("outlookComboBoxEdit").SelectedIndex = 0;
        Pick("emailHostLookUpEdit", TestServer.LocalMail);
        Assert.Equal((LayoutVisibility.Always, LayoutVisibility.Never, "Verify Email Settings"), (Shown("emailUserInfoLayoutControlGroup"), Shown("emailTenantIdLayoutControlItem"), Text("customSimpleButton3")));
    }

    [Fact]
    public void TextHost_GoogleMicrosoftOrOther_SetFieldsAndShowTheTextAccount()
    {
        _user.GmailTextAccount = new IntegrationAccount { AccountId = "texts@gmail.test" };
        Pick("emailHostLookUpEdit", TestServer.LocalMail);
        Get<Control>("trimEdit2").Text = "mailer";
        Pick("textHostLookUpEdit", TestServer.LocalMail);
        Get<Control>("trimEdit4").Text = "texter";
        Pick("textHostLookUpEdit", TestServer.Google);
        // Switching the text host to Google shows GmailTextAccount's address and clears trimEdit4
        // and trimEdit1, while the email login "mailer" stays.
        Assert.Equal(("texts@gmail.test", "", "", "mailer"), (Text("trimEdit6"), Text("trimEdit4"), Text("trimEdit1"), Text("trimEdit2")));
        Assert.Equal((LayoutVisibility.Never, LayoutVisibility.Never, "Connect to Google Account"), (Shown("textUserInfoLayoutControlGroup"), Shown("textTenantIdLayoutControlItem"), Text("customSimpleButton4")));
        Pick("textHostLookUpEdit", TestServer.Microsoft);
        Assert.Equal((LayoutVisibility.Never, LayoutVisibility.Always, "Connect to Microsoft Account"), (Shown("textUserInfoLayoutControlGroup"), Shown("textTenantIdLayoutControlItem"), Text("customSimpleButton4")));
        Pick("textHostLookUpEdit", TestServer.LocalMail);
        Assert.Equal((LayoutVisibility.Always, LayoutVisibility.Never, "Verify Text Settings"), (Shown("textUserInfoLayoutControlGroup"), Shown("textTenantIdLayoutControlItem"), Text("customSimpleButton4")));
    }

    [Fact]
    public void ConnectEmail_GoogleOrMicrosoft_SavesTheAccount_MicrosoftNeedsTenant()
    {
        Pick("emailHostLookUpEdit", TestServer.Google);
        Assert.Equal(new[] { "Sign in to Google", "OAuth Registration Successful" }, Click("customSimpleButton3", f => SignInAs(f, "jane@gmail.test")));
        Assert.Equal("jane@gmail.test", Saved("GMAIL_IMS_EMAIL").AccountId);
        Assert.Equal("jane@gmail.test", Text("trimEdit1"));

        Pick("emailHostLookUpEdit", TestServer.Microsoft);
        // With no tenant, only a message appears and no sign-in window opens.
        Assert.Equal(new[] { "You must enter a Tenant ID in order to Authenticate with Microsoft." }, Click("customSimpleButton3"));
        Get<Control>("emailTenantIdTrimEdit").Text = "tenant-1";
        Assert.Equal(new[] { "Sign in to Microsoft" }, Click("customSimpleButton3", f => SignInAs(f, "jane@contoso.test")));
        // The tenant ID is saved in ApiKey, and the signed-in account also becomes the user's
        // ReturnEmail.
        Assert.Equal(("jane@contoso.test", "tenant-1"), (Saved("MSFT_IMS_EMAIL").AccountId, Saved("MSFT_IMS_EMAIL").ApiKey));
        Assert.Equal("jane@contoso.test", _user.ReturnEmail);
    }

    [Fact]
    public void ConnectText_GoogleSignsInThenRefreshes_MicrosoftSaves()
    {
        Pick("textHostLookUpEdit", TestServer.Google);
        Assert.Equal(new[] { "Sign in to Google", "OAuth Registration Successful" }, Click("customSimpleButton4", f => SignInAs(f, "texts@gmail.test")));
        string token = Saved("GMAIL_IMS_TEXT").AccessToken;
        // A second click on an existing Google text account opens no sign-in window and stores a
        // new access token.
        Assert.Equal(new[] { "OAuth Registration Successful" }, Click("customSimpleButton4"));
        Assert.NotEqual(token, Saved("GMAIL_IMS_TEXT").AccessToken);
        Assert.Equal("texts@gmail.test", Text("trimEdit6"));

        Pick("textHostLookUpEdit", TestServer.Microsoft);
        Get<Control>("textTenantIdTrimEdit").Text = "tenant-2";
        Click("customSimpleButton4", f => SignInAs(f, "texts@contoso.test"));
        Assert.Equal("texts@contoso.test", Saved("MSFT_IMS_TEXT").AccountId);
        // For Microsoft, the signed-in account becomes the user's TextReturnEmail.
        Assert.Equal("texts@contoso.test", _user.TextReturnEmail);
    }

    [Fact]
    public void VerifySettings_SendThroughTheChosenHost_ReportUnreachableOrMissingHost()
    {
        _user.ReturnEmail = "mail@agency.test";
        _user.TextReturnEmail = "texts@agency.test";
        // With no host chosen, verifying reports the missing host instead of sending.
        Assert.Equal(new[] { "Please choose an email host." }, Click("customSimpleButton3"));
        Pick("emailHostLookUpEdit", TestServer.LocalMail);
        Pick("textHostLookUpEdit", TestServer.LocalMail);
        Assert.Equal(new[] { "The test message was sent through Local mail." }, Click("customSimpleButton3"));
        Assert.Equal(new[] { "The test message was sent through Local mail." }, Click("customSimpleButton4"));
        // Delivery is asynchronous, so this polls for up to 50 × 100 ms until the text message
        // reaches the SMTP process.
        for (int i = 0; i < 50 && !_smtp.Received.Contains("texts@agency.test"); i++) Ui.Pump(100);
        // Each verify message is sent from the return address of its own channel.
        Assert.Contains("From: mail@agency.test", _smtp.Received);
        Assert.Contains("From: texts@agency.test", _smtp.Received);
        Pick("emailHostLookUpEdit", TestServer.DeadMail);
        // For the unreachable host the message starts with this prefix and goes on with the error.
        Assert.StartsWith("Unable to send through Dead mail:", Click("customSimpleButton3").Single());
    }

    [Fact]
    public void PasswordLoginAndAuthentication_PromptSetsOrKeeps_SpacesStripped_ResetDeletes()
    {
        // Fills every text box of the password prompt with the same value and confirms.
        Click("customSimpleButton5", f => { Ui.Find<TextBox>(f).ToList().ForEach(t => t.Text = "new-pass"); return "OK"; });
        Assert.Equal(("new-pass", "new-pass"), (_user.Password, Text("PasswordTrimEdit")));
        // Cancel keeps the earlier password even though new text was typed.
        Click("customSimpleButton5", f => { Ui.Find<TextBox>(f).ToList().ForEach(t => t.Text = "other"); return "Cancel"; });
        Assert.Equal("new-pass", _user.Password);

        Get<Control>("LoginTrimEdit").Text = " j smith ";
        // All spaces are stripped, inner ones too, before the login reaches the user.
        Assert.Equal("jsmith", _user.Login);

        TestServer.Data.Authentications.Add(new Entities.Admin.UserAuthentication { UID = Guid.NewGuid(), UserUID = _user.UID, IP = "10.0.0.9" });
        // Answers "Yes" to each window; a window without that button is closed, so the
        // confirmation is followed by the result message.
        Assert.Equal(new[] { "You are about to reset user authentication for this user. Do you wish to proceed?", "This user has been reset" }, Click("resetAuthenticationCustomSimpleButton", f => "Yes"));
        Assert.DoesNotContain(TestServer.Data.Authentications, a => a.UserUID == _user.UID);
    }

    [Fact]
    public void EulaPicturesAndEnabledStates()
    {
        Get<DevExpress.XtraEditors.LookUpEdit>("xanaRateCustomLookUpEdit").EditValue = "AUTO";
        Click("eulaCustomSimpleButton");
        // The agreement form is still open after Click returns, so it is found in OpenForms and
        // disposed here.
        Form eula = Application.OpenForms.Cast<Form>().Single(f => f is Raters.Forms.XanaRateForm);
        Assert.Equal("Keep quotes confidential.", Ui.Find<TextBox>(eula).Single().Text);
        eula.Dispose();

        string image = Path.Combine(Ui.TempFolder(), "me.png");
        new System.Drawing.Bitmap(4, 4).Save(image);
        Click("userPictureEdit", f => Ui.ChooseFile(f, image));
        // The chosen file's bytes are stored in the user unchanged.
        Assert.Equal(File.ReadAllBytes(image), _user.Picture);
        Assert.NotNull(Get<PictureBox>("userPictureEdit").Image);
        // customSimpleButton1 clears the picture.
        Click("customSimpleButton1");
        Assert.Null(_user.Picture);

        _control.SetEnabledStateForPassword(false);
        Assert.False(Get<Control>("customSimpleButton5").Enabled || Get<Control>("resetAuthenticationCustomSimpleButton").Enabled);
        Assert.True(Get<TextBox>("PasswordTrimEdit").ReadOnly);
        Get<TabbedControlGroup>("tabbedControlGroup1").SelectedTabPage = Get<LayoutControlGroup>("layoutControlGroup5");
        _control.SetEnabledStateForTabs(false);
        // Disabling the tabs moves the selection off the email tab to layoutControlGroup2.
        Assert.Same(Get<LayoutControlGroup>("layoutControlGroup2"), Get<TabbedControlGroup>("tabbedControlGroup1").SelectedTabPage);
        Assert.False(Get<Control>("agencyRightsGridControl1").Enabled || Get<Control>("trimEdit1").Enabled || Get<Control>("trimEdit6").Enabled);
        _control.SetEnabledStateForTabs(true);
        // Enabling the tabs again makes both the email field and the login editable.
        Assert.True(Get<Control>("trimEdit1").Enabled && Get<Control>("LoginTrimEdit").Enabled);
    }
}
