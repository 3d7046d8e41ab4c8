/*
 * Adds range stepping to the lookup tables. GetValues converts each row's code to a number and
 * sorts the numbers in ascending order. GetDirectionAndTimes uses that list to tell whether a
 * change goes up or down and across how many ranges.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MultiF63xxDataLib.LocalizedStrings;

namespace MultiF63xxDataLib
{
    public abstract class ValueLookupDataTable : LookupDataTable
    {
        public ValueLookupDataTable() : base() { }

        private List<double> GetValues ()
        {
            double dblValue = double.MinValue;
            List<double> listOfVoltageCurrentValues = new List<double>();

            foreach (DataRow row in this.Rows)
            {
                if (row["DataString"] != null)
                {
                    // The number comes from the CodeId column, not from the display text.
                    dblValue = VoltageCurrentConstants.GetVoltageCurrentValue(row["CodeId"].ToString());
                    listOfVoltageCurrentValues.Add(dblValue);
                }
            }

            if( listOfVoltageCurrentValues.Count > 0 )
            {
                listOfVoltageCurrentValues.Sort();
            }

            return listOfVoltageCurrentValues;
        }

        public void GetDirectionAndTimes(double oldValue, double newValue, out EDirection enumDirection, out int nTimes)
        {
            nTimes = 0;
            enumDirection = EDirection.Direction_None;

            List<double> listOfVoltageCurrentValues = GetValues();

            int count = listOfVoltageCurrentValues.Count;

            if (count > 0)
            {
                if (newValue > oldValue)
                {
                    enumDirection = EDirection.Direction_Up;
                }
                else if (newValue < oldValue)
                {
                    enumDirection = EDirection.Direction_Down;
                }
                else if (Math.Abs(newValue - oldValue) < Constants.ACCURACY)
                {
                    enumDirection = EDirection.Direction_None;
                }

                // Equal values, or a NaN on either side, leave Direction_None and return with
                // nTimes 0.
                if (enumDirection == EDirection.Direction_None)
                {
                    return;
                }

                int oldIndex = -1;
                int newIndex = -1;


                // List values are multiplied by 1,000,000 before comparing, so oldValue and
                // newValue are given in units one millionth of the list's, and they match within
                // Constants.ACCURACY.
                for (int i = 0; i < count; i++)
                {
                    if (Math.Abs((oldValue - (listOfVoltageCurrentValues[i] * 1000000))) < Constants.ACCURACY)
                    {
                        oldIndex = i;
                        break;
                    }
                }

                for (int i = 0; i < count; i++)
                {
                    if (Math.Abs((newValue - (listOfVoltageCurrentValues[i] * 1000000))) < Constants.ACCURACY)
                    {
                        newIndex = i;
                        break;
                    }
                }

                // With both values found, nTimes is the index distance; with only newValue found
                // it is newIndex+1, as if stepping up from below the first range. For example,
                // with three sorted values, old at index 0 and new at index 2 give Up and 2, and
                // an unmatched old with new at index 1 gives 2. If newValue matches nothing,
                // nTimes stays 0 while the direction is still set.
                if ((newIndex > -1) && (oldIndex < 0))
                {
                    nTimes = (newIndex + 1);
                    return;

                }
                else if ((newIndex > -1) && (oldIndex > -1))
                {
                    nTimes = Math.Abs(oldIndex - newIndex);
                }
            }
        }
    }
}
