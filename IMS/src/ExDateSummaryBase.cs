/*
 * Loads policy expiration views for the user's default producer, optionally drops quoted ones,
 * sorts them by ExpirationDate and passes the list to summaryHtmlControl1.DisplayExDates.
 * ShowModule and the refresh button both go through FilterAndDisplay. It reads the window combo,
 * the sort combo and the check box at the moment it runs, so the pane keeps no filter state of its
 * own. Each run makes a fresh service call, and nothing is cached between runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IMSCore.Entity.Controls;
using Entities.Policies;
using Proxies;
using SystemShared;

namespace IMS.Controls
{
    /// <summary>
    /// Pane of policies nearing expiration for the user's default producer. trimComboBoxEdit1 picks
    /// the window and trimComboBoxEdit2 picks the sort order.
    /// </summary>
    public class ExDateSummaryBase : SummaryPaneControl
    {
        /// <summary>
        /// Strip docked to the top, 29 pixels high, that holds the selectors, the check box and the
        /// refresh button; the HTML control is placed at y 29, just below it.
        /// </summary>
        private CustomControls.CustomPanel customPanel1;
        private CustomControls.FlatButton flatButton1;
        private CustomControls.TrimComboBoxEdit trimComboBoxEdit2;
        private CustomControls.TrimComboBoxEdit trimComboBoxEdit1;
        /// <summary>
        /// No change handler is wired for this box, so ticking it takes effect only on the next
        /// FilterAndDisplay.
        /// </summary>
        private CustomControls.CustomCheckEdit excludeQuotedCheckEdit;

        /// <summary>
        /// InitializeComponent does not assign this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ExDateSummaryBase()
        {
            InitializeComponent();
        }

        public override void ShowModule(object item)
        {
            base.ShowModule(item);
            // The item argument is not used here; the pane's content depends only on the user and
            // the selectors.
            FilterAndDisplay();
        }

        public override void FilterAndDisplay()
        {
            // With no default producer nothing is fetched, and the pane keeps whatever it last
            // displayed.
            if (!SystemGlobals.User.DefaultProducerUID.HasValue) return;

            List<ExDatesView> views = null;
            // Indexes 0, 1 and 2 follow the designer items "30 days out", "60 days out" and "90
            // days out", so reordering those items changes the window. Any other index leaves
            // views null and nothing is redrawn.
            switch (trimComboBoxEdit1.SelectedIndex)
            {
                case 0:
                    // Only the day count differs between the three cases; for index 1 the call is
                    // made with the producer, true and 60.
                    views = ProxyManager.ThinDataServiceProxy.GetExDateViewsByProducer(SystemGlobals.User.DefaultProducerUID.Value, true, 30);
                    break;
                case 1:
                    views = ProxyManager.ThinDataServiceProxy.GetExDateViewsByProducer(SystemGlobals.User.DefaultProducerUID.Value, true, 60);
                    break;
                case 2:
                    views = ProxyManager.ThinDataServiceProxy.GetExDateViewsByProducer(SystemGlobals.User.DefaultProducerUID.Value, true, 90);
                    break;
            }

            if (views == null) return;
            // A null IsQuoted counts as not quoted, so those rows are kept. Filtering runs before
            // sorting.
            if (excludeQuotedCheckEdit.Checked) views = views.Where(e => !e.IsQuoted.GetValueOrDefault()).ToList();

            // Index 0 is "Ascending" and 1 is "Descending". Any other index displays nothing.
            switch (trimComboBoxEdit2.SelectedIndex)
            {
                case 0:
                    // OrderBy is stable, so rows with equal ExpirationDate keep the order the
                    // service returned them in.
                    summaryHtmlControl1.DisplayExDates(views.OrderBy(e => e.ExpirationDate).ToList());
                    break;
                case 1:
                    summaryHtmlControl1.DisplayExDates(views.OrderByDescending(e => e.ExpirationDate).ToList());
                    break;
            }
        }

        /// <summary>
        /// The selectors are read only when FilterAndDisplay runs, so changes show up after this
        /// click or the next ShowModule.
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
            this.flatButton1 = new CustomControls.FlatButton();
            this.trimComboBoxEdit2 = new CustomControls.TrimComboBoxEdit();
            this.trimComboBoxEdit1 = new CustomControls.TrimComboBoxEdit();
            this.excludeQuotedCheckEdit = new CustomControls.CustomCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanelControl)).BeginInit();
            this.mainPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customPanel1)).BeginInit();
            this.customPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trimComboBoxEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trimComboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.excludeQuotedCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // summaryHtmlControl1
            // 
            this.summaryHtmlControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.summaryHtmlControl1.Appearance.Options.UseBackColor = true;
            this.summaryHtmlControl1.Location = new System.Drawing.Point(0, 29);
            this.summaryHtmlControl1.Size = new System.Drawing.Size(478, 290);
            // 
            // mainPanelControl
            // 
            this.mainPanelControl.Controls.Add(this.customPanel1);
            this.mainPanelControl.Size = new System.Drawing.Size(478, 319);
            this.mainPanelControl.Controls.SetChildIndex(this.customPanel1, 0);
            this.mainPanelControl.Controls.SetChildIndex(this.summaryHtmlControl1, 0);
            // 
            // customPanel1
            // 
            this.customPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.customPanel1.Controls.Add(this.excludeQuotedCheckEdit);
            this.customPanel1.Controls.Add(this.flatButton1);
            this.customPanel1.Controls.Add(this.trimComboBoxEdit2);
            this.customPanel1.Controls.Add(this.trimComboBoxEdit1);
            this.customPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.customPanel1.Location = new System.Drawing.Point(0, 0);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Size = new System.Drawing.Size(478, 29);
            this.customPanel1.TabIndex = 2;
            // 
            // flatButton1
            // 
            this.flatButton1.Image = global::IMS.Properties.Resources.RefreshBlue16;
            this.flatButton1.Location = new System.Drawing.Point(316, 3);
            this.flatButton1.Name = "flatButton1";
            this.flatButton1.Size = new System.Drawing.Size(26, 23);
            this.flatButton1.TabIndex = 2;
            this.flatButton1.Click += new System.EventHandler(this.flatButton1_Click);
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
            // excludeQuotedCheckEdit
            // 
            this.excludeQuotedCheckEdit.Location = new System.Drawing.Point(216, 8);
            this.excludeQuotedCheckEdit.Name = "excludeQuotedCheckEdit";
            this.excludeQuotedCheckEdit.Properties.Caption = "Exclude Quoted";
            this.excludeQuotedCheckEdit.Size = new System.Drawing.Size(98, 15);
            this.excludeQuotedCheckEdit.TabIndex = 3;
            // 
            // ExDateSummaryBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ExDateSummaryBase";
            this.Size = new System.Drawing.Size(478, 319);
            ((System.ComponentModel.ISupportInitialize)(this.mainPanelControl)).EndInit();
            this.mainPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.customPanel1)).EndInit();
            this.customPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trimComboBoxEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trimComboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.excludeQuotedCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
