using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

/// <summary>Drives the programs' windows in-process: pumps messages, reaches private members, answers dialogs.</summary>
public static class Ui
{
    private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
    public static string Bin => AppDomain.CurrentDomain.BaseDirectory;

    public static void Pump(int ms = 300)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
    }

    public static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);
    public static void Set(object o, string name, object value) => o.GetType().GetField(name, All).SetValue(o, value);
    public static object Call(object o, string name, params object[] args)
    {
        try { return o.GetType().GetMethod(name, All, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    /// <summary>Runs an exe's Main in this domain (it becomes the entry assembly); inspect sees its main window, which is then closed.</summary>
    public static void RunProgram(string exe, Action<Form> inspect, params string[] args)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 500 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => Path.GetFileName(f.GetType().Assembly.Location) == exe).ToList())
            {
                timer.Stop();
                inspect(f);
                f.Close();
            }
        };
        timer.Start();
        AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(Bin, exe), args);
        timer.Dispose();
    }

    public static void EnsureEntryAssembly()
    {
        if (Assembly.GetEntryAssembly() == null) RunProgram("Launcher.exe", f => { });
    }

    public static string DialogText(Form f) => f.GetType().GetField("msgbox_text", All)?.GetValue(f) as string ?? f.Text;

    /// <summary>Runs the action; each modal window opened meanwhile is passed to answer, which returns the caption of the button to click (null closes it). Returns the windows' texts.</summary>
    public static List<string> Dialogs(Action action, Func<Form, string> answer = null)
    {
        var seen = new List<string>();
        var handled = new HashSet<Form>();
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && handled.Add(f)).ToList())
            {
                seen.Add(DialogText(f));
                string button = answer?.Invoke(f);
                Button b = Find<Button>(f).FirstOrDefault(c => c.Text == button);
                if (b != null) b.PerformClick(); else f.Close();
            }
        };
        timer.Start();
        try { action(); } finally { timer.Dispose(); }
        return seen;
    }

    /// <summary>Answers an open-file dialog with the path; the caption of the button to click.</summary>
    public static string ChooseFile(Form dialog, string path)
    {
        Find<ComboBox>(dialog).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
        return "Open";
    }

    public static IEnumerable<T> Find<T>(Control root) where T : Control =>
        root.Controls.Cast<Control>().SelectMany(c => (c is T t ? new[] { t } : new T[0]).Concat(Find<T>(c)));

    public static string TempFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "ims-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }
}
