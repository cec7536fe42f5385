using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace CustomControls
{
    public class FMCForm : XtraForm { }

    public class CustomLayoutControl : LayoutControl { }

    public class CustomCheckEdit : CheckEdit { }

    public class CustomSimpleButton : SimpleButton { }

    public class FlatButton : SimpleButton
    {
        public FlatButton() { FlatStyle = FlatStyle.Flat; FlatAppearance.BorderSize = 0; }
    }

    public class CustomPanel : PanelControl { }

    public class TrimComboBoxEdit : ComboBoxEdit { }

    public class CustomLookUpEdit : LookUpEdit { }

    /// <summary>A text box whose value has no leading or trailing spaces.</summary>
    public class TrimEdit : TextEdit
    {
        protected override string ParseText(string text) => text.Trim();
    }

    /// <summary>A control that edits the object given as its DataSource.</summary>
    public class BaseDataContainerControl : XtraUserControl
    {
        public virtual object DataSource { get; set; }
    }

    public static class CustomControlMethods
    {
        /// <summary>True when the control, or a parent of it, is being edited in a designer.</summary>
        public static bool IsDesignerHosted(Control control)
        {
            for (Control c = control; c != null; c = c.Parent)
                if (c.Site != null && c.Site.DesignMode) return true;
            return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }

        public static void CenterFormOnScreen(Form form, Screen screen)
        {
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new System.Drawing.Point(
                screen.WorkingArea.Left + (screen.WorkingArea.Width - form.Width) / 2,
                screen.WorkingArea.Top + (screen.WorkingArea.Height - form.Height) / 2);
        }
    }
}
