using System;
using System.Globalization;
using System.Windows.Forms;

namespace TeldenexMain
{
    /// <summary>
    /// Text box for a number within [min, max] in the current culture. Text that is not such a
    /// number is refused with a message when the box loses focus, and the last valid text comes
    /// back, so readers of Text only ever see a valid value.
    /// </summary>
    public class NumericEntryTextBox : TextBox
    {
        private string mName;
        private double mMin;
        private double mMax;
        private string mUnits;
        private string mLastValid;

        public NumericEntryTextBox(string name, double min, double max, double resolution, string units)
        {
            mName = name;
            mMin = min;
            mMax = max;
            mUnits = units;
            mLastValid = "";
        }

        /// <summary>True when the text is a number within [min, max].</summary>
        public bool IsValidated
        {
            get
            {
                double value;
                return Double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
                    && value >= mMin && value <= mMax;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (IsValidated) mLastValid = Text;
            base.OnTextChanged(e);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (!IsValidated)
            {
                MessageBox.Show(mName + " must be between " + mMin.ToString(CultureInfo.CurrentCulture) + " and " +
                                mMax.ToString(CultureInfo.CurrentCulture) + " " + mUnits + ".",
                                mName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Text = mLastValid;
            }
            base.OnValidating(e);
        }
    }
}
