// Stand-in for the DevExpress rich text editor (not to be had here): a RichTextBox with the members
// the project's files call or set.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType { Simple, Draft, PrintLayout }
    public enum RichEditRulerVisibility { Auto, Visible, Hidden }
    public enum RichEditScrollbarVisibility { Auto, Visible, Hidden }

    public class RulerOptions { public RichEditRulerVisibility Visibility { get; set; } }
    public class ScrollbarOptions { public RichEditScrollbarVisibility Visibility { get; set; } }

    public class RichEditControlOptions
    {
        public RulerOptions HorizontalRuler { get; } = new RulerOptions();
        public RulerOptions VerticalRuler { get; } = new RulerOptions();
        public ScrollbarOptions HorizontalScrollbar { get; } = new ScrollbarOptions();
        public ScrollbarOptions VerticalScrollbar { get; } = new ScrollbarOptions();
    }

    public class RichEditAppearance : Utils.AppearanceObject
    {
        public Utils.AppearanceObject Text { get; } = new Utils.AppearanceObject();
    }

    public class DocumentPosition
    {
        public DocumentPosition(int position) { Position = position; }
        public int Position { get; }
        public int ToInt() => Position;
    }

    public class DocumentRange
    {
        private readonly RichTextBox _box;
        public DocumentRange(RichTextBox box) { _box = box; }
        public DocumentPosition End => new DocumentPosition(_box.TextLength);
    }

    public class Document
    {
        private readonly RichTextBox _box;
        public Document(RichTextBox box) { _box = box; }
        public DocumentRange Range => new DocumentRange(_box);
        public DocumentPosition CaretPosition
        {
            get => new DocumentPosition(_box.SelectionStart);
            set => _box.SelectionStart = value.ToInt();
        }
    }

    public class RichEditControl : RichTextBox
    {
        public RichEditControl() { Document = new Document(this); }
        /// <summary>
        /// The view type, and the ruler and scrollbar options below, are only stored: unlike the
        /// DevExpress control, setting them changes nothing on screen.
        /// </summary>
        public RichEditViewType ActiveViewType { get; set; }
        public RichEditAppearance Appearance { get; } = new RichEditAppearance();
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        public Document Document { get; }
        /// <summary>
        /// Reads back Default for every style but NoBorder, where the DevExpress control returns
        /// the style that was set.
        /// </summary>
        public new BorderStyles BorderStyle
        {
            get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default;
            set => base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
        }

        public void ScrollToCaret(int position)
        {
            SelectionStart = position;
            ScrollToCaret();
        }
    }
}
