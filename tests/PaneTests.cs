/*
 * Checks the four summary panes against the data in TestServer.Data. Each test hosts a pane in a
 * plain Form, calls ShowModule, pumps messages, then reads the pane back through its private
 * fields. Rows reduces each link to its first word, so assertions compare policy numbers or
 * partner names in display order. Choose only sets the two combo boxes, and the tests expect a new
 * choice to take effect only after Refresh clicks the pane's button. All tests share the "server"
 * collection, so they run one at a time against the same mutable data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Entities;
using IMS.Controls;
using IMSCore.Core.Controls;
using IMSCore.Entity.Controls;
using Proxies;
using SystemShared;
using Xunit;

[Collection("server")]
public class PaneTests : IDisposable
{
    private readonly Form _window = new Form();

    /// <summary>
    /// Fetches the test user before any pane is shown, so SystemGlobals.User is fresh again after a
    /// test clears its DefaultProducerUID.
    /// </summary>
    public PaneTests() { SystemGlobals.User = ProxyManager.ThinDataServiceProxy.GetUser(TestServer.UserUID); }

    public void Dispose() => _window.Dispose();

    /// <summary>The pane in a shown window, after ShowModule as the main window calls it.</summary>
    private T Show<T>(T pane) where T : SummaryPaneControl
    {
        pane.Dock = DockStyle.Fill;
        _window.Controls.Add(pane);
        _window.Show();
        // ShowModule is what loads the pane; the 100 ms pump lets queued messages run so the
        // controls are filled before Rows reads them.
        pane.ShowModule(null);
        Ui.Pump(100);
        return pane;
    }

    /// <summary>
    /// Ui.Find walks the control tree depth-first, so rows come back in control order; a link
    /// reading "EX-20Q …" yields "EX-20Q".
    /// </summary>
    private static string[] Rows(Control pane) => Ui.Find<LinkLabel>(pane).Select(l => l.Text.Split(' ')[0]).ToArray();

    /// <summary>
    /// window and sort are list indexes, not values; setting them changes nothing shown until
    /// Refresh runs.
    /// </summary>
    private static void Choose(Control pane, int window, int sort)
    {
        Ui.Get<ComboBox>(pane, "trimComboBoxEdit1").SelectedIndex = window;
        Ui.Get<ComboBox>(pane, "trimComboBoxEdit2").SelectedIndex = sort;
    }

    /// <summary>
    /// Clicks the pane's private refresh button, then pumps so the reloaded rows are on screen
    /// before they are read.
    /// </summary>
    private static void Refresh(Control pane) { Ui.Get<Button>(pane, "flatButton1").PerformClick(); Ui.Pump(100); }

    [Fact]
    public void Start_OpensMainWindowWithTheFourPanesFilled()
    {
        // Maps each pane's type name to its link rows plus top-level tree nodes;
        // TreeNodeCollection.Count does not include nested nodes.
        var panes = new Dictionary<string, int>();
        TestServer.Data.Alerts = new List<PolicyAlert> { new PolicyAlert { UID = Guid.NewGuid(), Group = "Renewals", Description = "Wants a quote" } };
        // Runs the program's Main in this domain; the lambda runs from a timer once the main
        // window is open, and that window is then closed so the call returns.
        Ui.RunProgram("IMS.exe", window =>
        {
            foreach (SummaryPaneControl pane in Ui.Find<SummaryPaneControl>(window))
                panes[pane.GetType().Name] = Rows(pane).Length + Ui.Find<TreeView>(pane).Sum(t => t.Nodes.Count);
        }, TestServer.UserUID.ToString(), "1", "False", "50", "False");
        // The counts follow the server data: one alert group, the two expiration rows of the
        // default window, three renewals including OT-5, and the two partners.
        Assert.Equal(new Dictionary<string, int> { ["AlertSummaryBase"] = 1, ["ExDateSummaryBase"] = 2, ["UpcomingRenewalSummaryBase"] = 3, ["PartnersSummaryBase"] = 2 }, panes);
        Assert.Equal(TestServer.UserUID, SystemGlobals.User.UID);
    }

    [Fact]
    public void ExpirationDates_WindowSortAndQuotedApplyOnRefresh()
    {
        var pane = Show(new ExDateSummaryBase());
        // A layout check: the exclude-quoted box must not overlap the refresh button.
        Assert.False(Ui.Get<CheckBox>(pane, "excludeQuotedCheckEdit").Bounds.IntersectsWith(Ui.Get<Button>(pane, "flatButton1").Bounds));
        // The default window lists EX-10 and EX-20Q but not EX-15C, which is cancelled though only
        // 15 days out, nor OT-5, which has another producer.
        Assert.Equal(new[] { "EX-10", "EX-20Q" }, Rows(pane));
        Choose(pane, 2, 1);
        Assert.Equal(new[] { "EX-10", "EX-20Q" }, Rows(pane));
        Refresh(pane);
        // Window 2 reaches EX-85, whose IsQuoted is null, but not EX-120; sort 1 orders by days
        // descending (85, 50, 20, 10).
        Assert.Equal(new[] { "EX-85", "EX-50", "EX-20Q", "EX-10" }, Rows(pane));
        Ui.Get<CheckBox>(pane, "excludeQuotedCheckEdit").Checked = true;
        Choose(pane, 1, 0);
        Refresh(pane);
        // With quoted policies excluded, EX-20Q drops out; window 1 with sort 0 gives ascending
        // days, 10 then 50.
        Assert.Equal(new[] { "EX-10", "EX-50" }, Rows(pane));
    }

    [Fact]
    public void ExpirationDates_NoDefaultProducer_FetchesNothing()
    {
        var pane = Show(new ExDateSummaryBase());
        SystemGlobals.User.DefaultProducerUID = null;
        Choose(pane, 2, 0);
        Refresh(pane);
        // Refreshing after the producer is cleared leaves the rows already shown in place.
        Assert.Equal(new[] { "EX-10", "EX-20Q" }, Rows(pane));
        // A pane first shown without a default producer lists nothing.
        Assert.Empty(Rows(Show(new ExDateSummaryBase())));
    }

    [Fact]
    public void UpcomingRenewals_AcrossTheUsersAgencies_SortedOnRefresh()
    {
        var pane = Show(new UpcomingRenewalSummaryBase());
        // Renewals follow the user's agencies rather than the producer, so OT-5 is listed while
        // AG-25, in another agency, is not.
        Assert.Equal(new[] { "OT-5", "EX-10", "EX-20Q" }, Rows(pane));
        Choose(pane, 2, 1);
        Refresh(pane);
        Assert.Equal(new[] { "EX-85", "EX-50", "EX-20Q", "EX-10", "OT-5" }, Rows(pane));
    }

    [Fact]
    public void Partners_ListsTheBusinessPartners()
    {
        Assert.Equal(new[] { "Northwind", "Contoso" }, Rows(Show(new PartnersSummaryBase())));
    }

    [Fact]
    public void Alerts_GroupsExpanded_LinksShowAlertOrClaimOrLinkToPolicyThenReload()
    {
        // The claim's UID becomes the link argument of the "claim" click below.
        Guid claim = TestServer.Data.Claims[0].UID;
        TestServer.Data.Alerts = new List<PolicyAlert>
        {
            new PolicyAlert { UID = Guid.NewGuid(), Group = "Renewals", Description = "Wants a quote" },
            new PolicyAlert { UID = Guid.NewGuid(), Group = "Claims", Description = "Water damage" },
        };
        var pane = Show(new AlertSummaryBase());
        TreeView tree = Ui.Find<TreeView>(pane).Single();
        // Each alert group is a root node, in the order the alerts list them.
        Assert.Equal(new[] { "Renewals", "Claims" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.True(tree.Nodes.Cast<TreeNode>().All(n => n.IsExpanded));

        // Reads the private HyperlinkClicked delegate so a link click can be raised directly with
        // a code and a UID; Click returns the texts of the modal windows this opens.
        var links = (ReportToRTFDisplayControl.LinkEventHandler)typeof(ReportToRTFDisplayControl)
            .GetField("HyperlinkClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .GetValue(Ui.Get<SummaryHtmlControl>(pane, "summaryHtmlControl1"));
        List<string> Click(string code, Guid link, Func<Form, string> answer = null) =>
            Ui.Dialogs(() => links(null, new ReportToRTFDisplayControl.LinkEventArgs(code, link.ToString())), answer);

        // A "policyalert" link shows the alert's description, and a "claim" link shows the claim's
        // description.
        Assert.Equal(new[] { "Wants a quote" }, Click("policyalert", TestServer.Data.Alerts[0].UID));
        Assert.Equal(new[] { "Burst pipe" }, Click("claim", claim));
        // In the assign dialog, list index 2 is taken to be Policies[2] (EX-50); confirming links
        // the alert with code ACTNT and reloads the tree, so the Renewals group disappears.
        Click("policyalertassign", TestServer.Data.Alerts[0].UID, form =>
        {
            Ui.Find<ListBox>(form).Single().SelectedIndex = 2;
            return "OK";
        });
        Assert.Equal("ACTNT", TestServer.Data.Alerts[0].LinkCode);
        Assert.Equal(TestServer.Data.Policies[2].UID, TestServer.Data.Alerts[0].PolicyUID);
        Assert.Equal(new[] { "Claims" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
        // Confirming the claim assignment with no other input links the second alert with code
        // CLAIM, which leaves the tree empty.
        Click("claimassign", TestServer.Data.Alerts[1].UID, form => "OK");
        Assert.Equal("CLAIM", TestServer.Data.Alerts[1].LinkCode);
        Assert.Empty(tree.Nodes);
    }
}
