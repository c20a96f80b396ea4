/*
 * Adds a scaled bonus to a base value, where the last decimal digit of either number can be held
 * apart as a digit that is carried through unchanged. The remaining digits are combined, then
 * shifted back up by ten, and the saved digit is put back.
 */
using System;

namespace CyteTia
{
    public class SkillImpactDataUtils
    {
        public static long GetAdditionResult(long lBaseValue, long lAddPoint, uint iRatio = 1, 
            bool bAddMiniusByBaseInfo = true, bool bIgnoreBaseLastValue = true, bool bIgnoreAddLastValue = false)
        {
            // A zero ratio or zero bonus returns the base unchanged; a zero base returns lAddPoint
            // as it is, with no ratio or digit handling.
            if (iRatio == 0 || lAddPoint == 0)
            {
                return lBaseValue;
            }

            if (lBaseValue == 0)
            {
                return lAddPoint;
            }

            long lResult = lBaseValue;
            long lBaseLastValue = 0;
            long lHandleBaseValue = lBaseValue;

            if(bIgnoreBaseLastValue)
            {
                // For example, 123 splits into a last digit of 3 and a body of 12; -123 splits
                // into a last digit of 3 and a body of -12.
                if(lBaseValue > 0)
                {
                    lBaseLastValue = lBaseValue % 10;
                    lHandleBaseValue = (lBaseValue - lBaseLastValue) / 10;
                }
                else
                {
                    lBaseLastValue = Math.Abs(lBaseValue) % 10;
                    lHandleBaseValue = (lBaseValue + lBaseLastValue) / 10;
                }
            }

            long lHandleAddValue = lAddPoint;
            if (bIgnoreAddLastValue)
            {
                if (lAddPoint > 0)
                {
                    lHandleAddValue = (lAddPoint - (lAddPoint % 10)) / 10;
                }
                else
                {
                    lHandleAddValue = (lAddPoint + Math.Abs(lAddPoint) % 10) / 10;
                }

                // When only the bonus's digit is ignored, the kept trailing digit comes from the
                // bonus and not from the base.
                if (!bIgnoreBaseLastValue)
                {
                    if (lAddPoint > 0)
                    {
                        lBaseLastValue = lAddPoint % 10;
                    }
                    else
                    {
                        lBaseLastValue = Math.Abs(lAddPoint) % 10;
                    }
                }
            }

            // With neither flag set, the result is just base plus or minus the bonus times the
            // ratio, with no digit handling.
            if ((bIgnoreBaseLastValue || bIgnoreAddLastValue) == false)
            {
                if (bAddMiniusByBaseInfo && lHandleBaseValue < 0)
                {
                    lResult = lHandleBaseValue - lHandleAddValue * iRatio;
                }
                else
                {
                    lResult = lHandleBaseValue + lHandleAddValue * iRatio;
                }
            }
            else
            {
                // Example with the defaults: base 123, bonus 5, ratio 2 gives (12+10)*10+3 = 223;
                // base -123, bonus 5, ratio 1 gives (-12-5)*10-3 = -173.
                if (bAddMiniusByBaseInfo && lBaseValue < 0)
                {
                    lResult = (lHandleBaseValue - lHandleAddValue * iRatio) * 10 - lBaseLastValue;
                }
                else
                {
                    lResult = (lHandleBaseValue + lHandleAddValue * iRatio) * 10 + (bIgnoreBaseLastValue && lBaseValue < 0 ? -lBaseLastValue : lBaseLastValue);
                }
            }

            return lResult;
        }
    }
}
