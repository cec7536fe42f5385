/*
 * Shows partners in a summary pane. Showing the module runs the base behaviour and then asks the
 * base pane's summary HTML control to display partners. It adds no controls of its own: its
 * designer setup only creates an empty component container, which Dispose releases.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IMSCore.Entity.Controls;
using SystemShared;

namespace IMS.Controls
{
    public class PartnersSummaryBase : SummaryPaneControl
    {

        private System.ComponentModel.IContainer components = null;

        public PartnersSummaryBase()
        {
            InitializeComponent();
        }

        public override void ShowModule(object item)
        {
            base.ShowModule(item);
            // Partners are displayed after the base call, on each ShowModule.
            FilterAndDisplay();
        }

        public override void FilterAndDisplay()
        {
            summaryHtmlControl1.DisplayPartners();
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
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
