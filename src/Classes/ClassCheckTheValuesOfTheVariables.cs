/*
 * Validates a numeric input against an inclusive range and, when the target control is a
 * NumericUpDown, sets its decimal places, step and limits, then returns the value shifted down by
 * an offset and scaled by the chosen number of decimal places. The two overloads differ only in
 * taking the input as text or as a long, and share the same range check, offset subtraction and
 * power-of-ten scaling. Neither assigns the control's Value, and exceptions are swallowed, so the
 * returned number is the only output.
 */
using System;
using System.Windows.Forms;

namespace pelveRel.Classes
{
    public class ClassCheckTheValuesOfTheVariables
    {
        /// <summary>
        /// Worked example: min 0, max 1000, 1 decimal place, extra 100 and text "250" give 250 in
        /// range, 150 after the offset and 15.0 returned, with the control limited to -10 through
        /// 90.
        /// </summary>
        public decimal CheckTheValuesOfTheVariables(Control ctrName, int iMinimum, long iMaximum, int iDecimalPlaces, decimal dIncrement, int iExtra, string sValue, int iDefault)
        {
            double dValueReceived = 0;
            decimal dResult = 0;

            try
            {
                // double.Parse follows the current culture; text it cannot parse throws, and the
                // catch returns 0 without touching the control.
                dValueReceived = double.Parse(sValue);
                // This is an exact type match, so a class derived from NumericUpDown, or any other
                // control, is skipped and 0 is returned.
                if (ctrName.GetType() == typeof(NumericUpDown))
                {
                    // Both bounds are inclusive; an out-of-range value is replaced by iDefault,
                    // which is then offset and scaled like any other value.
                    if (iMinimum <= dValueReceived && dValueReceived <= iMaximum)
                        { dResult = System.Convert.ToDecimal(dValueReceived); }
                    else
                        { dResult = iDefault; }

                    ((NumericUpDown)ctrName).DecimalPlaces = iDecimalPlaces;
                    ((NumericUpDown)ctrName).Increment = dIncrement;
                    // If setting DecimalPlaces or Increment throws, execution jumps to the catch
                    // and the unscaled value from the range check is returned.
                    dResult = dResult - iExtra;
                    // Only 0 to 4 decimal places are handled; any other count leaves Minimum and
                    // Maximum unchanged and returns the offset value unscaled.
                    switch (iDecimalPlaces)
                    {
                        // The divisor is 10 raised to the decimal places, so whole stored numbers
                        // become fractional display units; the limits get the same offset and
                        // divisor as the value.
                        case 0:
                            ((NumericUpDown)ctrName).Minimum = (decimal)(iMinimum - iExtra) / 1;
                            ((NumericUpDown)ctrName).Maximum = (decimal)(iMaximum - iExtra) / 1;
                            dResult = dResult / 1;
                            break;
                        case 1:
                            ((NumericUpDown)ctrName).Minimum = (decimal)(iMinimum - iExtra) / 10;
                            ((NumericUpDown)ctrName).Maximum = (decimal)(iMaximum - iExtra) / 10;
                            dResult = dResult / 10;
                            break;
                        case 2:
                            ((NumericUpDown)ctrName).Minimum = (decimal)(iMinimum - iExtra) / 100;
                            ((NumericUpDown)ctrName).Maximum = (decimal)(iMaximum - iExtra) / 100;
                            dResult = dResult / 100;
                            break;
                        case 3:
                            ((NumericUpDown)ctrName).Minimum = (decimal)(iMinimum - iExtra) / 1000;
                            ((NumericUpDown)ctrName).Maximum = (decimal)(iMaximum - iExtra) / 1000;
                            dResult = dResult / 1000;
                            break;
                        case 4:
                            ((NumericUpDown)ctrName).Minimum = (decimal)(iMinimum - iExtra) / 10000;
                            ((NumericUpDown)ctrName).Maximum = (decimal)(iMaximum - iExtra) / 10000;
                            dResult = dResult / 10000;
                            break;

                    }

                }
            }
            catch (Exception)
            {
            }


            return dResult;
        }

        public decimal CheckTheValuesOfTheVariables(Control ctrName, int iMinimum, long iMaximum, int iDecimalPlaces, decimal dIncrement, int iExtra, long iValue, int iDefault)
        {
            double dValueReceived = 0;
            decimal dResult = 0;

            try
            {
                // Unlike the text overload, converting a long cannot fail, so only the control
                // property assignments can reach the catch.
                dValueReceived = Convert.ToDouble(iValue);
                if (ctrName.GetType() == typeof(NumericUpDown))
                {
                    if (iMinimum <= dValueReceived && dValueReceived <= iMaximum)
                    { dResult = System.Convert.ToDecimal(dValueReceived); }
                    else
                    { dResult = iDefault; }

                    ((NumericUpDown)ctrName).DecimalPlaces = iDecimalPlaces;
                    ((NumericUpDown)ctrName).Increment = dIncrement;
                    dResult = dResult - iExtra;
                    switch (iDecimalPlaces)
                    {
                        case 0:
                            ((NumericUpDown)ctrName).Minimum = (decimal)(iMinimum - iExtra) / 1;
                            ((NumericUpDown)ctrName).Maximum = (decimal)(iMaximum - iExtra) / 1;
                            dResult = dResult / 1;
                            break;
                        case 1:
                            ((NumericUpDown)ctrName).Minimum = (decimal)(iMinimum - iExtra) / 10;
                            ((NumericUpDown)ctrName).Maximum = (decimal)(iMaximum - iExtra) / 10;
                            dResult = dResult / 10;
                            break;
                        case 2:
                            ((NumericUpDown)ctrName).Minimum = (decimal)(iMinimum - iExtra) / 100;
                            ((NumericUpDown)ctrName).Maximum = (decimal)(iMaximum - iExtra) / 100;
                            dResult = dResult / 100;
                            break;
                        case 3:
                            ((NumericUpDown)ctrName).Minimum = (decimal)(iMinimum - iExtra) / 1000;
                            ((NumericUpDown)ctrName).Maximum = (decimal)(iMaximum - iExtra) / 1000;
                            dResult = dResult / 1000;
                            break;
                        case 4:
                            ((NumericUpDown)ctrName).Minimum = (decimal)(iMinimum - iExtra) / 10000;
                            ((NumericUpDown)ctrName).Maximum = (decimal)(iMaximum - iExtra) / 10000;
                            dResult = dResult / 10000;
                            break;

                    }

                }
            }
            catch (Exception)
            {
            }


            return dResult;
        }


    }


}
