/*
 * Shows policy alerts in a summary pane by filling the base pane's main panel with an alert
 * desktop control. Showing the module runs the base behaviour, then reloads the alerts and expands
 * all of their groups. Link clicks on the hidden summary HTML control open an alert, show a
 * claim's description, or link an alert to a policy and then reload the alerts.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IMSCore.Entity.Controls;
using IMSCore.PolicyAlerts.Classes;
using IMSCore.PolicyAlerts.Controls;
using IMSCore.Claims.Classes;
using IMSCore.Core.Controls;
using IMSCore.Policies.Classes;
using Proxies;
using SystemShared;

namespace IMS.Controls
{
    public class AlertSummaryBase : SummaryPaneControl
    {
        private AlertDesktopControl alertDesktopControl1;

        private System.ComponentModel.IContainer components = null;   

        public AlertSummaryBase()
        {
            InitializeComponent();
        }

        public override void ShowModule(object item)
        {
            base.ShowModule(item);
            FilterAndDisplay();
        }

        public override void FilterAndDisplay()
        {
            alertDesktopControl1.RefreshData();
            // Groups are expanded after the reload so the newly loaded groups are shown open.
            alertDesktopControl1.ExpandAllGroups();
        }

        private void summaryHtmlControl1_HyperlinkClicked(object sender, ReportToRTFDisplayControl.LinkEventArgs e)
        {
            // Codes not matched below are ignored. Every matched link must be a GUID string,
            // because Guid.Parse throws FormatException otherwise.
            switch (e.Code)
            {
                case "policyalert":
                    IMSCore.PolicyAlerts.Classes.FormManager.DisplayPolicyAlert(Guid.Parse(e.Link));
                    break;
                case "claim":
                    ClaimProcessor proc = new ClaimProcessor(Guid.Empty);
                    Entities.Claim claim = proc.AssignClaim(Guid.Parse(e.Link), Guid.Empty, false);
                    MessageBox.Show(claim.Description, "Claim Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "policyalertassign":
                    // RefreshHTML is passed as the callback, so the alert list reloads after the
                    // link is made. The two assign cases differ only in the type code they pass.
                    IMSCore.Policies.Classes.FormManager.LinkAlertToPolicy(Guid.Parse(e.Link), "ACTNT", RefreshHTML);
                    break;
                case "claimassign":
                    IMSCore.Policies.Classes.FormManager.LinkAlertToPolicy(Guid.Parse(e.Link), "CLAIM", RefreshHTML);
                    break;
            }
        }

        /// <summary>
        /// The optional value fits the callback shape and is ignored. Unlike FilterAndDisplay, this
        /// reloads the alerts without expanding groups.
        /// </summary>
        public void RefreshHTML(object value = null)
        {
            alertDesktopControl1.RefreshData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.alertDesktopControl1 = new IMSCore.PolicyAlerts.Controls.AlertDesktopControl();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanelControl)).BeginInit();
            this.mainPanelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // summaryHtmlControl1
            // 
            this.summaryHtmlControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.summaryHtmlControl1.Appearance.Options.UseBackColor = true;
            this.summaryHtmlControl1.HyperlinkClicked += new IMSCore.Core.Controls.ReportToRTFDisplayControl.LinkEventHandler(this.summaryHtmlControl1_HyperlinkClicked);
            this.summaryHtmlControl1.Size = new System.Drawing.Size(858, 338);
            this.summaryHtmlControl1.Visible = false;
            // 
            // mainPanelControl
            // 
            this.mainPanelControl.Controls.Add(this.alertDesktopControl1);
            this.mainPanelControl.Size = new System.Drawing.Size(858, 338);
            this.mainPanelControl.Controls.SetChildIndex(this.summaryHtmlControl1, 0);
            this.mainPanelControl.Controls.SetChildIndex(this.alertDesktopControl1, 0);
            // 
            // alertDesktopControl1
            // 
            this.alertDesktopControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alertDesktopControl1.Location = new System.Drawing.Point(0, 0);
            this.alertDesktopControl1.Name = "alertDesktopControl1";
            this.alertDesktopControl1.ParentUID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.alertDesktopControl1.Size = new System.Drawing.Size(858, 338);
            this.alertDesktopControl1.TabIndex = 1;
            // 
            // AlertSummaryBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "AlertSummaryBase";
            this.Size = new System.Drawing.Size(858, 338);
            ((System.ComponentModel.ISupportInitialize)(this.mainPanelControl)).EndInit();
            this.mainPanelControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
