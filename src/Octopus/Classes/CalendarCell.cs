namespace Octopus.Classes
{
    using static ClsFenmevik;
    using System;
    using System.Windows.Forms;

    public class CalendarCell : DataGridViewTextBoxCell
    {
        //Constructor for the CalendarCell
        public CalendarCell()
            : base()
        {
            // The display format is set here so that cells which have not been edited also show
            // dates with dashes.
            this.Style.Format = CGlobal.DateFormat_dash;
        }

        public override void InitializeEditingControl(int rowIndex, object
           initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Set the value of the editing control to the current cell value.
            try
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue,
                    dataGridViewCellStyle);
                CalendarEditingControl ctl =
                    this.DataGridView.EditingControl as CalendarEditingControl;
                ctl.CustomFormat = CGlobal.DateFormat_dash;
                // A negative MaxInputLength makes the method return before the value is loaded,
                // leaving the picker at the value it was given.
                if (this.MaxInputLength < 0)
                    return;
                if (this.Value == null)
                {
                    // A null cell value is shown as the current time.
                    ctl.Value = (DateTime)this.DefaultNewRowValue;
                }
                else
                {
                    DateTime d = DateTime.Now;
                    // A stored DateTime is used as it is; a parsable string is shown as the parsed
                    // date.
                    if (DateTime.TryParse(this.Value.ToString(), out d))
                        ctl.Value = this.Value is DateTime ? (DateTime)this.Value : d;
                    else
                        ctl.Value = (DateTime)this.DefaultNewRowValue;
                }

                // The format is set again after the value is assigned.
                ctl.CustomFormat = CGlobal.DateFormat_dash;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed start to editing never reaches the
                // grid.
                ClsFenmevik.LogError(ex);
            }
        }

        //Defines the cell's editing control as CalendarEditingControl
        public override Type EditType
        {
            get
            {
                return typeof(CalendarEditingControl);
            }
        }

        //Defines the cell's value type as the DateTime value type
        public override Type ValueType
        {
            get
            {
                return typeof(DateTime);
            }
        }

        //Defines the Default value to display when a new row is displayed.
        public override object DefaultNewRowValue
        {
            get
            {
                // A new value is computed on every read, so each new row gets the current time.
                return DateTime.Now;
            }
        }
    }
}
