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

[Collection("server")]
public class LauncherTests : IDisposable
{
    private readonly string _folder = Ui.TempFolder();
    private string License => Path.Combine(_folder, "license.xlf");

    public LauncherTests() { Ui.EnsureEntryAssembly(); }

    public void Dispose()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        Directory.Delete(_folder, true);
    }

    /// <summary>A LaunchForm whose files beside the exe are in this test's folder; shown, it runs its licence check.</summary>
    private LaunchForm Open(string licenseKey = null)
    {
        if (licenseKey != null) File.WriteAllText(License, licenseKey);
        var form = new LaunchForm();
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
        Assert.Matches(@"^IMS Launcher v\.1\.0\.0\.0$", title);
        Rectangle screen = Screen.PrimaryScreen.WorkingArea;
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
        Ui.Dialogs(() => Ui.Get<Button>(form, "activateSimpleButton").PerformClick(), dialog =>
        {
            Ui.Find<ComboBox>(dialog).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = chosen;
            return "Open";
        });
        Assert.Equal("AGENCY-KEY", File.ReadAllText(License));
        Assert.EndsWith("Unable to obtain agency information.\nIncorrect license file.\nPlease contact Telnenia support (800-555-0100) for further assistance.", Messages(form).Replace("\r", ""));
        Assert.Equal(2, Messages(form).Split('\n').Count(l => l.Trim() == "Incorrect license file."));
    }

    [Fact]
    public void LicensePresent_EntryPointRefuses_NoLogin()
    {
        LaunchForm form = Open("SOME-KEY");
        Assert.Contains("Connecting to entry point service.", Messages(form));
        Assert.Contains("Unable to obtain agency information.\nIncorrect license file.", Messages(form).Replace("\r", ""));
        Assert.Equal(LayoutVisibility.Never, Shown(form, "loginControlGroup"));
        Assert.False(Ui.Get<TrimEdit>(form, "usernameTrimEdit").Visible);
        Assert.Equal("false", SystemMethods.ReadConfigAppSetting("OnSupport", null));
    }

    [Fact]
    public void BypassUpdate_SavedOnCloseAndShownAtNextStart()
    {
        LaunchForm form = Open();
        Ui.Get<CustomCheckEdit>(form, "bypassUpdateCustomCheckEdit").Checked = true;
        form.Close();
        Assert.Equal("True", SystemMethods.ReadConfigAppSetting("BypassUpdate", null));
        form = Open();
        Assert.True(Ui.Get<CustomCheckEdit>(form, "bypassUpdateCustomCheckEdit").Checked);
        Ui.Get<CustomCheckEdit>(form, "bypassUpdateCustomCheckEdit").Checked = false;
        form.Close();
        Assert.False(Ui.Get<CustomCheckEdit>(Open(), "bypassUpdateCustomCheckEdit").Checked);
    }
}
