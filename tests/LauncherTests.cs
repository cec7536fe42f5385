/*
 * Tests that drive the launcher's LaunchForm and check what it shows, writes and starts. Each test
 * opens a form with Open, then works its buttons or calls its private members by name, such as
 * InitializeLogin and Update. It checks the message box text, layout visibility, config settings,
 * registry keys and files. The tests share TestServer.Data, the OnSupport and BypassUpdate config
 * settings and files in the binary folder. Dispose puts the server version and OnSupport back and
 * removes the temporary folder and the update files, so each test starts from the same state.
 * Publish fills a local update folder with a zip package and a manifest carrying its SHA-256,
 * which the Update tests then find and apply.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Launcher;
using SystemShared;
using Xunit;

/// <summary>
/// xUnit runs the tests of one collection one after another, which these tests need because they
/// change the same server data, config settings and binary-folder files.
/// </summary>
[Collection("server")]
public class LauncherTests : IDisposable
{
    private readonly string _folder = Ui.TempFolder();
    private string License => Path.Combine(_folder, "license.xlf");

    public LauncherTests() { Ui.EnsureEntryAssembly(); }

    public void Dispose()
    {
        // The open forms are copied to a list first, because disposing a form changes
        // Application.OpenForms while it is being walked.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        Directory.Delete(_folder, true);
        // These are the files an applied or failed update leaves beside the binaries;
        // update-note.txt comes out of the package that Publish builds.
        foreach (string file in new[] { "AppLifeLastUpdate.txt", "AppLifeUpdate.log", "update-note.txt" }) File.Delete(Path.Combine(Ui.Bin, file));
        if (Directory.Exists(Updates)) Directory.Delete(Updates, true);
        SystemMethods.WriteConfigAppSetting("OnSupport", "false");
        // Tests raise the server version to offer updates, and the login check passes only when
        // the server matches the launcher's 1.0.0.
        TestServer.Data.Version = "1.0.0";
    }

    private static string Updates => Path.Combine(Ui.Bin, "updates-test");

    /// <summary>Puts an update in the local update folder: a package holding update-note.txt, and its manifest.</summary>
    private static void Publish(string version, string customData = "")
    {
        Directory.CreateDirectory(Updates);
        string package = Path.Combine(Updates, version + ".zip");
        // ZipArchiveMode.Create will not overwrite an existing file, so a package left by an
        // earlier Publish of the same version is removed first.
        File.Delete(package);
        using (var zip = System.IO.Compression.ZipFile.Open(package, System.IO.Compression.ZipArchiveMode.Create))
        using (var note = new StreamWriter(zip.CreateEntry("update-note.txt").Open()))
            note.Write("updated to " + version);
        string hash;
        using (var sha = System.Security.Cryptography.SHA256.Create())
            hash = string.Concat(sha.ComputeHash(File.ReadAllBytes(package)).Select(b => b.ToString("x2")));
        // The manifest is rewritten on each call, so it lists only the latest published version:
        // Publish("1.0.2") after Publish("1.0.1") offers only 1.0.2.
        File.WriteAllText(Path.Combine(Updates, "manifest.xml"),
            $"<Update Version='{version}' CustomData='{customData}' Package='{version}.zip' Sha256='{hash}'><Summary>Fixes</Summary></Update>");
    }

    private static string Last(LaunchForm form, int lines)
    {
        // Carriage returns are stripped so that the assertions can compare against text joined
        // with "\n" alone.
        string[] all = Messages(form).Replace("\r", "").Split('\n');
        return string.Join("\n", all.Skip(all.Length - lines));
    }

    /// <summary>
    /// The IMS path the form holds before Open puts in the test folder's path; the login test
    /// checks that it points beside the running executable.
    /// </summary>
    private string _builtImsPath;

    /// <summary>A LaunchForm whose files beside the exe are in this test's folder; shown, it runs its licence check.</summary>
    private LaunchForm Open(string licenseKey = null)
    {
        // Without a key no licence file is written, which is the case NoLicenseFile_ShowsActivate
        // relies on.
        if (licenseKey != null) File.WriteAllText(License, licenseKey);
        var form = new LaunchForm();
        _builtImsPath = Ui.Get<string>(form, "_imsExePath");
        Ui.Set(form, "_licenseFilePath", License);
        Ui.Set(form, "_imsExePath", Path.Combine(_folder, "IMS.exe"));
        Ui.Set(form, "_failFilePath", Path.Combine(_folder, "updatefailed.updx"));
        form.Show();
        Ui.Pump();
        return form;
    }

    private static string Messages(LaunchForm f) => Ui.Get<RichTextBox>(f, "updateRichEditControl").Text;
    private static LayoutVisibility Shown(LaunchForm f, string item) => Ui.Get<BaseLayoutItem>(f, item).Visibility;

    [Fact]
    public void Start_OpensTitledCentredWindowWithLogoAndMessages()
    {
        string title = null; Rectangle bounds = default; bool logo = false, messages = false;
        Ui.RunProgram("Launcher.exe", f =>
        {
            title = f.Text; bounds = f.Bounds;
            logo = Ui.Get<PictureBox>(f, "pictureEdit1").Visible;
            messages = Ui.Get<RichTextBox>(f, "updateRichEditControl").Visible;
        });
        // The version in the title has four parts, while the server data reports three (1.0.0).
        Assert.Matches(@"^IMS Launcher v\.1\.0\.0\.0$", title);
        Rectangle screen = Screen.PrimaryScreen.WorkingArea;
        // Centring uses integer division: for a working area starting at 0 and 1920 wide and a
        // form 600 wide, the left edge is (1920 - 600) / 2 = 660.
        Assert.Equal(screen.Left + (screen.Width - bounds.Width) / 2, bounds.Left);
        Assert.Equal(screen.Top + (screen.Height - bounds.Height) / 2, bounds.Top);
        Assert.True(logo && messages);
    }

    [Fact]
    public void NoLicenseFile_ShowsActivate()
    {
        LaunchForm form = Open();
        Assert.StartsWith("License file not found:", Messages(form));
        Assert.Equal(LayoutVisibility.Always, Shown(form, "activateControlItem"));
        Assert.Equal(LayoutVisibility.Never, Shown(form, "loginControlGroup"));
    }

    [Fact]
    public void Activate_CopiesChosenFileBesideExeAndChecksAgain()
    {
        LaunchForm form = Open();
        string chosen = Path.Combine(Ui.TempFolder(), "agency.xlf");
        File.WriteAllText(chosen, "AGENCY-KEY");
        Ui.Dialogs(() => Ui.Get<Button>(form, "activateSimpleButton").PerformClick(), dialog => Ui.ChooseFile(dialog, chosen));
        Assert.Equal("AGENCY-KEY", File.ReadAllText(License));
        Assert.EndsWith("Unable to obtain agency information.\nIncorrect license file.\nPlease contact Telnenia support (800-555-0100) for further assistance.", Messages(form).Replace("\r", ""));
        // Each later activation adds exactly one more "Incorrect license file." line, so the count
        // goes from 2 to 3, showing that the check runs again after the copy.
        Assert.Equal(2, Messages(form).Split('\n').Count(l => l.Trim() == "Incorrect license file."));

        File.WriteAllText(chosen, "OTHER-KEY");
        Ui.Dialogs(() => Ui.Get<Button>(form, "activateSimpleButton").PerformClick(), dialog => Ui.ChooseFile(dialog, chosen));
        Assert.Equal("OTHER-KEY", File.ReadAllText(License));
        Assert.Equal(3, Messages(form).Split('\n').Count(l => l.Trim() == "Incorrect license file."));
    }

    [Fact]
    public void LicensePresent_EntryPointRefuses_NoLogin()
    {
        LaunchForm form = Open("SOME-KEY");
        Assert.Contains("Connecting to entry point service.", Messages(form));
        Assert.Contains("Unable to obtain agency information.\nIncorrect license file.", Messages(form).Replace("\r", ""));
        Assert.Equal(LayoutVisibility.Never, Shown(form, "loginControlGroup"));
        Assert.False(Ui.Get<TrimEdit>(form, "usernameTrimEdit").Visible);
        // A refused licence must leave OnSupport at "false", the value Dispose restores.
        Assert.Equal("false", SystemMethods.ReadConfigAppSetting("OnSupport", null));
    }

    [Fact]
    public void BypassUpdate_SavedOnCloseAndShownAtNextStart()
    {
        LaunchForm form = Open();
        Ui.Get<CustomCheckEdit>(form, "bypassUpdateCustomCheckEdit").Checked = true;
        form.Close();
        // The saved value is the bool's string form, so it is capitalised "True".
        Assert.Equal("True", SystemMethods.ReadConfigAppSetting("BypassUpdate", null));
        form = Open();
        Assert.True(Ui.Get<CustomCheckEdit>(form, "bypassUpdateCustomCheckEdit").Checked);
        Ui.Get<CustomCheckEdit>(form, "bypassUpdateCustomCheckEdit").Checked = false;
        form.Close();
        Assert.False(Ui.Get<CustomCheckEdit>(Open(), "bypassUpdateCustomCheckEdit").Checked);
    }

    private static TrimEdit Box(LaunchForm f, string name) => Ui.Get<TrimEdit>(f, name);

    /// <summary>Logs in with the form's button, answering what opens; the texts of the windows seen.</summary>
    private static string[] LogIn(LaunchForm form, string user, string password, Func<Form, string> answer = null)
    {
        // InitializeLogin runs the version check before each attempt, which makes the login group
        // visible, as VersionCheck_ShowsLoginOnlyWhenServerMatchesLauncher shows.
        Ui.Call(form, "InitializeLogin", true);
        Box(form, "usernameTrimEdit").Text = user;
        Box(form, "passwordTrimEdit").Text = password;
        return Ui.Dialogs(() => Ui.Get<Button>(form, "loginButton").PerformClick(), answer).ToArray();
    }

    /// <summary>A stand-in IMS.exe in the test's folder that writes the arguments it was started with.</summary>
    private string FakeIms()
    {
        string exe = Path.Combine(_folder, "IMS.exe");
        File.WriteAllText(exe, "#!/bin/sh\necho \"$@\" > \"$(dirname \"$0\")/args.txt\"\n");
        // Waiting for chmod to exit makes sure the script is executable before the login starts
        // it.
        System.Diagnostics.Process.Start("chmod", "+x " + exe).WaitForExit();
        return Path.Combine(_folder, "args.txt");
    }

    private static string WaitForFile(string path)
    {
        // At most 100 tries are made; if the file never appears, File.ReadAllText throws
        // FileNotFoundException and the test fails.
        for (int i = 0; i < 100 && !File.Exists(path); i++) Ui.Pump(50);
        // One more pump after the file appears gives the script time to finish writing before the
        // file is read.
        Ui.Pump(100);
        return File.ReadAllText(path).Trim();
    }

    [Fact]
    public void LogIn_ChecksFieldsAndPassword_ThenStartsImsFromKnownPlace()
    {
        LaunchForm form = Open();
        string args = FakeIms();
        TestServer.Data.Authentications.Clear();
        // A record for the form's own IP with Authenticate left false counts as a place already
        // proved, so the correct login goes through without asking for a code.
        TestServer.Data.Authentications.Add(new Entities.Admin.UserAuthentication { UID = Guid.NewGuid(), UserUID = TestServer.UserUID, IP = (string)Ui.Call(form, "GetIP") });

        // The attempts run in order: a blank login, an empty password and a wrong password each
        // raise exactly one window, and the correct login raises none.
        Assert.Equal(new[] { "Please enter a valid login." }, LogIn(form, " ", "secret"));
        Assert.Equal(new[] { "Please enter a valid password." }, LogIn(form, "jsmith", ""));
        Assert.Equal(new[] { "Your username and password did not verify. Please try again." }, LogIn(form, "jsmith", "wrong"));
        Assert.Empty(LogIn(form, "jsmith", "secret"));
        // The exact argument string the launcher passed to IMS.exe, starting with the user's UID.
        Assert.Equal(TestServer.UserUID + " 1 False 50 False", WaitForFile(args));
        // After IMS is started the launcher form is disposed.
        Assert.True(form.IsDisposed);
        Assert.Equal(Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar + "IMS.exe", _builtImsPath);
    }

    [Fact]
    public void LogIn_FromNewPlace_AsksForCode_CancelFails_RightCodeGoesOn()
    {
        LaunchForm form = Open();
        string args = FakeIms();
        TestServer.Data.Authentications.Clear();
        // With no answer given, the code window is the only window seen and the login fails.
        Assert.Single(LogIn(form, "jsmith", "secret"));
        Assert.EndsWith("Failed to authenticate. Please try again.", Messages(form));

        string[] seen = LogIn(form, "jsmith", "secret", dialog =>
        {
            if (!(dialog is AuthenticationForm)) return null;
            // Server codes are drawn from 100000 to 999999, so "000000" can never match and must
            // be refused.
            Ui.Find<TrimEdit>(dialog).Single().Text = "000000";
            Ui.Dialogs(() => Ui.Find<Button>(dialog).First(b => b.Text == "OK").PerformClick());
            Assert.False(dialog.DialogResult == DialogResult.OK);
            // The last authentication record is the one this login attempt added, so its code is
            // the right one.
            Ui.Find<TrimEdit>(dialog).Single().Text = TestServer.Data.Authentications.Last().Code;
            return "OK";
        });
        // The error window raised by the wrong code is handled by the inner Dialogs call, so only
        // the code window is counted here.
        Assert.Single(seen);
        // A right code clears Authenticate on the record, so the next login from this IP needs no
        // code.
        Assert.False(TestServer.Data.Authentications.Last().Authenticate);
        Assert.StartsWith(TestServer.UserUID.ToString(), WaitForFile(args));
    }

    [Fact]
    public void EnterInPasswordBox_LogsIn()
    {
        LaunchForm form = Open();
        Box(form, "usernameTrimEdit").Text = "jsmith";
        Box(form, "passwordTrimEdit").Text = "wrong";
        // '\r' is the character the Enter key gives; pressed in the password box, it acts like the
        // login button.
        var seen = Ui.Dialogs(() => Ui.Call(Box(form, "passwordTrimEdit"), "OnKeyPress", new KeyPressEventArgs('\r')));
        Assert.Equal(new[] { "Your username and password did not verify. Please try again." }, seen);
    }

    [Fact]
    public void VersionCheck_ShowsLoginOnlyWhenServerMatchesLauncher()
    {
        LaunchForm form = Open();
        Ui.Call(form, "InitializeLogin", true);
        Assert.EndsWith("This Launcher version is compatible with the server.\nYou may enter your username and password to log in.", Messages(form).Replace("\r", ""));
        Assert.Equal(LayoutVisibility.Always, Shown(form, "loginControlGroup"));

        form = Open();
        TestServer.Data.Version = "1.1.0";
        // The finally block restores 1.0.0 even if the call throws, so the following assertions
        // and later tests see the matching version.
        try { Ui.Call(form, "InitializeLogin", true); } finally { TestServer.Data.Version = "1.0.0"; }
        Assert.EndsWith("I'm sorry, but the IMS server needs to be updated before you can log in to IMS.\nPlease contact Telnenia support (800-555-0100) for further assistance.", Messages(form).Replace("\r", ""));
        Assert.Equal(LayoutVisibility.Never, Shown(form, "loginControlGroup"));
    }

    [Fact]
    public void Repair_RegistersLibrariesAndAddsSendToEntries()
    {
        LaunchForm form = Open();
        Ui.Call(Ui.Get<Button>(form, "repairCustomSimpleButton"), "OnClick", EventArgs.Empty);
        using (var dlls = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\IMS\RegisteredDLLs"))
            Assert.Equal(Path.Combine(Ui.Bin, "Shared.dll"), dlls.GetValue("Shared.dll"));
        foreach (string extension in new[] { ".jpg", ".pdf", ".tiff" })
            using (var menu = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Classes\SystemFileAssociations\" + extension + @"\shell\XanDirect"))
            {
                // The empty value name reads the key's default value, which is the menu caption.
                Assert.Equal("Send to IMS", menu.GetValue(""));
                // %1 is the shell's placeholder for the chosen file's path.
                Assert.EndsWith("XanDirect.exe \"%1\"", (string)menu.OpenSubKey("command").GetValue(""));
            }
    }

    [Fact]
    public void Update_OnlyOnSupport_FindsDownloadsValidatesAndApplies()
    {
        LaunchForm form = Open();
        Publish("1.0.1");
        TestServer.Data.Version = "1.0.1";
        Ui.Call(form, "Update", true);
        // OnSupport is "false" after Dispose, so no update is looked for even though 1.0.1 is
        // published and matches the server.
        Assert.Equal("Not on support.\nFuture Updates Disabled.", Last(form, 2));

        SystemMethods.WriteConfigAppSetting("OnSupport", "True");
        Ui.Call(form, "Update", true);
        Assert.Equal("Checking for updates.\nUpdate to version 1.0.1 found.\nThis update version is compatible with the server.\nDownloading update...\nDownload complete.\nValidation complete.\nBeginning update....", Last(form, 7));
        // A completed download leaves the progress bar at 100.
        Assert.Equal(100, Ui.Get<ProgressBar>(form, "progressBarControl1").Value);
        // The note's text proves that the package was extracted into the binary folder.
        Assert.Equal("updated to 1.0.1", File.ReadAllText(Path.Combine(Ui.Bin, "update-note.txt")));
    }

    [Fact]
    public void Update_TestReleaseOnlyForTesters_NewerThanServerHeldBack()
    {
        LaunchForm form = Open();
        SystemMethods.WriteConfigAppSetting("OnSupport", "True");
        TestServer.Data.Version = "1.0.1";
        Publish("1.0.1", "Test release");
        Ui.Call(form, "Update", true);
        // A package marked "Test release" is not offered to users who are not testers.
        Assert.Equal("Checking for updates.\nThere are no new updates at this time.", Last(form, 2));
        Ui.Set(form, "_tester", true);
        Ui.Call(form, "Update", true);
        Assert.EndsWith("Beginning update....", Messages(form));

        Publish("1.0.2");
        Ui.Call(form, "Update", true);
        // 1.0.2 is newer than the server's 1.0.1, so it is held back and the installed note still
        // shows 1.0.1.
        Assert.Equal("Update to version 1.0.2 found.\nIMS Server has a pending update scheduled for this evening. Once complete IMS will update when you next log in.", Last(form, 2));
        Assert.Equal("updated to 1.0.1", File.ReadAllText(Path.Combine(Ui.Bin, "update-note.txt")));
    }

    [Fact]
    public void FailedLastUpdate_ShowsLogAndRetry_RetryRunsUpdateAgain()
    {
        LaunchForm form = Open();
        SystemMethods.WriteConfigAppSetting("OnSupport", "True");
        // The file's first line is the result of the last update and its second line is the path
        // to its log, which the launcher repeats in its messages.
        File.WriteAllLines(Path.Combine(Ui.Bin, "AppLifeLastUpdate.txt"), new[] { "Failed", "/var/log/update.log" });
        var seen = Ui.Dialogs(() => Ui.Call(form, "Update", true));
        Assert.Equal(new[] { "Update Failed. See details on launcher for more information." }, seen);
        Assert.Equal("Update Failed Prior to Launch\nSee update log at /var/log/update.log\nPlease contact Telnenia support (800-555-0100) for further assistance.", Last(form, 3));
        Assert.Equal(LayoutVisibility.Always, Shown(form, "updateLayoutControlItem"));

        Publish("1.0.1");
        TestServer.Data.Version = "1.0.1";
        // The retry button runs the update again, which now finds and applies 1.0.1.
        Ui.Get<Button>(form, "updateCustomSimpleButton").PerformClick();
        Assert.Contains("Beginning update....", Messages(form));
        Assert.Equal("updated to 1.0.1", File.ReadAllText(Path.Combine(Ui.Bin, "update-note.txt")));
    }
}
