// Stand-in for the DevExpress layout control (not to be had here): a panel that keeps its controls
// where the designer put them, and shows or hides each item's control by the item's Visibility,
// its groups' and the chosen tab page.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left, Right, Top, Bottom;
    }
}

namespace DevExpress.XtraLayout
{
    using DevExpress.XtraLayout.Utils;

    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AutoSizeInGroups }

    public class LayoutItems : List<BaseLayoutItem>
    {
        public void AddRange(BaseLayoutItem[] items) => base.AddRange(items);
    }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private LayoutVisibility _visibility;
        internal LayoutControlGroup ParentGroup;
        internal LayoutControl Owner;

        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        /// <summary>
        /// Size, MinSize, MaxSize, Padding and the text options are stored but size or place
        /// nothing here, whereas DevExpress lays out the controls from them.
        /// </summary>
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public int TextToControlDistance { get; set; }
        public bool AllowHotTrack { get; set; }
        public Padding Padding { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public DevExpress.Utils.Locations TextLocation { get; set; }

        public LayoutVisibility Visibility
        {
            get => _visibility;
            set { _visibility = value; Owner?.UpdateItems(); }
        }

        /// <summary>Whether the item is shown at run time, through its groups and tab pages.</summary>
        public bool IsShown =>
            (Visibility == LayoutVisibility.Always || Visibility == LayoutVisibility.OnlyInRuntime)
            && (ParentGroup == null ? Owner == null || Owner.Root == this : ParentGroup.ShowsChild(this));

        internal virtual IEnumerable<BaseLayoutItem> Children => Enumerable.Empty<BaseLayoutItem>();

        internal Point AbsoluteLocation =>
            ParentGroup == null ? Location : new Point(ParentGroup.AbsoluteLocation.X + Location.X, ParentGroup.AbsoluteLocation.Y + Location.Y);

        internal IEnumerable<BaseLayoutItem> Descendants() => new[] { this }.Concat(Children.SelectMany(c => c.Descendants()));

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        internal Label Label;
        public Control Control { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem { }

    public class SimpleSeparator : BaseLayoutItem { }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutItems Items { get; } = new LayoutItems();
        /// <summary>
        /// Stored only; no border or caption is drawn for a group in this stub, unlike DevExpress.
        /// </summary>
        public bool GroupBordersVisible { get; set; } = true;
        public DevExpress.Utils.DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public DevExpress.Utils.AppearanceObject AppearanceGroup { get; } = new DevExpress.Utils.AppearanceObject();
        internal override IEnumerable<BaseLayoutItem> Children => Items;

        internal virtual bool ShowsChild(BaseLayoutItem child) => IsShown;

        /// <summary>Enables or disables every control in the group.</summary>
        public bool Enabled
        {
            get => Descendants().OfType<LayoutControlItem>().All(i => i.Control == null || i.Control.Enabled);
            set { foreach (var item in Descendants().OfType<LayoutControlItem>()) if (item.Control != null) item.Control.Enabled = value; }
        }

        public bool PageEnabled { get => Enabled; set => Enabled = value; }
    }

    public class TabbedControlGroup : LayoutControlGroup
    {
        private LayoutControlGroup _selected;
        internal FlowLayoutPanel Header;
        public LayoutItems TabPages { get; } = new LayoutItems();
        internal override IEnumerable<BaseLayoutItem> Children => TabPages;
        internal override bool ShowsChild(BaseLayoutItem child) => IsShown && child == SelectedTabPage;

        public LayoutControlGroup SelectedTabPage
        {
            get => _selected ?? TabPages.FirstOrDefault() as LayoutControlGroup;
            set { _selected = value; Owner?.UpdateItems(); }
        }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class LayoutControl : Panel, ISupportInitialize
    {
        /// <summary>
        /// Ignored here: the stub offers no customization form, where DevExpress lets the user
        /// rearrange items at run time when this is true.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public LayoutItems HiddenItems { get; } = new LayoutItems();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public LayoutControlGroup Root { get; set; }
        public object StyleController { get; set; }

        public void BeginInit() { }

        /// <summary>Joins the items to this control, adds the items' captions and tab headers, and shows what is visible.</summary>
        public void EndInit()
        {
            if (Root == null) return;
            Join(Root, null);
            foreach (var hidden in HiddenItems) { hidden.Owner = this; hidden.ParentGroup = null; }
            foreach (var item in Root.Descendants())
            {
                if (item is LayoutControlItem control && control.Control != null && control.TextVisible && !string.IsNullOrEmpty(control.Text))
                {
                    control.Label = new Label { Text = control.Text, AutoSize = true, BackColor = Color.Transparent };
                    control.Label.Location = new Point(Math.Max(0, control.Control.Left - control.TextSize.Width - control.TextToControlDistance - 4), control.Control.Top + 3);
                    Controls.Add(control.Label);
                }
                if (item is TabbedControlGroup tabs)
                {
                    // Tabs are plain buttons in a 26-pixel strip rather than the tab headers
                    // DevExpress draws.
                    tabs.Header = new FlowLayoutPanel { Location = tabs.AbsoluteLocation, Size = new Size(Math.Max(tabs.Size.Width, 100), 26) };
                    foreach (LayoutControlGroup page in tabs.TabPages)
                    {
                        var button = new Button { Text = page.Text, AutoSize = true };
                        button.Click += (s, e) => tabs.SelectedTabPage = page;
                        tabs.Header.Controls.Add(button);
                    }
                    Controls.Add(tabs.Header);
                }
            }
            UpdateItems();
        }

        private void Join(BaseLayoutItem item, LayoutControlGroup parent)
        {
            item.Owner = this;
            item.ParentGroup = parent;
            foreach (var child in item.Children) Join(child, item as LayoutControlGroup);
        }

        internal void UpdateItems()
        {
            if (Root == null || Root.Owner != this) return;
            foreach (var item in Root.Descendants().Concat(HiddenItems))
            {
                bool shown = item.IsShown && !HiddenItems.Contains(item);
                if (item is LayoutControlItem control)
                {
                    if (control.Control != null) control.Control.Visible = shown;
                    if (control.Label != null) control.Label.Visible = shown;
                }
                if (item is TabbedControlGroup tabs && tabs.Header != null) tabs.Header.Visible = shown;
            }
        }
    }
}
