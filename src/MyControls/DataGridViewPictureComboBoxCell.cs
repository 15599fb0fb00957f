using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// Shows the atlas picture of its value (value / ValueMultiplier is the picture index) and
    /// edits the value by picking a picture in a PictureComboBox.
    /// </summary>
    public class DataGridViewPictureComboBoxCell : DataGridViewCell
    {
        private PictureAtlas Atlas
        {
            get { return (OwningColumn as DataGridViewPictureComboBoxColumn).Atlas; }
        }

        public override Type EditType
        {
            get { return typeof(DataGridViewPictureComboBoxEditingControl); }
        }

        public override Type FormattedValueType
        {
            get { return typeof(Image); }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value == null || Atlas.Picture == null)
                return null;
            return Atlas.GetPictureByIndex(Convert.ToInt32(value) / Atlas.ValueMultiplier);
        }

        /// <summary>
        /// The editing control hands back the chosen value, which is converted to the type of the
        /// value it replaces.
        /// </summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            return Convert.ChangeType(formattedValue, Value != null ? Value.GetType() : ValueType);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            PictureComboBox comboBox = DataGridView.EditingControl as PictureComboBox;
            comboBox.Atlas = Atlas;
            comboBox.ItemHeight = Atlas.ItemSize.Height;
            comboBox.SelectedItem = Convert.ToInt32(GetValue(rowIndex));
        }

        protected override Size GetPreferredSize(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex, Size constraintSize)
        {
            return Atlas.ItemSize + new Size(4, 4);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
            using (Brush back = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
                graphics.FillRectangle(back, cellBounds);
            PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            Image picture = formattedValue as Image;
            if (picture != null)
            {
                graphics.DrawImageUnscaled(picture,
                    cellBounds.Left + (cellBounds.Width - picture.Width) / 2,
                    cellBounds.Top + (cellBounds.Height - picture.Height) / 2);
                // GetFormattedValue cut this picture for this paint alone.
                picture.Dispose();
            }
        }
    }

    /// <summary>
    /// The PictureComboBox that edits a DataGridViewPictureComboBoxCell. Its formatted value is
    /// the selected item, the value that the chosen picture stands for.
    /// </summary>
    public class DataGridViewPictureComboBoxEditingControl : PictureComboBox, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }

        public object EditingControlFormattedValue
        {
            get { return SelectedItem; }
            set { SelectedItem = value; }
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.Default; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            BackColor = dataGridViewCellStyle.BackColor;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return SelectedItem;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }
    }
}
