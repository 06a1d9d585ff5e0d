/*
 * Checks that MonthInfoHandler returns null for missing input. It also checks that, for a list out
 * of month order, it fills a fixed window of months ending at the latest month, with titles,
 * values and the window's maximum and minimum.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Zalrilio.Graphic;

namespace Zalrilio.GraphicTest
{
    [TestClass()]
    public class MonthInfoHandlerTest
    {
        [TestMethod()]
        public void GetResultTest()
        {
            // A null list and an empty list both give null rather than an empty result.
            Assert.IsNull(new MonthInfoHandler<ProductMonthInfo>(null, 3).GetResult());
            Assert.IsNull(new MonthInfoHandler<ProductMonthInfo>(new List<ProductMonthInfo>(), 3).GetResult());

            // The entries are deliberately out of order and include a negative value.
            var list = new List<ProductMonthInfo>
            {
                new ProductMonthInfo(2024, 2, 30),
                new ProductMonthInfo(2023, 1, 99),
                new ProductMonthInfo(2023, 12, -5),
                new ProductMonthInfo(2023, 11, 10),
            };
            var handler = new MonthInfoHandler<ProductMonthInfo>(list, 5);

            // 2023/1 lies outside the five months up to 2024/2 and is ignored; gaps are 0.
            Assert.AreEqual(5, handler.GetResult().Count);
            CollectionAssert.AreEqual(new[] { "23年-10月", "23年-11月", "23年-12月", "24年-1月", "24年-2月" }, handler.Titles);
            CollectionAssert.AreEqual(new float[] { 0, 10, -5, 0, 30 }, handler.Values);
            // 99 belongs to 2023/1, which falls outside the window, so the maximum is 30 and the
            // minimum is the negative -5.
            Assert.AreEqual(30f, handler.MaxValue);
            Assert.AreEqual(-5f, handler.MinValue);
        }
    }
}
