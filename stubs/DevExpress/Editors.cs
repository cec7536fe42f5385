// Stand-in for the DevExpress WinForms editors (not to be had here): only the types and members the
// project's files call or set, each a thin subclass of the matching Windows Forms control.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum Locations { Default, Left, Top, Right, Bottom }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();

        /// <summary>Gives the control the colours this appearance says to use.</summary>
        public void ApplyTo(Control control)
        {
            if (Options.UseBackColor) control.BackColor = BackColor;
            if (Options.UseForeColor) control.ForeColor = ForeColor;
        }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>
    /// Does nothing in this stub; in DevExpress this component sets the skin and look of the
    /// application's DevExpress controls.
    /// </summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel(IContainer container) { container.Add(this); }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Combo, Ellipsis, Glyph }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; }
    }

    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        protected readonly Control Owner;
        public RepositoryItem(Control owner) { Owner = owner; }
        public Utils.AppearanceObject Appearance { get; } = new Utils.AppearanceObject();
        /// <summary>
        /// Stored but never applied to the control here, unlike DevExpress, where it changes the
        /// editor's border.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public virtual void EndInit() { Appearance.ApplyTo(Owner); }
    }

    /// <summary>
    /// Only the flag is kept; no mask is applied, so input is not restricted as a DevExpress mask
    /// would restrict it.
    /// </summary>
    public class MaskProperties { public bool UseMaskAsDisplayFormat { get; set; } }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit(TextBox owner) : base(owner) { }
        public MaskProperties Mask { get; } = new MaskProperties();
        public char PasswordChar { get => ((TextBox)Owner).PasswordChar; set => ((TextBox)Owner).PasswordChar = value; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public RepositoryItemCheckEdit(CheckBox owner) : base(owner) { }
        public string Caption { get => Owner.Text; set => Owner.Text = value; }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        public RepositoryItemComboBox(ComboBox owner) : base(owner) { }
        public ComboBox.ObjectCollection Items => ((ComboBox)Owner).Items;
        /// <summary>
        /// Buttons added here are kept but not drawn, unlike DevExpress, which shows each one in
        /// the editor.
        /// </summary>
        public ArrayList Buttons { get; } = new ArrayList();
        public TextEditStyles TextEditStyle
        {
            get => ((ComboBox)Owner).DropDownStyle == ComboBoxStyle.DropDownList ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard;
            set => ((ComboBox)Owner).DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
        }
        public override void EndInit() { base.EndInit(); ((ComboBoxEdit)Owner).EditValue = ((ComboBoxEdit)Owner).EditValue; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        public RepositoryItemLookUpEdit(ComboBox owner) : base(owner) { }
        /// <summary>The rows; giving them leaves the editor's value empty, as before.</summary>
        public object DataSource
        {
            get => ((ComboBox)Owner).DataSource;
            set { ((LookUpEdit)Owner).Loading = true; ((ComboBox)Owner).DataSource = value; Owner.Text = ""; ((ComboBox)Owner).SelectedIndex = -1; ((LookUpEdit)Owner).Loading = false; }
        }
        public string DisplayMember { get => ((ComboBox)Owner).DisplayMember; set => ((ComboBox)Owner).DisplayMember = value; }
        public string ValueMember { get => ((ComboBox)Owner).ValueMember; set => ((ComboBox)Owner).ValueMember = value; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public RepositoryItemPictureEdit(PictureBox owner) : base(owner) { }
        public Image InitialImage { get => ((PictureBox)Owner).InitialImage; set => ((PictureBox)Owner).InitialImage = value; }
        public PictureSizeMode SizeMode
        {
            // Reads back Squeeze after Clip, Zoom or Squeeze was set, while DevExpress returns the
            // value that was set.
            get => ((PictureBox)Owner).SizeMode == PictureBoxSizeMode.StretchImage ? PictureSizeMode.Stretch : PictureSizeMode.Squeeze;
            set => ((PictureBox)Owner).SizeMode = value == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : value == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Zoom;
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public RepositoryItemProgressBar(ProgressBar owner) : base(owner) { }
        public int Minimum { get => ((ProgressBar)Owner).Minimum; set => ((ProgressBar)Owner).Minimum = value; }
        public int Maximum { get => ((ProgressBar)Owner).Maximum; set => ((ProgressBar)Owner).Maximum = value; }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public Utils.AppearanceObject Appearance { get; } = new Utils.AppearanceObject();
        protected override void OnLoad(EventArgs e) { Appearance.ApplyTo(this); base.OnLoad(e); }
    }

    public class XtraUserControl : UserControl { }

    /// <summary>
    /// Its appearances are never applied, and editors only store their StyleController, whereas in
    /// DevExpress the controller's appearance styles every editor assigned to it.
    /// </summary>
    public class StyleController : Component, ISupportInitialize
    {
        public StyleController(IContainer container) { container.Add(this); }
        public Utils.AppearanceObject Appearance { get; } = new Utils.AppearanceObject();
        public Utils.AppearanceObject AppearanceFocused { get; } = new Utils.AppearanceObject();
        public Utils.AppearanceObject AppearanceReadOnly { get; } = new Utils.AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TextEdit : TextBox
    {
        public TextEdit() { Properties = new RepositoryItemTextEdit(this); TextChanged += (s, e) => EditValueChanged?.Invoke(this, e); }
        public RepositoryItemTextEdit Properties { get; }
        public object StyleController { get; set; }
        public event ConvertEditValueEventHandler ParseEditValue;
        public event EventHandler EditValueChanged;

        /// <summary>The text as the editor's value, after the ParseEditValue handlers have converted it.</summary>
        [Bindable(true)]
        public object EditValue
        {
            get
            {
                var e = new ConvertEditValueEventArgs(ParseText(Text));
                ParseEditValue?.Invoke(this, e);
                return e.Value;
            }
            set => Text = value?.ToString() ?? "";
        }

        protected virtual string ParseText(string text) => text;
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }
        public RepositoryItemCheckEdit Properties { get; }
        public object StyleController { get; set; }
    }

    public class SimpleButton : Button
    {
        public object StyleController { get; set; }
    }

    public class ComboBoxEdit : ComboBox
    {
        private object _editValue;
        public ComboBoxEdit() { Properties = new RepositoryItemComboBox(this); SelectedIndexChanged += (s, e) => _editValue = SelectedItem ?? _editValue; }
        public RepositoryItemComboBox Properties { get; }
        public object StyleController { get; set; }

        /// <summary>The chosen item; one set before the items exist is chosen once they are added.</summary>
        public object EditValue
        {
            get => _editValue;
            set { _editValue = value; if (Items.Contains(value)) SelectedItem = value; }
        }
    }

    public class LookUpEdit : ComboBox
    {
        public LookUpEdit() { Properties = new RepositoryItemLookUpEdit(this); DropDownStyle = ComboBoxStyle.DropDownList; SelectedValueChanged += (s, e) => { if (!Loading) EditValueChanged?.Invoke(this, e); }; }
        internal bool Loading;
        public RepositoryItemLookUpEdit Properties { get; }
        public object StyleController { get; set; }
        public event EventHandler EditValueChanged;

        /// <summary>The value member of the chosen row.</summary>
        [Bindable(true)]
        public object EditValue
        {
            get => SelectedValue;
            set { if (value == null) SelectedIndex = -1; else SelectedValue = value; }
        }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit() { Properties = new RepositoryItemPictureEdit(this); }
        public RepositoryItemPictureEdit Properties { get; }
        public object StyleController { get; set; }

        /// <summary>The picture, given as an Image or as the bytes of one.</summary>
        public object EditValue
        {
            get => Image;
            set => Image = value is byte[] bytes ? Image.FromStream(new System.IO.MemoryStream(bytes)) : value as Image;
        }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() { Properties = new RepositoryItemProgressBar(this); }
        public RepositoryItemProgressBar Properties { get; }
        public object StyleController { get; set; }
        public int Position { get => Value; set => Value = value; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public Utils.AppearanceObject Appearance { get; } = new Utils.AppearanceObject();
        public new BorderStyles BorderStyle
        {
            // Simple and Flat both become a single border and read back as Default, unlike
            // DevExpress, which returns the style that was set.
            get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default;
            set => base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }
        public void BeginInit() { }
        public void EndInit() { Appearance.ApplyTo(this); }
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// A plain DataGridView with none of the DevExpress grid's views.
    /// </summary>
    public class GridControl : DataGridView { }
}
