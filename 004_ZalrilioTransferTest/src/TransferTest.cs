using Microsoft.VisualStudio.TestTools.UnitTesting;
using Zalrilio.BitTransfer;

namespace Zalrilio.TransferTest
{
  /// <summary>
  ///This is a test class for TransferTest and is intended
  ///to contain all TransferTest Unit Tests
  ///</summary>
  [TestClass()]
  public class TransferTest
  {
    /// <summary>
    ///A test for ConvertByteToString
    ///</summary>
    [TestMethod()]
    public void ConvertByteToStringTest()
    {
      {
        // Zero must still come back padded to eight characters, so the output width does not
        // depend on the value.
        byte value = 0;
        string expected = "00000000";
        string actual = Transfer.ConvertByteToString(value);
        Assert.AreEqual(expected, actual);
      }
      {
        // 255 is the largest byte and sets every one of the eight bits.
        byte value = 255;
        string expected = "11111111";
        string actual = Transfer.ConvertByteToString(value);
        Assert.AreEqual(expected, actual);
      }
    }

    /// <summary>
    ///A test for ConvertToString
    ///</summary>
    [TestMethod()]
    public void ConvertToStringTest()
    {
      // With empty text and zero bases, the expected result is an empty string.
      string text = string.Empty;
      int fromBase = 0;
      int toBase = 0;
      string Expected = string.Empty;
      string actual;
      actual = Transfer.ConvertToString(text, fromBase, toBase);
      Assert.AreEqual(Expected, actual);

      Assert.AreEqual("11111111", Transfer.ConvertToString("ff", 16, 2));
    }
  }
}
