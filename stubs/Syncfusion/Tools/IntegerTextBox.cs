// Stand-in for the Syncfusion integer text box (Syncfusion.Windows.Forms.Tools.IntegerTextBox), written for
// this program on top of a Windows Forms TextBox. It is not the Syncfusion product.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A text box for a whole number between MinValue and MaxValue. Only digits (and a leading minus
    /// sign when MinValue is negative) can be typed; on leaving the box a value outside the range is
    /// set to the nearest bound. IntegerValue is the number in Text, 0 when Text is empty.
    /// </summary>
    public class IntegerTextBox : TextBoxExt, ISupportInitialize
    {
        /// <summary>
        /// Creates a box for any long value.
        /// </summary>
        public IntegerTextBox()
        {
            MinValue = long.MinValue;
            MaxValue = long.MaxValue;
        }

        /// <summary>
        /// The number in the box; setting it writes its text.
        /// </summary>
        public long IntegerValue
        {
            get
            {
                long value;
                return long.TryParse(Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value) ? value : 0L;
            }
            set { Text = value.ToString(CultureInfo.CurrentCulture); }
        }

        /// <summary>The smallest value.</summary>
        public long MinValue { get; set; }

        /// <summary>The largest value.</summary>
        public long MaxValue { get; set; }

        /// <summary>The text shown for no value.</summary>
        public string NullString { get; set; }

        /// <summary>The background colour.</summary>
        public Color BackGroundColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        /// <summary>Starts designer initialization.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Ends designer initialization.</summary>
        public void EndInit()
        {
        }

        /// <summary>
        /// Lets through digits, control keys, and a leading minus sign when negative values are allowed.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            bool minus = e.KeyChar == '-' && MinValue < 0 && SelectionStart == 0 && !Text.Contains("-");
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && !minus)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Sets a value outside MinValue..MaxValue to the nearest bound.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            if (Text.Length > 0)
            {
                long value = IntegerValue;
                if (value < MinValue)
                {
                    IntegerValue = MinValue;
                }
                else if (value > MaxValue)
                {
                    IntegerValue = MaxValue;
                }
            }
            base.OnValidating(e);
        }
    }
}
