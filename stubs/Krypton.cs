// Stand-in for the ComponentFactory Krypton toolkit, which no package registry serves. Each type
// derives from the Windows Forms control it resembles and holds only the members this program
// calls; the palette settings are kept, and the plain ones (back colour, font, text colour, image,
// text) are handed to the underlying control, so the controls work as plain Windows Forms ones.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    [Flags]
    public enum PaletteDrawBorders { Inherit = -1, None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8, All = 15 }
    public enum PaletteColorStyle { Inherit, Solid, Linear, SolidVertical, Dashed, HalfCut, OneNote, QuarterPhase, RoundedEdge, RoundedTopLeftWhite, RoundedTopLight, Rounding2, Rounding5, ThinVertical }
    public enum PaletteTextHint { Inherit, AntiAlias }
    public enum PaletteGraphicsHint { Inherit, None, AntiAlias, ImageAntiAlias }
    public enum PaletteRelativeAlign { Inherit, Near, Center, Far }
    public enum PaletteRelativeEdgeAlign { Inherit, Near, Far }
    public enum PaletteImageStyle { Inherit, TopLeft, CenterMiddle }
    public enum PaletteBackStyle { PanelClient, ButtonAlternate }
    public enum PaletteButtonStyle { Inherit, ListItem }
    public enum PaletteButtonSpecStyle { Generic, Context, DropDown }
    public enum PaletteMode { Global, Office2010Black }
    public enum PaletteModeManager { Office2010Black, Custom }
    public enum InheritBool { Inherit, True, False }
    public enum ButtonStyle { Standalone, Cluster, ButtonSpec, Command, InputControl, ListItem, NavigatorStack }
    public enum VisualOrientation { Top, Bottom, Left, Right }

    /// <summary>Hands a palette value to the control that owns it (for the common and normal states).</summary>
    public class PaletteOwned
    {
        internal readonly Control Owner;
        public PaletteOwned(Control Owner) { this.Owner = Owner; }
        /// <summary>
        /// Any ArgumentException from the setter is swallowed, so a value the control refuses (such
        /// as a transparent back colour on a control that does not support one) is dropped
        /// silently; Krypton paints these colours itself, so it does not hit this refusal.
        /// </summary>
        internal void Apply(Action<Control> Set)
        {
            if (Owner != null)
                try { Set(Owner); } catch (ArgumentException) { }
        }
    }

    public class PaletteBack : PaletteOwned
    {
        public PaletteBack(Control Owner) : base(Owner) { }
        private Color _color1;
        public Color Color1 { get { return _color1; } set { _color1 = value; Apply(c => c.BackColor = value); } }
        public Color Color2 { get; set; }
        public PaletteColorStyle ColorStyle { get; set; }
        public PaletteGraphicsHint GraphicsHint { get; set; }
        private Image _image;
        public Image Image { get { return _image; } set { _image = value; Apply(c => c.BackgroundImage = value); } }
        public PaletteImageStyle ImageStyle { get; set; }
    }

    /// <summary>
    /// Border settings are only stored and never drawn in this stub, while Krypton paints borders
    /// with this colour, width and rounding.
    /// </summary>
    public class PaletteBorder
    {
        public Color Color1 { get; set; }
        public PaletteDrawBorders DrawBorders { get; set; }
        public PaletteGraphicsHint GraphicsHint { get; set; }
        public int Rounding { get; set; }
        public int Width { get; set; }
    }

    public class PaletteText : PaletteOwned
    {
        public PaletteText(Control Owner) : base(Owner) { }
        private Font _font;
        public Font Font { get { return _font; } set { _font = value; Apply(c => c.Font = value); } }
        private Color _color1;
        public Color Color1 { get { return _color1; } set { _color1 = value; Apply(c => c.ForeColor = value); } }
        public Color Color2 { get; set; }
        public PaletteColorStyle ColorStyle { get; set; }
        public PaletteTextHint Hint { get; set; }
        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
        public InheritBool MultiLine { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
    }

    public class PaletteImageAlign
    {
        public PaletteRelativeAlign ImageH { get; set; }
        public PaletteRelativeAlign ImageV { get; set; }
    }

    public class PaletteContent : PaletteText
    {
        public PaletteContent(Control Owner) : base(Owner) { ShortText = new PaletteText(Owner); LongText = new PaletteText(null); }
        public Padding Padding { get; set; }
        public PaletteText ShortText { get; private set; }
        public PaletteText LongText { get; private set; }
        public PaletteImageAlign Image { get; } = new PaletteImageAlign();
    }

    /// <summary>One state of a control: its back, border and content, and those of its parts.</summary>
    public class PaletteState
    {
        private readonly Control _owner;
        private PaletteState _comboBox, _item;
        public PaletteState(Control Owner)
        {
            _owner = Owner;
            Back = new PaletteBack(Owner);
            Content = new PaletteContent(Owner);
            DropBack = new PaletteBack(null);
        }
        public PaletteBack Back { get; private set; }
        public PaletteBorder Border { get; } = new PaletteBorder();
        public PaletteContent Content { get; private set; }
        public PaletteText ShortText { get { return Content.ShortText; } }
        public PaletteBack DropBack { get; private set; }
        public PaletteState ComboBox { get { return _comboBox ?? (_comboBox = new PaletteState(_owner)); } }
        public PaletteState Item { get { return _item ?? (_item = new PaletteState(null)); } }
    }

    /// <summary>The text and image a Krypton control shows; both are those of the control itself.</summary>
    public class ContentValues
    {
        private readonly Control _owner;
        public ContentValues(Control Owner) { _owner = Owner; }
        public string Text { get { return _owner.Text; } set { _owner.Text = value; } }
        public string ExtraText { get; set; }
        public Image Image
        {
            get { return (_owner as ButtonBase)?.Image ?? (_owner as Label)?.Image; }
            set
            {
                if (_owner is ButtonBase) ((ButtonBase)_owner).Image = value;
                else if (_owner is Label) ((Label)_owner).Image = value;
            }
        }
    }

    public class KryptonForm : Form
    {
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ContentValues(this);
            StateCommon = new PaletteState(this);
            StateNormal = new PaletteState(this);
            // States made with a null owner keep their settings but apply none of them, so
            // pressed, tracking, disabled and override styling never shows in this stub; Krypton
            // switches to these states as the button is pressed, hovered, disabled, focused or
            // made default.
            StatePressed = new PaletteState(null);
            StateTracking = new PaletteState(null);
            StateDisabled = new PaletteState(null);
            OverrideDefault = new PaletteState(null);
            OverrideFocus = new PaletteState(null);
        }
        public ContentValues Values { get; private set; }
        public ButtonStyle ButtonStyle { get; set; }
        public VisualOrientation Orientation { get; set; }
        public PaletteMode PaletteMode { get; set; }
        public PaletteState StateCommon { get; private set; }
        public PaletteState StateNormal { get; private set; }
        public PaletteState StatePressed { get; private set; }
        public PaletteState StateTracking { get; private set; }
        public PaletteState StateDisabled { get; private set; }
        public PaletteState OverrideDefault { get; private set; }
        public PaletteState OverrideFocus { get; private set; }
    }

    public class KryptonCheckButton : CheckBox
    {
        public KryptonCheckButton()
        {
            // Pressing a check button leaves the focus where it is, so a drop-down it opens
            // keeps the focus it is given.
            SetStyle(ControlStyles.Selectable, false);
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            Values = new ContentValues(this);
            StateCommon = new PaletteState(this);
            StateNormal = new PaletteState(this);
            StatePressed = new PaletteState(null);
            StateTracking = new PaletteState(null);
            StateDisabled = new PaletteState(null);
            StateCheckedNormal = new PaletteState(null);
            StateCheckedPressed = new PaletteState(null);
            StateCheckedTracking = new PaletteState(null);
            OverrideDefault = new PaletteState(null);
            OverrideFocus = new PaletteState(null);
        }
        public ContentValues Values { get; private set; }
        public ButtonStyle ButtonStyle { get; set; }
        public VisualOrientation Orientation { get; set; }
        public PaletteMode PaletteMode { get; set; }
        public PaletteState StateCommon { get; private set; }
        public PaletteState StateNormal { get; private set; }
        public PaletteState StatePressed { get; private set; }
        public PaletteState StateTracking { get; private set; }
        public PaletteState StateDisabled { get; private set; }
        public PaletteState StateCheckedNormal { get; private set; }
        public PaletteState StateCheckedPressed { get; private set; }
        public PaletteState StateCheckedTracking { get; private set; }
        public PaletteState OverrideDefault { get; private set; }
        public PaletteState OverrideFocus { get; private set; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox() { Values = new ContentValues(this); StateCommon = new PaletteState(this); }
        public ContentValues Values { get; private set; }
        public PaletteState StateCommon { get; private set; }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel() { AutoSize = true; BackColor = Color.Transparent; Values = new ContentValues(this); StateCommon = new PaletteState(this); StateNormal = new PaletteState(this); }
        public ContentValues Values { get; private set; }
        public PaletteState StateCommon { get; private set; }
        public PaletteState StateNormal { get; private set; }
    }

    public class KryptonWrapLabel : Label
    {
        public KryptonWrapLabel() { AutoSize = true; BackColor = Color.Transparent; StateCommon = new PaletteText(this); StateNormal = new PaletteState(this); }
        public PaletteText StateCommon { get; private set; }
        public PaletteState StateNormal { get; private set; }
    }

    /// <summary>A small button shown at the right inside a text box.</summary>
    public class ButtonSpecAny : Component
    {
        public PaletteRelativeEdgeAlign Edge { get; set; }
        public PaletteButtonStyle Style { get; set; }
        public PaletteButtonSpecStyle Type { get; set; }
        public string UniqueName { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public event EventHandler Click;
        internal void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public class ButtonSpecCollection : List<ButtonSpecAny>
    {
        private readonly Control _owner;
        public ButtonSpecCollection(Control Owner) { _owner = Owner; }
        /// <summary>
        /// Only AddRange makes a child Button for a spec; Add, Remove and Clear, inherited from
        /// List, add or remove no button. In Krypton the collection itself drives which buttons are
        /// drawn inside the text box, so removing a spec hides its button.
        /// </summary>
        public new void AddRange(IEnumerable<ButtonSpecAny> Specs)
        {
            foreach (var spec in Specs)
            {
                Add(spec);
                var button = new Button { Dock = DockStyle.Right, Width = 24, Text = spec.Text, Image = spec.Image, Cursor = Cursors.Default };
                button.Click += (s, e) => spec.PerformClick();
                _owner.Controls.Add(button);
            }
        }
    }

    public class KryptonTextBox : TextBox
    {
        public KryptonTextBox() { StateCommon = new PaletteState(this); ButtonSpecs = new ButtonSpecCollection(this); }
        public PaletteState StateCommon { get; private set; }
        public bool UseMnemonic { get; set; }
        public ButtonSpecCollection ButtonSpecs { get; private set; }
    }

    public class KryptonNumericUpDown : NumericUpDown
    {
        public KryptonNumericUpDown() { StateCommon = new PaletteState(this); }
        public PaletteState StateCommon { get; private set; }
    }

    /// <summary>An entry of a Krypton list: it shows its short text.</summary>
    public class KryptonListItem : Component
    {
        public KryptonListItem() : this("", "") { }
        public KryptonListItem(string ShortText) : this(ShortText, "") { }
        public KryptonListItem(string ShortText, string LongText) { this.ShortText = ShortText; this.LongText = LongText; }
        public string ShortText { get; set; }
        public string LongText { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public override string ToString() { return ShortText; }
    }

    public class KryptonListBox : ListBox
    {
        public KryptonListBox() { StateCommon = new PaletteState(this); }
        public PaletteState StateCommon { get; private set; }
        public ButtonStyle ItemStyle { get; set; }
        /// <summary>The inner list box; here the control itself.</summary>
        public ListBox ListBox { get { return this; } }
    }

    public class KryptonCheckedListBox : CheckedListBox
    {
        public KryptonCheckedListBox() { StateCommon = new PaletteState(this); }
        public PaletteState StateCommon { get; private set; }
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public KryptonComboBox() { StateCommon = new PaletteState(this); }
        public PaletteState StateCommon { get; private set; }
        public ButtonStyle DropButtonStyle { get; set; }
        public PaletteBackStyle DropBackStyle { get; set; }
        public bool UseMnemonic { get; set; }
        /// <summary>The inner combo box; here the control itself.</summary>
        public ComboBox ComboBox { get { return this; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public KryptonPanel() { StateCommon = new PaletteBack(this); }
        public PaletteBack StateCommon { get; private set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A group box whose children sit on its Panel.</summary>
    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        public KryptonGroupBox()
        {
            Panel = new KryptonPanel { BackColor = Color.Transparent };
            Controls.Add(Panel);
            Values = new ContentValues(this);
            StateCommon = new PaletteState(this);
        }
        public KryptonPanel Panel { get; private set; }
        public ContentValues Values { get; private set; }
        public PaletteState StateCommon { get; private set; }
        public VisualOrientation CaptionEdge { get; set; }
        public double CaptionOverlap { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The panel fills the box below its caption, also while layout is suspended.</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Panel.Bounds = DisplayRectangle;
        }
    }

    public class KryptonTrackBar : TrackBar
    {
        public PaletteBackStyle BackStyle { get; set; }
        public bool DrawBackground { get; set; }
        public bool VolumeControl { get; set; }
    }

    public class KryptonPalette : Component
    {
        public KryptonPalette(IContainer Container) { Container.Add(this); }
        public InheritBool AllowFormChrome { get; set; }
        public PaletteMode BasePaletteMode { get; set; }
    }

    public class KryptonManager : Component
    {
        public KryptonManager(IContainer Container) { Container.Add(this); }
        public bool GlobalAllowFormChrome { get; set; }
        public bool GlobalApplyToolstrips { get; set; }
        public KryptonPalette GlobalPalette { get; set; }
        public PaletteModeManager GlobalPaletteMode { get; set; }
    }

    public static class KryptonMessageBox
    {
        /// <summary>
        /// Every overload shows a plain Windows Forms message box, without the palette styling that
        /// Krypton gives its message box.
        /// </summary>
        public static DialogResult Show(string Text) { return MessageBox.Show(Text); }
        public static DialogResult Show(string Text, string Caption) { return MessageBox.Show(Text, Caption); }
        public static DialogResult Show(string Text, string Caption, MessageBoxButtons Buttons) { return MessageBox.Show(Text, Caption, Buttons); }
        public static DialogResult Show(string Text, string Caption, MessageBoxButtons Buttons, MessageBoxIcon Icon) { return MessageBox.Show(Text, Caption, Buttons, Icon); }
        public static DialogResult Show(string Text, string Caption, MessageBoxButtons Buttons, MessageBoxIcon Icon, MessageBoxDefaultButton DefaultButton) { return MessageBox.Show(Text, Caption, Buttons, Icon, DefaultButton); }
        public static DialogResult Show(IWin32Window Owner, string Text, string Caption, MessageBoxButtons Buttons, MessageBoxIcon Icon) { return MessageBox.Show(Owner, Text, Caption, Buttons, Icon); }
    }
}
