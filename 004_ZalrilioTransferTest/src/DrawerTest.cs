using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Zalrilio.BitTransfer;
using System.Drawing;

namespace Zalrilio.TransferTest
{
    /// <summary>
    ///This is a test class for DrawerTest and is intended
    ///to contain all DrawerTest Unit Tests
    ///</summary>
    [TestClass()]
    public class DrawerTest
    {
        /// <summary>
        ///A test for Draw
        ///</summary>
        [TestMethod()]
        public void DrawTest()
        {
            var drawer = new Drawer(200, 100);
            Assert.IsNull(drawer.Draw(null, 10, 10, 3));
            Assert.IsNull(drawer.Draw(new List<ColorPoint>(), 10, 10, 3));

            var points = new List<ColorPoint>
            {
                new ColorPoint(Color.Green),
                new ColorPoint(Color.Blue),
                new ColorPoint(Color.Yellow),
            };
            LocationCalculator.Calculate(points, new Point(10, 10), 50, 40, 3);

            var bitmap = (Bitmap)drawer.Draw(points, 10, 10, 3);
            Assert.AreEqual(200, bitmap.Width);
            Assert.AreEqual(100, bitmap.Height);

            // Dots at (10,10), (60,10), (110,10) have their centres 10 further right and down.
            Assert.AreEqual(Color.Green.ToArgb(), bitmap.GetPixel(20, 20).ToArgb());
            Assert.AreEqual(Color.Blue.ToArgb(), bitmap.GetPixel(70, 20).ToArgb());
            Assert.AreEqual(Color.Yellow.ToArgb(), bitmap.GetPixel(120, 20).ToArgb());
            Assert.AreEqual(Color.Red.ToArgb(), bitmap.GetPixel(45, 20).ToArgb());
        }

        /// <summary>
        ///A test for DrawArrow: the shaft ends radius short of the end point.
        ///</summary>
        [TestMethod()]
        public void DrawArrowTest()
        {
            var bitmap = new Bitmap(200, 100);
            var graphics = Graphics.FromImage(bitmap);
            graphics.Clear(Color.White);

            ArrowHelper.DrawArrow(graphics, new PointF(10, 50), new PointF(110, 50), 15, 3f, 40);

            Assert.AreEqual(Color.Red.ToArgb(), bitmap.GetPixel(68, 50).ToArgb());
            Assert.AreEqual(Color.White.ToArgb(), bitmap.GetPixel(74, 50).ToArgb());
        }
    }
}
