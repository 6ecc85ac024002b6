// Stand-in for the Sunny.UI control library (not available here), written for this project from its
// callers in 001_ComputerLesseeClient/src (the Designer files and forms). It holds only the types and
// members those files use. Each control derives from the Windows Forms control it looks like;
// style-only properties (Style, colours, Symbol, Radius, ...) just hold their value.
// This file: enums, controls, UIStyleManager and the grid column helpers. Forms.cs: the forms,
// dialogs, tips and the wait window.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle { Custom }

    public enum UIMenuStyle { Custom }

    public enum UICornerRadiusSides { None = 0 }

    /// <summary>Holds a style for the forms of a container; nothing more.</summary>
    public class UIStyleManager : Component
    {
        public UIStyleManager(IContainer container)
        {
            if (container != null) container.Add(this);
        }
    }

    public class UILabel : Label
    {
    }

    public class UISymbolLabel : Label
    {
        public int Symbol { get; set; }
        public UICornerRadiusSides RadiusSides { get; set; }
        public ToolStripStatusLabelBorderSides RectSides { get; set; }
    }

    public class UILinkLabel : LinkLabel
    {
        public UIStyle Style { get; set; }
    }

    public class UIButton : Button
    {
        public UIStyle Style { get; set; }
    }

    public class UISymbolButton : UIButton
    {
        public int Symbol { get; set; }
    }

    /// <summary>A flat button for the header: text at the bottom, a disc of CircleColor above it
    /// where the real control draws its symbol.</summary>
    public class UIHeaderButton : UISymbolButton
    {
        public UIHeaderButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            TextAlign = ContentAlignment.BottomCenter;
        }

        public Color CircleColor { get; set; }
        public Color CircleHoverColor { get; set; }
        public bool ShowCircleHoverColor { get; set; }
        public Color FillColor { get { return BackColor; } set { BackColor = value; } }
        public Color FillHoverColor { get; set; }
        public Color FillPressColor { get; set; }
        public Color FillSelectedColor { get; set; }
        public Color ForeHoverColor { get; set; }
        public Color ForePressColor { get; set; }
        public Color ForeSelectedColor { get; set; }
        public int Radius { get; set; }
        public UICornerRadiusSides RadiusSides { get; set; }
        public ToolStripStatusLabelBorderSides RectSides { get; set; }
        public Point SymbolOffset { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (CircleColor.IsEmpty) return;
            int d = 40, x = (Width - d) / 2, y = Padding.Top;
            using (var b = new SolidBrush(CircleColor))
                e.Graphics.FillEllipse(b, x, y, d, d);
        }
    }

    // The Designers give check boxes and radio buttons a left Padding of 22 for the box the real
    // control draws there; Windows Forms would add it to its own box and cut the text, so it is dropped.
    public class UICheckBox : CheckBox
    {
        public UIStyle Style { get; set; }

        protected override void OnPaddingChanged(System.EventArgs e)
        {
            if (Padding != Padding.Empty) Padding = Padding.Empty; else base.OnPaddingChanged(e);
        }
    }

    public class UIRadioButton : RadioButton
    {
        protected override void OnPaddingChanged(System.EventArgs e)
        {
            if (Padding != Padding.Empty) Padding = Padding.Empty; else base.OnPaddingChanged(e);
        }
    }

    /// <summary>A text box with a grey watermark shown while it is empty and not focused.</summary>
    public class UITextBox : TextBox
    {
        private readonly Label watermark = new Label { ForeColor = Color.Gray, Cursor = Cursors.IBeam, Visible = false };

        public UITextBox()
        {
            Controls.Add(watermark);
            watermark.Click += (s, e) => Focus();
        }

        public string Watermark
        {
            get { return watermark.Text; }
            set { watermark.Text = value; UpdateWatermark(); }
        }

        public Color FillColor { get { return BackColor; } set { BackColor = value; } }
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public int Symbol { get; set; }
        public ContentAlignment TextAlignment { get; set; }

        /// <summary>Enter moves the focus on to the next control.</summary>
        public bool EnterAsTab { get; set; }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (EnterAsTab && keyData == Keys.Enter && Parent != null)
            {
                Parent.SelectNextControl(this, true, true, true, true);
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnTextChanged(System.EventArgs e) { base.OnTextChanged(e); UpdateWatermark(); }
        protected override void OnGotFocus(System.EventArgs e) { base.OnGotFocus(e); UpdateWatermark(); }
        protected override void OnLostFocus(System.EventArgs e) { base.OnLostFocus(e); UpdateWatermark(); }
        protected override void OnResize(System.EventArgs e) { base.OnResize(e); UpdateWatermark(); }

        private void UpdateWatermark()
        {
            watermark.Bounds = ClientRectangle;
            watermark.BackColor = BackColor;
            watermark.Visible = TextLength == 0 && !Focused && !string.IsNullOrEmpty(watermark.Text);
        }
    }

    /// <summary>A combo box that draws its own items (the Designer sets DrawMode.OwnerDrawFixed).</summary>
    public class UIComboboxEx : ComboBox
    {
        public Color ItemSelectForeColor { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                bool selected = (e.State & DrawItemState.Selected) != 0;
                Color fore = selected ? (ItemSelectForeColor.IsEmpty ? SystemColors.HighlightText : ItemSelectForeColor) : ForeColor;
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds, fore,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class UIPanel : Panel
    {
        public UIStyle Style { get; set; }
        public UICornerRadiusSides RadiusSides { get; set; }
        public ContentAlignment TextAlignment { get; set; }
    }

    public class UIFlowLayoutPanel : FlowLayoutPanel
    {
        public ContentAlignment TextAlignment { get; set; }

        public void AddControl(Control control)
        {
            Controls.Add(control);
        }

        /// <summary>Removes and disposes every control in the panel.</summary>
        public void Clear()
        {
            while (Controls.Count > 0)
            {
                Control c = Controls[Controls.Count - 1];
                Controls.Remove(c);
                c.Dispose();
            }
        }
    }

    /// <summary>A grid that shows only the columns added through AddColumn and its kin; each column
    /// is named by its header text and bound by its data property name.</summary>
    public class UIDataGridView : DataGridView
    {
        public UIDataGridView()
        {
            AutoGenerateColumns = false;
        }

        public UIStyle Style { get; set; }
        public int SelectedIndex { get; set; }
        public bool ShowGridLine { get; set; }

        public DataGridViewTextBoxColumn AddColumn(string headerText, string dataPropertyName, int fillWeight,
            DataGridViewContentAlignment alignment, bool readOnly)
        {
            var column = Add(new DataGridViewTextBoxColumn(), headerText, dataPropertyName, fillWeight, readOnly);
            column.DefaultCellStyle.Alignment = alignment;
            return column;
        }

        public DataGridViewCheckBoxColumn AddCheckBoxColumn(string headerText, string dataPropertyName, int fillWeight, bool readOnly)
        {
            return Add(new DataGridViewCheckBoxColumn(), headerText, dataPropertyName, fillWeight, readOnly);
        }

        public DataGridViewButtonColumn AddButtonColumn(string headerText, string dataPropertyName, int fillWeight, bool readOnly)
        {
            return Add(new DataGridViewButtonColumn(), headerText, dataPropertyName, fillWeight, readOnly);
        }

        private T Add<T>(T column, string headerText, string dataPropertyName, int fillWeight, bool readOnly) where T : DataGridViewColumn
        {
            column.Name = headerText;
            column.HeaderText = headerText;
            column.DataPropertyName = dataPropertyName;
            column.FillWeight = fillWeight;
            Columns.Add(column);
            if (readOnly)
            {
                readOnlyColumns.Add(column);
            }
            return column;
        }

        // A read-only column marks its cells one by one, so that a page can open a single cell for
        // editing with cell.ReadOnly = false (Mono keeps a cell of a read-only column read-only).
        private readonly List<DataGridViewColumn> readOnlyColumns = new List<DataGridViewColumn>();

        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount && i < Rows.Count; i++)
            {
                foreach (DataGridViewColumn column in readOnlyColumns)
                {
                    Rows[i].Cells[column.Index].ReadOnly = true;
                }
            }
            base.OnRowsAdded(e);
        }
    }

    public static class UIDataGridViewColumnExtensions
    {
        /// <summary>Gives the column a fixed width (it no longer takes part in fill sizing).</summary>
        public static DataGridViewColumn SetFixedMode(this DataGridViewColumn column, int width)
        {
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column.Width = width;
            return column;
        }

        public static DataGridViewColumn SetSortMode(this DataGridViewColumn column, DataGridViewColumnSortMode sortMode)
        {
            column.SortMode = sortMode;
            return column;
        }
    }
}
