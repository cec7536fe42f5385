/*
 * Loads upcoming renewals for the user's agencies through
 * ThinDataServiceProxy.GetUpcomingRenewals, sorts them by ExpirationDate and draws them with
 * DisplayUpcomingRenewals. ShowModule and the refresh button both call FilterAndDisplay. It reads
 * the window and sort combos each time it runs and makes a new service call, so the pane holds no
 * selection state between runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraEditors;
using IMSCore.Entity.Controls;
using Entities;
using Entities.Policies;
using Proxies;
using SystemShared;

namespace IMS.Controls
{
    /// <summary>
    /// Pane of upcoming renewals across all of the user's agencies. Unlike the expiration pane, it
    /// needs no default producer and has no quoted filter.
    /// </summary>
    public class UpcomingRenewalSummaryBase : SummaryPaneControl
    {
        /// <summary>
        /// Top-docked strip, 29 pixels high, that holds both combos and the refresh button; the
        /// HTML control sits at y 29, below it.
        /// </summary>
        private CustomPanel customPanel1;
        private FlatButton flatButton1;
        private TrimComboBoxEdit trimComboBoxEdit2;
        private TrimComboBoxEdit trimComboBoxEdit1;

        /// <summary>
        /// InitializeComponent does not assign this, so it stays null and the disposal branch is
        /// skipped.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UpcomingRenewalSummaryBase()
        {
            InitializeComponent();
        }

        public override void ShowModule(object item)
        {
            base.ShowModule(item);
            // The item argument is not used by this pane; the listing depends only on the user's
            // agencies and the selectors.
            FilterAndDisplay();
        }

        public override void FilterAndDisplay()
        {
            List<PoliciesView> views = null;
            // Indexes 0, 1 and 2 follow the designer items for 30, 60 and 90 days. Any other index
            // leaves views null, and the previous display stays. The agencies are passed as a new
            // list.
            switch (trimComboBoxEdit1.SelectedIndex)
            {
                case 0:
                    // Only the day count changes between cases, and the leading 0 is passed
                    // unchanged, so index 2 calls GetUpcomingRenewals(0, 90, agencies).
                    views = ProxyManager.ThinDataServiceProxy.GetUpcomingRenewals(0, 30, SystemGlobals.User.Agencies.ToList());
                    break;
                case 1:
                    views = ProxyManager.ThinDataServiceProxy.GetUpcomingRenewals(0, 60, SystemGlobals.User.Agencies.ToList());
                    break;
                case 2:
                    views = ProxyManager.ThinDataServiceProxy.GetUpcomingRenewals(0, 90, SystemGlobals.User.Agencies.ToList());
                    break;
            }

            if (views == null) return;
            // Index 0 sorts ascending by ExpirationDate and 1 descending. OrderBy is stable, so
            // equal dates keep the service's order.
            switch (trimComboBoxEdit2.SelectedIndex)
            {
                case 0:
                    summaryHtmlControl1.DisplayUpcomingRenewals(views.OrderBy(p => p.ExpirationDate).ToList());
                    break;
                case 1:
                    // Descending puts the latest ExpirationDate first. An index outside 0 and 1
                    // draws nothing, even though the service was already queried.
                    summaryHtmlControl1.DisplayUpcomingRenewals(views.OrderByDescending(p => p.ExpirationDate).ToList());
                    break;
            }
        }

        /// <summary>
        /// Re-queries the service, applying whatever the two combo boxes currently hold.
        /// </summary>
        private void flatButton1_Click(object sender, EventArgs e)
        {
            FilterAndDisplay();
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
            this.customPanel1 = new CustomControls.CustomPanel();
            this.trimComboBoxEdit1 = new CustomControls.TrimComboBoxEdit();
            this.trimComboBoxEdit2 = new CustomControls.TrimComboBoxEdit();
            this.flatButton1 = new CustomControls.FlatButton();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanelControl)).BeginInit();
            this.mainPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customPanel1)).BeginInit();
            this.customPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trimComboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trimComboBoxEdit2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // summaryHtmlControl1
            // 
            this.summaryHtmlControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.summaryHtmlControl1.Appearance.Options.UseBackColor = true;
            this.summaryHtmlControl1.Location = new System.Drawing.Point(0, 29);
            this.summaryHtmlControl1.Size = new System.Drawing.Size(364, 290);
            // 
            // mainPanelControl
            // 
            this.mainPanelControl.Controls.Add(this.customPanel1);
            this.mainPanelControl.Controls.SetChildIndex(this.customPanel1, 0);
            this.mainPanelControl.Controls.SetChildIndex(this.summaryHtmlControl1, 0);
            // 
            // customPanel1
            // 
            this.customPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.customPanel1.Controls.Add(this.flatButton1);
            this.customPanel1.Controls.Add(this.trimComboBoxEdit2);
            this.customPanel1.Controls.Add(this.trimComboBoxEdit1);
            this.customPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.customPanel1.Location = new System.Drawing.Point(0, 0);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Size = new System.Drawing.Size(364, 29);
            this.customPanel1.TabIndex = 1;
            // 
            // trimComboBoxEdit1
            // 
            this.trimComboBoxEdit1.EditValue = "30 days out";
            this.trimComboBoxEdit1.Location = new System.Drawing.Point(4, 4);
            this.trimComboBoxEdit1.Name = "trimComboBoxEdit1";
            this.trimComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.trimComboBoxEdit1.Properties.Items.AddRange(new object[] {
            "30 days out",
            "60 days out",
            "90 days out"});
            this.trimComboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.trimComboBoxEdit1.Size = new System.Drawing.Size(100, 20);
            this.trimComboBoxEdit1.TabIndex = 0;
            // 
            // trimComboBoxEdit2
            // 
            this.trimComboBoxEdit2.EditValue = "Ascending";
            this.trimComboBoxEdit2.Location = new System.Drawing.Point(110, 4);
            this.trimComboBoxEdit2.Name = "trimComboBoxEdit2";
            this.trimComboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.trimComboBoxEdit2.Properties.Items.AddRange(new object[] {
            "Ascending",
            "Descending"});
            this.trimComboBoxEdit2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.trimComboBoxEdit2.Size = new System.Drawing.Size(100, 20);
            this.trimComboBoxEdit2.TabIndex = 1;
            // 
            // flatButton1
            // 
            this.flatButton1.Image = global::IMS.Properties.Resources.RefreshBlue16;
            this.flatButton1.Location = new System.Drawing.Point(216, 3);
            this.flatButton1.Name = "flatButton1";
            this.flatButton1.Size = new System.Drawing.Size(26, 23);
            this.flatButton1.TabIndex = 2;
            this.flatButton1.Click += new System.EventHandler(this.flatButton1_Click);
            // 
            // UpcomingRenewalSummaryBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UpcomingRenewalSummaryBase";
            ((System.ComponentModel.ISupportInitialize)(this.mainPanelControl)).EndInit();
            this.mainPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.customPanel1)).EndInit();
            this.customPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trimComboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trimComboBoxEdit2.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
