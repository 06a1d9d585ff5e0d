/*
 * Each step feeds the next. Random colours become ColorPoints, and LocationCalculator places them
 * before Drawer renders them. MonthInfoHandler.GetResult runs before MonthGraphicHelper reads the
 * handler's titles, values and bounds. The cache part writes straight into
 * HostingEnvironment.Cache and reads it back through CacheHelper.
 */
namespace Zalrilio.Example
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Linq;
    using System.Web.Hosting;
    using Zalrilio.BitTransfer;
    using Zalrilio.Core;
    using Zalrilio.Graphic;

    /// <summary>
    /// Runs each library once: writes chain.png and month.png into the current folder and prints
    /// Transfer's conversions and a cached value.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            var points = RandomColorHelper.GetRandomColorSequence(20).Select(c => new ColorPoint(c)).ToList();
            LocationCalculator.Calculate(points, new Point(10, 10), 50, 50, 8);
            // Draw returns null for a null or empty list, as DrawerTest shows; the 20 points built
            // above give it a bitmap to save.
            new Drawer(400, 150).Draw(points, 10, 10, 3).Save("chain.png", ImageFormat.Png);
            Console.WriteLine("wrote chain.png");

            // Going by the handler test, the six months end at the latest entry, 2024/1, so they
            // run 2023/8 to 2024/1. The absent 2023/10 therefore becomes 0.
            var handler = new MonthInfoHandler<ProductMonthInfo>(
                new List<ProductMonthInfo>
                {
                    new ProductMonthInfo(2024, 1, 90),
                    new ProductMonthInfo(2023, 8, 30),
                    new ProductMonthInfo(2023, 9, 75),
                    new ProductMonthInfo(2023, 11, 120),
                    new ProductMonthInfo(2023, 12, 60),
                },
                6);
            // Called before Titles, Values, MaxValue and MinValue are read, in the same order the
            // handler test uses.
            handler.GetResult();
            new MonthGraphicHelper(800, 600)
                .CreateImage(handler.Titles, handler.Values, handler.MaxValue, handler.MinValue, "月度产量")
                .Save("month.png", ImageFormat.Png);
            Console.WriteLine("wrote month.png");

            Console.WriteLine("ConvertByteToString(5) = " + Transfer.ConvertByteToString(5));
            Console.WriteLine("ConvertToString(\"ff\", 16, 2) = " + Transfer.ConvertToString("ff", 16, 2));

            // CacheHelper.Get and GetKeys both read HostingEnvironment.Cache, so the entry is
            // written to that cache directly.
            HostingEnvironment.Cache.Insert("greeting", "hello");
            Console.WriteLine("CacheHelper.Get(\"greeting\") = " + CacheHelper.Get("greeting"));
            Console.WriteLine("CacheHelper.GetKeys() = " + string.Join(", ", CacheHelper.GetKeys()));
        }
    }
}
