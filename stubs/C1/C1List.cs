// Stand-in for ComponentOne's C1.Win.C1List (not available): C1Combo is a Windows Forms ComboBox
// (DataSource/DisplayMember/ValueMember, SelectedValue, SelectedIndex, Text); the drop-down
// list's look (styles, caption, row dividers, images, the layout string) is kept, not drawn.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1List
{
    public enum LineStyleEnum { None, Single }

    public enum ComboStyleEnum { DropdownCombo, DropdownList }

    /// <summary>A look of a part of the drop-down list (kept, not drawn).</summary>
    public class Style
    {
    }

    public class GridLines
    {
        public Color Color { get; set; }
        public LineStyleEnum Style { get; set; }
    }

    public class C1Combo : ComboBox, ISupportInitialize
    {
        private ComboStyleEnum comboStyle;

        public C1Combo()
        {
            RowDivider = new GridLines();
            Images = new List<Image>();
        }

        /// <summary>DropdownList lets the user only pick an item; DropdownCombo also lets him type.</summary>
        public ComboStyleEnum ComboStyle
        {
            get { return comboStyle; }
            set
            {
                comboStyle = value;
                DropDownStyle = value == ComboStyleEnum.DropdownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        public Font EditorFont { get { return Font; } set { Font = value; } }
        public Color EditorBackColor { get { return BackColor; } set { BackColor = value; } }
        public Color EditorForeColor { get { return ForeColor; } set { ForeColor = value; } }
        public Cursor MouseCursor { get { return Cursor; } set { Cursor = value; } }
        public CharacterCasing CharacterCasing { get; set; }

        public char AddItemSeparator { get; set; }
        public string Caption { get; set; }
        public int CaptionHeight { get; set; }
        public int ColumnCaptionHeight { get; set; }
        public int ColumnFooterHeight { get; set; }
        public int ContentHeight { get; set; }
        public int EditorHeight { get; set; }
        public long MatchEntryTimeout { get; set; }
        public Color DeadAreaBackColor { get; set; }
        public Color RowSubDividerColor { get; set; }
        public GridLines RowDivider { get; private set; }
        public List<Image> Images { get; private set; }
        public string PropBag { get; set; }
        public Style CaptionStyle { get; set; }
        public Style EvenRowStyle { get; set; }
        public Style OddRowStyle { get; set; }
        public Style FooterStyle { get; set; }
        public Style HeadingStyle { get; set; }
        public Style HighLightRowStyle { get; set; }
        public Style SelectedStyle { get; set; }
        public Style Style { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
