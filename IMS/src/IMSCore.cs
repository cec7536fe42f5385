using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Entities;
using Entities.Policies;
using IMSCore.Core.Controls;
using Proxies;

namespace IMSCore.Core.Controls
{
    /// <summary>Shows a report as readable rows; a row's link raises HyperlinkClicked with its code and value.</summary>
    public class ReportToRTFDisplayControl : FlowLayoutPanel
    {
        public delegate void LinkEventHandler(object sender, LinkEventArgs e);

        public class LinkEventArgs : EventArgs
        {
            public LinkEventArgs(string code, string link) { Code = code; Link = link; }
            public string Code { get; }
            public string Link { get; }
        }

        public event LinkEventHandler HyperlinkClicked;

        public ReportToRTFDisplayControl()
        {
            // Rows stack in a single column and scroll instead of wrapping into new columns.
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
        }

        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();

        /// <summary>Shows one row per item: its text, with the part that is linked to the code and value given.</summary>
        protected void DisplayRows<T>(IEnumerable<T> items, Func<T, string> linked, Func<T, string> rest, string code, Func<T, object> link)
        {
            Appearance.ApplyTo(this);
            // Layout is held until every row is added, so the panel is arranged once rather than
            // once per row.
            SuspendLayout();
            // Every call replaces all rows. An empty list leaves the control blank.
            Controls.Clear();
            foreach (T item in items)
            {
                // The linked selector runs twice per item, here and for the link length, so it
                // must return the same text each time.
                var row = new LinkLabel { AutoSize = true, Text = linked(item) + "  " + rest(item) };
                // A new LinkLabel starts with one link over its whole text; cutting the length to
                // the linked part leaves the date and other text after the two spaces unclickable.
                row.Links[0].Length = linked(item).Length;
                row.Links[0].LinkData = link(item);
                // The link value must not be null, because the handler calls ToString on it. The
                // sender passed on is this control, not the row clicked.
                row.LinkClicked += (s, e) => HyperlinkClicked?.Invoke(this, new LinkEventArgs(code, e.Link.LinkData.ToString()));
                Controls.Add(row);
            }
            ResumeLayout();
        }
    }
}

namespace IMSCore.Entity.Controls
{
    public class SummaryHtmlControl : ReportToRTFDisplayControl
    {
        /// <summary>
        /// Only a true IsQuoted adds the quoted mark; any other value leaves it off.
        /// </summary>
        public void DisplayExDates(List<ExDatesView> views) =>
            DisplayRows(views, v => v.PolicyNumber, v => v.ExpirationDate.ToShortDateString() + "  " + v.InsuredName + (v.IsQuoted == true ? "  (quoted)" : ""), "policy", v => v.PolicyUID);

        public void DisplayUpcomingRenewals(List<PoliciesView> views) =>
            DisplayRows(views, v => v.PolicyNumber, v => v.ExpirationDate.ToShortDateString() + "  " + v.InsuredName, "policy", v => v.UID);

        public void DisplayPartners() =>
            DisplayRows(ProxyManager.ThinDataServiceProxy.GetPartners(), p => p.Name, p => p.Phone, "partner", p => p.UID);
    }

    /// <summary>A summary pane of the main window: summaryHtmlControl1 inside mainPanelControl.</summary>
    public class SummaryPaneControl : XtraUserControl
    {
        protected PanelControl mainPanelControl;
        protected SummaryHtmlControl summaryHtmlControl1;

        public SummaryPaneControl()
        {
            mainPanelControl = new PanelControl { Dock = DockStyle.Fill, BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder };
            summaryHtmlControl1 = new SummaryHtmlControl { Dock = DockStyle.Fill };
            mainPanelControl.Controls.Add(summaryHtmlControl1);
            Controls.Add(mainPanelControl);
        }

        public virtual void ShowModule(object item) { }

        public virtual void FilterAndDisplay() { }
    }
}

namespace IMSCore.PolicyAlerts.Controls
{
    /// <summary>The policy alerts of ParentUID (all when empty), grouped.</summary>
    public class AlertDesktopControl : XtraUserControl
    {
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Fill };
        public AlertDesktopControl() { Controls.Add(tree); }

        public Guid ParentUID { get; set; }

        public void RefreshData()
        {
            // The tree is rebuilt from scratch inside one update, so the old nodes vanish and the
            // tree redraws once.
            tree.BeginUpdate();
            tree.Nodes.Clear();
            // Groups appear in the order their first alert arrives from the server, and each alert
            // node keeps its alert in Tag.
            foreach (var group in ProxyManager.ThinDataServiceProxy.GetPolicyAlerts(ParentUID).GroupBy(a => a.Group))
                tree.Nodes.Add(new TreeNode(group.Key, group.Select(a => new TreeNode(a.Description) { Tag = a }).ToArray()));
            tree.EndUpdate();
        }

        /// <summary>
        /// Only expands nodes that already exist, so call it after RefreshData.
        /// </summary>
        public void ExpandAllGroups() => tree.ExpandAll();
    }
}

namespace IMSCore.PolicyAlerts.Classes
{
    public static class FormManager
    {
        public static void DisplayPolicyAlert(Guid alertUID)
        {
            PolicyAlert alert = ProxyManager.ThinDataServiceProxy.GetPolicyAlert(alertUID);
            MessageBox.Show(alert.Description, "Policy Alert: " + alert.Group, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}

namespace IMSCore.Claims.Classes
{
    public class ClaimProcessor
    {
        public ClaimProcessor(Guid userUID) { }

        /// <summary>Assigns the claim to the user (none when empty) on the server and returns it.</summary>
        public Claim AssignClaim(Guid claimUID, Guid userUID, bool notify) =>
            ProxyManager.ThinDataServiceProxy.AssignClaim(claimUID, userUID, notify);
    }
}

namespace IMSCore.Policies.Classes
{
    public static class FormManager
    {
        /// <summary>Asks for the policy to link the alert to; once linked, calls back with the policy.</summary>
        public static void LinkAlertToPolicy(Guid alertUID, string linkCode, Action<object> linked)
        {
            using (var form = new Form { Text = "Link to Policy", ClientSize = new Size(320, 260), StartPosition = FormStartPosition.CenterParent })
            {
                var policies = new ListBox { Bounds = new Rectangle(10, 10, 300, 205), DataSource = ProxyManager.ThinDataServiceProxy.GetPolicies(), DisplayMember = "PolicyNumber" };
                var ok = new Button { Text = "OK", Bounds = new Rectangle(154, 225, 75, 25), DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "Cancel", Bounds = new Rectangle(235, 225, 75, 25), DialogResult = DialogResult.Cancel };
                form.Controls.AddRange(new Control[] { policies, ok, cancel });
                // A cancelled dialog, an empty selection or an item that is not a PoliciesView
                // returns without linking or calling back.
                if (form.ShowDialog() != DialogResult.OK || !(policies.SelectedItem is PoliciesView policy)) return;
                ProxyManager.ThinDataServiceProxy.LinkAlertToPolicy(alertUID, policy.UID, linkCode);
                // Runs only after the server call returns. If that call throws, the callback is
                // skipped.
                linked(policy);
            }
        }
    }
}
