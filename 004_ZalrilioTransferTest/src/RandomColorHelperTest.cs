using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Zalrilio.BitTransfer;
using System.Drawing;

namespace Zalrilio.TransferTest
{
    /// <summary>
    ///This is a test class for RandomColorHelperTest and is intended
    ///to contain all RandomColorHelperTest Unit Tests
    ///</summary>
    [TestClass()]
    public class RandomColorHelperTest
    {


        /// <summary>
        ///A test for RandomColorHelper Constructor
        ///</summary>
        [TestMethod()]
        public void RandomColorHelperConstructorTest()
        {
        }

        /// <summary>
        ///A test for GetRandomColorSequence
        ///</summary>
        [TestMethod()]
        public void GetRandomColorSequenceTest()
        {
          {
            // A zero count is expected to return null rather than an empty array.
            Byte count = 0;
            Color[] Expected = null;
            Color[] actual;
            actual = RandomColorHelper.GetRandomColorSequence(count);
            Assert.AreEqual(Expected, actual);
          }
          {
            Byte count = 8;
            Color[] actual;
            actual = RandomColorHelper.GetRandomColorSequence(count);
            // For small counts the length must match exactly.
            Assert.IsTrue(actual.Length == count);
          }
          {
            // 228 asks for more colours than KnownColor defines. The result is capped at the
            // number of enum names, so colours are drawn without repeats.
            Byte count = 228;
            Color[] actual;
            actual = RandomColorHelper.GetRandomColorSequence(count);
            Assert.IsTrue(actual.Length == typeof(KnownColor).GetEnumNames().Length);
            // No colour repeats.
            Assert.AreEqual(actual.Length, actual.Distinct().Count());
          }
        }
    }
}
