/*
 * Serves as a DateTimePicker editor that a DataGridView hosts inside a cell. The grid reads and
 * writes the value as text in CustomFormat, applies the cell style to it, and asks which keys it
 * wants. Every date change sets valueChanged and marks the current cell dirty, so the grid knows
 * to commit.
 */
using System;
using System.Windows.Forms;

namespace Octopus.Classes
{
    /// <summary>
    /// The date picker that edits a CalendarCell inside a DataGridView.
    /// </summary>
    public class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        private bool valueChanged = false;

        public CalendarEditingControl()
        {
            // With Format set to Custom, CustomFormat decides both the picker's display and the
            // text the grid gets back.
            this.Format = DateTimePickerFormat.Custom;
        }

        // The value as the grid stores it, in the cell's date format.
        public object EditingControlFormattedValue
        {
            get { return this.Value.ToString(this.CustomFormat); }
            set
            {
                if (value is string)
                {
                    DateTime date;
                    // A string that does not parse, such as "abc", sets the current time instead
                    // of throwing; values that are not strings are ignored and leave the date as
                    // it was.
                    this.Value = DateTime.TryParse((string)value, out date) ? date : DateTime.Now;
                }
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
            this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }

        public int EditingControlRowIndex { get; set; }

        // The picker keeps the arrow and paging keys; the grid gets the others.
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops Shift, Ctrl and Alt, so Ctrl+Home still counts as Home.
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    // A key such as Tab goes to the grid whenever the grid wants it, and to the
                    // picker otherwise.
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            // A date edit never changes the cell's size, so the grid need not move the control.
            get { return false; }
        }

        public DataGridView EditingControlDataGridView { get; set; }

        public bool EditingControlValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        // Tells the grid that the cell holds an edited value.
        protected override void OnValueChanged(EventArgs eventargs)
        {
            valueChanged = true;
            // The grid reference is set from outside, so it can still be null when the value
            // changes.
            if (this.EditingControlDataGridView != null)
                this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
