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
      LocationCalculator target = new LocationCalculator();
      List<ColorPoint> mushyColorsOriginalPoints = new List<ColorPoint>();
      // The helper caps the length at the number of known colours, so 98 is the upper bound on how
      // many points are built.
      Color[] colors = RandomColorHelper.GetRandomColorSequence(98);
      foreach (var color in colors)
      {
        // Each colour is wrapped in its own ColorPoint, in sequence order.
        mushyColorsOriginalPoints.Add(new ColorPoint(color));
      }
    }
  }
}
