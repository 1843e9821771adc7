/*
 * A borderless, topmost calendar popup for choosing one date. SelectDateTime creates the form for
 * a parent control, copies the date range when that control is a DatePicker, shows it modally just
 * below or above the control, and writes the clicked date back through the ref argument. Clicking
 * a date is the only path that returns OK; the cancel button, Escape and losing focus all close
 * with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyteNor.Common.Windows.Forms
{
    public partial class DateTimePickerForm : Form
    {
        private DateTime _dtSelected = DateTime.MinValue;

        public DateTime SelectedDate
        {
            get 
            { 
                return _dtSelected; 
            }
            set 
            {
                // Dates outside the calendar's range fall back to today; for example, the field's
                // initial DateTime.MinValue is always below a MonthCalendar's minimum and becomes
                // DateTime.Now.
                _dtSelected =
                (
                    this.MonthCalendar.MinDate <= value && value <= this.MonthCalendar.MaxDate
                ) ? value : DateTime.Now;

                MonthCalendar.SetDate(_dtSelected); 
            }
        }

        public static bool SelectDateTime(UserControl ctrlParent, ref DateTime dtSelected)
        {
            bool bolReturn  = false;
            if (ctrlParent != null)
            {
                DateTimePickerForm frmPicker            = new DateTimePickerForm(ctrlParent);
                // The type is matched by its full name; the range is copied before SelectedDate is
                // set so that the range check in its setter uses the DatePicker limits.
                if (ctrlParent.GetType().FullName.Equals("CyteNor.Common.Windows.Controls.DatePicker"))
                {
                    frmPicker.MonthCalendar.MinDate     = ((CyteNor.Common.Windows.Controls.DatePicker)ctrlParent).MinValue;
                    frmPicker.MonthCalendar.MaxDate     = ((CyteNor.Common.Windows.Controls.DatePicker)ctrlParent).MaxValue;
                }
                frmPicker.SelectedDate                  = dtSelected;
                frmPicker._parentControl                = ctrlParent;
                // The parent's form is the owner; dtSelected is left unchanged unless a date was
                // clicked.
                if (frmPicker.ShowDialog(ctrlParent.ParentForm) == DialogResult.OK)
                {
                    dtSelected                          = frmPicker.SelectedDate;
                    bolReturn                           = true;
                }
                ctrlParent.Focus();
            }
            return bolReturn;
        }

        private UserControl _parentControl              = null;

        protected DateTimePickerForm()
        {
            this.InitializeComponent();
        }

        protected DateTimePickerForm( UserControl cltrParent ) 
            : this()
        {
            this._parentControl                         = cltrParent;
        }
        
        private void btnClose_Click( object sender, EventArgs e )
        {
            this.DialogResult                           = DialogResult.Cancel;
            this.Close();
        }

        private void DateTimePickerForm_KeyDown( object sender, KeyEventArgs e )
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape reuses the Leave handler to cancel and close.
                MonthCalendar_Leave(null, null);
            }
        }

        private void DateTimePickerForm_Leave( object sender, EventArgs e )
        {
            this.DialogResult                           = DialogResult.Cancel;
            this.Close();
        }
        
        private void DateTimePickerForm_Load( object sender, EventArgs e )
        {
            if ( this._parentControl != null )
            {
                Point pointLocation                     = this._parentControl.PointToScreen(new Point(0, 0));
                Screen screenCurrent                    = Screen.FromPoint(pointLocation);

                // Opens below the control when it fits, otherwise above it. For example, a control
                // at screen Y 600 and 20 high, with this 182-high form and a 768-high working
                // area, gives 802, which is not below 768, so the form goes to Y 418.
                if
                (
                    pointLocation.Y + this._parentControl.Height +
                    this.Height < screenCurrent.WorkingArea.Height
                )
                {
                    pointLocation.Y                    += this._parentControl.Height;
                }
                else
                {
                    pointLocation.Y                    -= this.Height;
                }
                this.Location                           = pointLocation;
            }
        }
        
        private void MonthCalendar_DateSelected( object sender, DateRangeEventArgs e )
        {
            // Only the start of the range is kept, which for a single click is the clicked day.
            this._dtSelected                            = e.Start;
            this.DialogResult                           = DialogResult.OK;
            this.Close();
        }
        
        private void MonthCalendar_KeyDown( object sender, KeyEventArgs e )
        {
            // Forwards to the form's handler so that Escape pressed while the calendar has focus
            // also cancels.
            DateTimePickerForm_KeyDown(sender, e);
        }

        private void MonthCalendar_Leave( object sender, EventArgs e )
        {
            this.DialogResult                           = DialogResult.Cancel;
            this.Close();
        }
    }
}
