using System;
using System.Windows.Forms;
using IMS.Controls;
using IMSCore.Entity.Controls;
using Proxies;
using SystemShared;

namespace IMS
{
    internal static class Program
    {
        /// <summary>IMS.exe userUID userCount callCenter textLimit hosted, as the launcher starts it.</summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // args[0] must parse as a Guid, or startup throws before any window opens. The user is
            // set before the main window is built.
            SystemGlobals.User = ProxyManager.ThinDataServiceProxy.GetUser(Guid.Parse(args[0]));
            Application.Run(new MainForm());
        }
    }

    /// <summary>The main window: the four summary panes.</summary>
    public class MainForm : Form
    {
        public MainForm()
        {
            Text = "IMS";
            ClientSize = new System.Drawing.Size(1000, 700);
            var grid = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            grid.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            grid.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            // The grid fills row by row, so the panes take top-left, top-right, bottom-left and
            // bottom-right in this order.
            Add(grid, "Policy Alerts", new AlertSummaryBase());
            Add(grid, "Expiration Dates", new ExDateSummaryBase());
            Add(grid, "Upcoming Renewals", new UpcomingRenewalSummaryBase());
            Add(grid, "Partners", new PartnersSummaryBase());
            Controls.Add(grid);
        }

        private void Add(TableLayoutPanel grid, string title, SummaryPaneControl pane)
        {
            var box = new GroupBox { Text = title, Dock = DockStyle.Fill };
            pane.Dock = DockStyle.Fill;
            box.Controls.Add(pane);
            grid.Controls.Add(box);
            // Each pane loads its data when the form's Load event fires, after every pane is
            // placed.
            Load += (s, e) => pane.ShowModule(null);
        }
    }
}
