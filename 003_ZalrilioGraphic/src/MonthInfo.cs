/*
 * Holds one month's value keyed by year and month and builds a short chart label for it. Instances
 * compare by year and then by month, so a list of them sorts in date order. ProductMonthInfo
 * reuses all of this through its constructors.
 */
using System;

namespace Zalrilio.Graphic
{
    public class MonthInfo : IComparable<MonthInfo>
    {
        private short _year;
        private byte _month;
        private float _value;

        public MonthInfo()
        {
        }

        public MonthInfo(short year, byte month)
        {
            Year = year;
            Month = month;
        }


        public MonthInfo(short year, byte month, float value)
        {
            Year = year;
            Month = month;
            Value = value;
        }

        public short Year
        {
            get { return _year; }
            set { _year = value; }
        }

        public byte Month
        {
            get { return _month; }
            set { _month = value; }
        }

        public float Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string Title
        {
            // Example: year 2023 and month 5 give "23年-5月"; Substring(2) needs the year's text to
            // have at least two characters.
            get { return Year.ToString().Substring(2) + "年-" + Month + "月"; }
        }

        int IComparable<MonthInfo>.CompareTo(MonthInfo other)
        {
            if (other == null)
            {
                // This instance counts as coming before a null.
                return -1;
            }

            return this.Year == other.Year ? decimal.Compare(this.Month, other.Month) : decimal.Compare(this.Year, other.Year);
        }
    }

    public class ProductMonthInfo : MonthInfo
    {
        public ProductMonthInfo()
        {
        }

        public ProductMonthInfo(short year, byte month) : base(year, month)
        {
        }

        public ProductMonthInfo(short year, byte month, float value) : base(year, month, value)
        {
        }

    }
}
