using System.Drawing;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Zalrilio.Graphic;

namespace Zalrilio.GraphicTest
{
    [TestClass()]
    public class MonthGraphicHelperTest
    {
        [TestMethod()]
        public void CreateImageTest()
        {
            var helper = new MonthGraphicHelper(800, 600);
            var image = helper.CreateImage(new[] { "23年-1月", "23年-2月", "23年-3月" }, new float[] { 1, 3, 5 }, 5, 1, "t");

            Assert.AreEqual(800, image.Width);
            Assert.AreEqual(600, image.Height);

            // The Y axis runs up from the origin (40, 520).
            Assert.AreEqual(Color.Black.ToArgb(), image.GetPixel(40, 300).ToArgb());

            // A range of 4 gives a step of 1 per 29 pixels, measured from minValue 1, so the last
            // value 5 sits at (40 + 2 * 340, 520 - 4 * 29).
            Assert.AreEqual(Color.Blue.ToArgb(), image.GetPixel(719, 403).ToArgb());

            // From 1000 to 1100 the step is 8, so 1100 sits at 520 - (100 / 8) * 29 = 157.5.
            image = helper.CreateImage(new[] { "1月", "2月", "3月" }, new float[] { 1000, 1050, 1100 }, 1100, 1000, "t");
            Assert.AreEqual(Color.Blue.ToArgb(), image.GetPixel(719, 157).ToArgb());

            // Equal values sit on the X axis at minValue.
            image = helper.CreateImage(new[] { "1月", "2月" }, new float[] { 50, 50 }, 50, 50, "t");
            Assert.AreEqual(Color.Blue.ToArgb(), image.GetPixel(39, 519).ToArgb());
        }
    }
}
