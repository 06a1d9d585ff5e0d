/*
 * Turns a sparse list of monthly values into an unbroken run of Count months that ends at the
 * latest month present. GetResult sorts the input, builds the run backwards from its last entry,
 * copies in each matching value and then sorts the run ascending. Max, Min, Titles, Values and
 * Months all read Result, so GetResult must be called first and must return a list.
 */
using System.Collections.Generic;
using System.Linq;

namespace Zalrilio.Graphic
{
    public class MonthInfoHandler<T> where T : MonthInfo, new()
    {
        public MonthInfoHandler(List<T> list, int count)
        {
            Current = list;
            Count = count;
        }

        public List<T> Current { get; private set; }

        public int Count { get; private set; }

        /// <summary>
        /// Throws on an empty Result, as happens when Count is zero or less.
        /// </summary>
        public float MaxValue => Result.Max(p => p.Value);

        public float MinValue => Result.Min(p => p.Value);

        public List<MonthInfo> Result { get; private set; }

        public string[] Titles => Result.Where(e => !string.IsNullOrEmpty(e.Title)).Select(e => e.Title).ToArray();

        public float[] Values => Result.Where(e => !string.IsNullOrEmpty(e.Title)).Select(e => e.Value).ToArray();

        public byte[] Months => Result.Where(e => !string.IsNullOrEmpty(e.Title)).Select(e => e.Month).ToArray();

        public List<MonthInfo> GetResult()
        {
            if (Current == null || Current.Count == 0)
            {
                // Result keeps whatever it held before.
                return null;
            }

            this.Result = new List<MonthInfo>();
            // Sorts the caller's list in place, so Last() is the latest month.
            this.Current.Sort();

            T last = Current.Last();

            short currentYear = last.Year;
            byte currentMonth = last.Month;
            // Example: last month 2023-02 with Count 4 gives 2023-02, 2023-01, 2022-12 and
            // 2022-11; any month missing from Current keeps Value 0.
            for (int i = 0; i < Count; i++)
            {
                this.Result.Add(new MonthInfo(currentYear, currentMonth));
                currentMonth--;
                if (currentMonth == 0)
                {
                    currentYear--;
                    currentMonth = 12;
                }
            }

            foreach (var item in Current)
            {
                // Input months outside the run are dropped; when a month appears twice, the entry
                // met later overwrites the earlier one.
                var index = Result.FindIndex(p => p.Year == item.Year && p.Month == item.Month);
                if (index >= 0)
                {
                    Result[index].Value = item.Value;
                }
            }

            this.Result.Sort();

            return this.Result;
        }
    }
}
