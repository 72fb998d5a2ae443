// Stand-in for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit), which no package registry
// serves: each class is the matching Windows Forms control with the members this program calls.
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteMode { ProfessionalOffice2003 }

    [System.Flags]
    public enum PaletteDrawBorders { Top = 1, Bottom = 2, Left = 4, Right = 8 }

    public enum PaletteImageStyle { Inherit }

    public enum PaletteGraphicsHint { None }

    /// <summary>Border settings of one state; Color1 is the border colour.</summary>
    public class PaletteBorder
    {
        public Color Color1;
        public PaletteDrawBorders DrawBorders;
        public PaletteImageStyle ImageStyle;
        public PaletteGraphicsHint GraphicsHint;
        public int Rounding;
        public int Width;
    }

    /// <summary>Content settings of one state; a font set here is applied to the owner.</summary>
    public class PaletteContent
    {
        private readonly Control owner;
        private Font font;
        public PaletteContent(Control owner) { this.owner = owner; }
        public Font Font
        {
            get { return font; }
            set { font = value; if (value != null) owner.Font = value; }
        }
    }

    /// <summary>One state (common, normal, active) of a Krypton control.</summary>
    public class PaletteState
    {
        public PaletteBorder Border = new PaletteBorder();
        public PaletteContent Content;
        public PaletteState(Control owner) { Content = new PaletteContent(owner); }
    }

    /// <summary>Short text settings of a label; Color1 colours the label's text.</summary>
    public class PaletteShortText
    {
        private readonly Control owner;
        public PaletteShortText(Control owner) { this.owner = owner; }
        public Color Color1 { get { return owner.ForeColor; } set { owner.ForeColor = value; } }
    }

    public class LabelState
    {
        public PaletteShortText ShortText;
        public LabelState(Control owner) { ShortText = new PaletteShortText(owner); }
    }

    /// <summary>Button content: Text is the button's text.</summary>
    public class ButtonValues
    {
        private readonly Control owner;
        public ButtonValues(Control owner) { this.owner = owner; }
        public string Text { get { return owner.Text; } set { owner.Text = value; } }
    }

    public class KryptonForm : Form { }

    public class KryptonPanel : Panel, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonLabel : Label
    {
        public LabelState StateCommon;
        public KryptonLabel() { AutoSize = true; StateCommon = new LabelState(this); }
    }

    public class KryptonTextBox : TextBox
    {
        public bool AlwaysActive;
        public PaletteMode PaletteMode;
        public PaletteState StateActive, StateCommon, StateNormal;
        public KryptonTextBox()
        {
            StateActive = new PaletteState(this);
            StateCommon = new PaletteState(this);
            StateNormal = new PaletteState(this);
        }
    }

    public class KryptonComboBox : ComboBox { }

    public class KryptonButton : Button
    {
        public ButtonValues Values;
        public KryptonButton() { Values = new ButtonValues(this); }
    }

    public class KryptonCheckBox : CheckBox { }

    public class KryptonGroupBox : GroupBox { }

    public class KryptonDataGridView : DataGridView { }
}
