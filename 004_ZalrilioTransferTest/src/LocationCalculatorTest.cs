using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Zalrilio.BitTransfer;
using System.Drawing;

namespace Zalrilio.TransferTest
{
  /// <summary>
  ///This is a test class for LocationCalculatorTest and is intended
  ///to contain all LocationCalculatorTest Unit Tests
  ///</summary>
  [TestClass()]
  public class LocationCalculatorTest
  {
    /// <summary>
    ///A test for Calculate
    ///</summary>
    [TestMethod()]
    public void CalculateTest()
    {
      List<ColorPoint> colorPoints = new List<ColorPoint>();
      // The helper caps the length at the number of known colours, so 98 is the upper bound on how
      // many points are built.
      Color[] colors = RandomColorHelper.GetRandomColorSequence(98);
      foreach (var color in colors)
      {
        // Each colour is wrapped in its own ColorPoint, in sequence order.
        colorPoints.Add(new ColorPoint(color));
      }

      // Ten a row: the first row runs right, its end goes one span down at the same X, the next
      // row runs left.
      var actual = LocationCalculator.Calculate(colorPoints, new Point(5, 7), 10, 20, 10);
      Assert.AreEqual(98, actual.Count);
      Assert.AreEqual(new PointF(5, 7), actual[0].Point);
      Assert.AreEqual(new PointF(95, 7), actual[9].Point);
      Assert.AreEqual(new PointF(95, 27), actual[10].Point);
      Assert.AreEqual(new PointF(85, 27), actual[11].Point);
      Assert.AreEqual(new PointF(5, 47), actual[20].Point);

      // Rows longer than 255 points still end.
      var many = new List<ColorPoint>();
      for (int i = 0; i < 600; i++)
      {
        many.Add(new ColorPoint(Color.Red));
      }

      LocationCalculator.Calculate(many, new Point(0, 0), 1, 10, 300);
      Assert.AreEqual(new PointF(299, 10), many[300].Point);
    }
  }
}
