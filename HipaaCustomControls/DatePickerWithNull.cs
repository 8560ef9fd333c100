using System;
using System.Globalization;
using System.Windows.Forms;

namespace HipaaCustomControls
{
    /// <summary>
    /// A date picker that can also hold no date. Text is "" when empty, otherwise the date as MM/dd/yyyy;
    /// FormattedText gives the date as CCYYMMDD (the X12 D8 form) or "" when empty.
    /// </summary>
    public class DatePickerWithNull : DateTimePicker
    {
        static readonly string[] _formats = { "MM/dd/yyyy", "M/d/yyyy", "yyyyMMdd", "MM/dd/yy", "MMddyyyy", "yyyy-MM-dd" };
        bool _isNull = true;

        public DatePickerWithNull()
        {
            Format = DateTimePickerFormat.Custom;
            SetNull(true);
        }

        void SetNull(bool isNull)
        {
            _isNull = isNull;
            CustomFormat = isNull ? " " : "MM/dd/yyyy";
        }

        public override string Text
        {
            get { return _isNull ? "" : Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture); }
            set
            {
                DateTime date;
                if (value != null && DateTime.TryParseExact(value.Trim(), _formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    Value = date;
                    SetNull(false);
                }
                else
                    SetNull(true);
            }
        }

        /// <summary>The date as CCYYMMDD, or "" when no date is set.</summary>
        public string FormattedText
        {
            get { return _isNull ? "" : Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture); }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            SetNull(false);
            base.OnValueChanged(eventargs);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Delete or Backspace empties the date.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                SetNull(true);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
    }
}
