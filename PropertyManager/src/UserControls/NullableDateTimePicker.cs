using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PropertyManager.UserControls
{
    /// <summary>
    /// NullableDateTimePicker - A replacement for the standard DateTimePicker.
    /// This version supports the ability for the DateTimePicker to be "empty",
    /// thereby returning a Value of null to indicate such.
    /// </summary>
    
    [ComVisible(false)]
    public class NullableDateTimePicker : DateTimePicker
    {
        #region Codes for unhandled notifications
        private struct NMHDR
        {
            public IntPtr HwndFrom;
            public IntPtr IdFrom;
            public int Code;
        }
        #endregion

        DateTimePickerFormat _format = DateTimePickerFormat.Long;
        bool _isNull;
        string _nullValue;
        string _customFormat;
        string _formatAsString;


        #region Constructors
        /// <summary>
        /// Default constructor for the NullableDateTimePicker class.
        /// </summary>
        public NullableDateTimePicker()
        {
            // The base picker stays in Custom format for its whole life, so blanking can work by
            // swapping base.CustomFormat; the public Format below is tracked separately.
            base.Format = DateTimePickerFormat.Custom;

            // NullValue must be set before Format, because SetFormat and SetToNullValue read it
            // and the field starts out null.
            this.NullValue = " ";
            this.Format = DateTimePickerFormat.Long;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the date/time value assigned to the control.
        /// </summary>
        /// <value></value>
        /// <returns>The <see cref="T:System.DateTime"></see> value assigned to the control. If the Value is null this component will blank its display</returns>
        /// <exception cref="T:System.ArgumentOutOfRangeException"><see cref="P:System.Windows.Forms.DateTimePicker.Value"></see> is set earlier than <see cref="P:System.Windows.Forms.DateTimePicker.MinDate"></see> or later than <see cref="P:System.Windows.Forms.DateTimePicker.MaxDate"></see>.</exception>
        [Browsable(false)]
        [Bindable(true)]
        public new object Value 
		{
            get 
			{
                if(_isNull)
                    return null;
                else
                    return base.Value;
            }
            set 
			{
                // Both null and DBNull blank the control, so data binding to a nullable database
                // column can clear it.
                if(value==null || value==System.DBNull.Value)
                {
                    SetToNullValue();
                }
                else
                {
                    // Leave the null state first so the real format pattern is restored before the
                    // date is shown.
                    SetToDateTimeValue();
                    // Any non-null value that is not a DateTime throws InvalidCastException here.
                    base.Value = (DateTime)value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the format of the date and time displayed in the control.
        /// </summary>
        /// <value></value>
        /// <returns>One of the <see cref="T:System.Windows.Forms.DateTimePickerFormat"></see> values. The default is DateTimePickerFormat.Long.</returns>
        [DefaultValue(DateTimePickerFormat.Long)]
        [TypeConverter(typeof(Enum))]
        [Browsable(true)]
        public new DateTimePickerFormat Format 
        { 
            get
            { 
                return _format;
            }
            set 
            { 
                _format=value;
                // While blank, only the field is stored; the pattern is applied when a date is
                // next set through SetToDateTimeValue.
                if(!_isNull)
                    SetFormat();
                OnFormatChanged(EventArgs.Empty);
            } 
        }

        /// <summary>
        /// Gets or sets the custom date/time format string.
        /// </summary>
        /// <value></value>
        /// <returns>A string that represents the custom date/time format. The default is null.</returns>
        /// <seealso cref="P:System.Windows.Forms.DateTimePicker.Format"/>
        /// <seealso cref="E:System.Windows.Forms.DateTimePicker.FormatChanged"/>
        /// <seealso cref="P:System.Windows.Forms.DateTimePicker.CalendarMonthBackColor"/>        
        public new string CustomFormat
        {
            // Setting this does not refresh the display; it takes effect only when SetFormat next
            // runs with Format set to Custom.
            get { return _customFormat; }
            set { _customFormat = value; }
        }

        /// <summary>
        /// Gets or sets the NullValue.
        /// </summary>
        /// <value>A string that represents the NullValue. The default is a single space.</value>
        [DefaultValue(" ")]
        [Category("Behavior")]
        [Browsable(true)]
        [Description("The string used to display null values in the control")]
        public string NullValue 
        { 
            get
            {
                return _nullValue;
            }
            set
            {
                _nullValue = value;
            }
        }

        /// <summary>
        /// Property that store last format string as string
        /// </summary>
        private string FormatAsString
        {
            set 
            {
                _formatAsString = value;
                // Writing through to the base CustomFormat is what actually changes the displayed
                // text.
                base.CustomFormat = value;                
            }
            get { return _formatAsString; }
        }
        #endregion

        #region Private Methods
        private void SetFormat()
        {
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            DateTimeFormatInfo info = culture.DateTimeFormat;

            // Patterns come from the current thread culture, so a culture change is only picked up
            // on the next SetFormat call.
            switch(_format)
            {
                case DateTimePickerFormat.Long :
                    FormatAsString = info.LongDatePattern;
                    break;
                case DateTimePickerFormat.Short : 
                    FormatAsString = info.ShortDatePattern;
                    break;
                case DateTimePickerFormat.Time : 
                    FormatAsString = info.ShortTimePattern;
                    break;
                case DateTimePickerFormat.Custom :
                    FormatAsString = CustomFormat;
                    break;
            }
        }

        private void SetToNullValue()
        {
            _isNull=true;
            // The null text is wrapped in single quotes so the picker shows it literally instead
            // of reading its letters as date codes; an empty or null NullValue falls back to a
            // single space.
            base.CustomFormat = (null != _nullValue && _nullValue != string.Empty) ? "'" + _nullValue + "'" : " ";
        }

        private void SetToDateTimeValue()
        {
            // This runs only on the change from blank to dated, so ValueChanged fires for that
            // change even when the underlying date itself is the same.
            if(_isNull)
            {
                SetFormat();
                _isNull=false;
                base.OnValueChanged(new System.EventArgs ());
            }
        }
        #endregion

		#region Override Methods
		/// <summary>
        /// This method modified the default behavior of the control. It watches windows mesages and detects ones
        /// indicating that date on the control has been modified by clicking by mouse on control buttons.
        /// </summary>
        /// <param name="m">Windows message object</param>
        protected override void WndProc(ref Message m)
        {
            // Notifications are inspected only while blank, so a user action in the picker can
            // switch it back to showing a date.
            if(_isNull)
            {
                //if some message indicating that date has been selected for the control change the control state to be not null
                if(m.Msg==0x4e) //0x4e == WM_NOTIFY
                {
                    NMHDR note=(NMHDR)m.GetLParam(typeof(NMHDR));                        
                    // Either of these two notification codes, whichever arrives first, ends the
                    // blank state before the base control handles the message.
                    if(note.Code==-746 || note.Code==-722)
                    {           
                        SetToDateTimeValue();                         
                    }
                }

            }
            base.WndProc(ref m);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Delete blanks the control and raises ValueChanged itself, because the base picker's
            // value does not change.
            if(e.KeyCode==Keys.Delete)
            {
                Value = null;
                OnValueChanged(EventArgs.Empty);
            }
            base.OnKeyUp(e);
        }

        /// <summary>
        /// Override the OnValueChanged event
        /// </summary>
        /// <param name="eventargs">An EventArgs that contains the event data.</param>
        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
        }

        #endregion
    }
}
