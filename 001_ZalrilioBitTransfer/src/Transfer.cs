/*
 * Turns a byte into 8-digit binary text and rewrites number strings in another base.
 */
namespace Zalrilio.BitTransfer
{
    using System;

    public class Transfer
    {
        public static string ConvertByteToString(byte value)
        {
            // The first term's ToString makes every + concatenate instead of add. Digits run from
            // the most significant bit, so 5 gives 00000101.
            var result = ((value & 0b_1000_0000) >> 7).ToString()
                         + ((value & 0b_0100_0000) >> 6)
                         + ((value & 0b_0010_0000) >> 5)
                         + ((value & 0b_0001_0000) >> 4)
                         + ((value & 0b_0000_1000) >> 3)
                         + ((value & 0b_0000_0100) >> 2)
                         + ((value & 0b_0000_0010) >> 1)
                         + (value & 0b_0000_0001);

            return result;
        }

        public static string ConvertToString(string value, int fromBase, int toBase)
        {
            try
            {
                // Bases must be 2, 8, 10 or 16. Any parse, base or range failure is caught, and
                // the input is returned unchanged.
                var num = Convert.ToUInt32(value, fromBase);
                return Convert.ToString(num, toBase);
            }
            catch
            {
                return value;
            }
        }
    }
}
