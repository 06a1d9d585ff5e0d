/*
 * Unit tests for CacheHelper that write entries straight into HostingEnvironment.Cache and check
 * that CacheHelper reads, lists and removes them. Initialize clears the shared cache before each
 * test, so key counts start from zero. CreateAllKeys builds the key names and InsertAllKeys stores
 * each key as its own value. SaveTimeTest only checks that the SaveTime property round-trips.
 */
namespace Zalrilio.Core.Test
{
    using System.Collections.Generic;
    using System.Web.Hosting;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    ///这是 CacheHelperTest 的测试类，旨在
    ///包含所有 CacheHelperTest 单元测试
    ///</summary>
    [TestClass()]
    public class CacheHelperTest
    {
        /// <summary>
        /// Every test starts from an empty shared cache.
        /// </summary>
        [TestInitialize()]
        public void Initialize()
        {
            CacheHelper.RemoveAll();
        }

        [TestMethod()]
        public void GetGenericTest()
        {
        }

        /// <summary>
        ///Get 的测试
        ///</summary>
        [TestMethod()]
        public void GetTest()
        {
            string key = "key";
            object result;

            // This first read must happen before the insert below.
            result = CacheHelper.Get(key);
            Assert.IsNull(result);

            var cache = HostingEnvironment.Cache;
            var cacheValue = "value";

            cache.Insert(key, cacheValue);

            // The value was inserted straight into the hosting cache, so this read shows that
            // CacheHelper.Get reads that same cache.
            result = CacheHelper.Get(key);
            Assert.IsNotNull(result);

            Assert.IsTrue(result.ToString() == cacheValue);
        }

        [TestMethod()]
        public void GetWithAbnormalParameterTest()
        {
            object result;

            // An empty key and a null key are both expected to return null rather than throw.
            result = CacheHelper.Get(string.Empty);
            Assert.IsNull(result);

            result = CacheHelper.Get(null);
            Assert.IsNull(result);
        }

        /// <summary>
        ///GetKeys 的测试
        ///</summary>
        [TestMethod()]
        public void GetKeysTest()
        {
            // Next(10) yields 0 to 9, so count can be 0; then both loops are skipped and only an
            // empty key list is checked.
            var count = new System.Random().Next(10);
            var keys = this.CreateAllKeys(count);

            this.InsertAllKeys(keys);

            var actual = CacheHelper.GetKeys();

            // The count check holds because Initialize empties the shared cache first.
            Assert.IsTrue(actual.Count == count);
            for (int i = 0; i < count; i++)
            {
                Assert.IsTrue(actual.Contains(keys[i]));
            }

            // With the counts equal, checking both directions shows the two lists hold the same
            // distinct keys; the count check also keeps actual[i] in range.
            for (int i = 0; i < count; i++)
            {
                Assert.IsTrue(keys.Contains(actual[i]));
            }
        }

        /// <summary>
        ///Remove 的测试
        ///</summary>
        [TestMethod()]
        public void RemoveTest()
        {
            // A single key, KEY0, is enough to see it appear and then disappear.
            var count = 1;
            var keys = this.CreateAllKeys(count);

            this.InsertAllKeys(keys);

            var key = keys[0];
            var actual = CacheHelper.GetKeys();
            Assert.IsTrue(actual.Contains(key));

            CacheHelper.Remove(key);

            actual = CacheHelper.GetKeys();

            Assert.IsFalse(actual.Contains(key));
        }

        [TestMethod()]
        public void RemoveAllTest()
        {
            // Next(20) yields 0 to 19; at 0 the test still checks that RemoveAll leaves no keys.
            var count = new System.Random().Next(20);
            var keys = this.CreateAllKeys(count);

            this.InsertAllKeys(keys);

            var actual = CacheHelper.GetKeys();
            foreach (var key in keys)
            {
                Assert.IsTrue(actual.Contains(key));
            }

            CacheHelper.RemoveAll();
            actual = CacheHelper.GetKeys();

            Assert.IsTrue(actual.Count == 0);
        }

        [TestMethod()]
        public void SaveTimeTest()
        {
            // Whole numbers below 10000 are exact as doubles, so the == check is exact.
            var value = (double)new System.Random().Next(10000);
            CacheHelper.SaveTime = value;

            var actual = CacheHelper.SaveTime;

            Assert.IsTrue(value == actual);
        }

        private void InsertAllKeys(IList<string> keys)
        {
            var cache = HostingEnvironment.Cache;
            foreach (string key in keys)
            {
                // Each value equals its key, so tests can check an entry without a separate value
                // list.
                cache.Insert(key, key);
            }
        }

        private IList<string> CreateAllKeys(int count)
        {
            IList<string> keys = new List<string>();
            for (int i = 0; i < count; i++)
            {
                // For count 3 this yields KEY0, KEY1 and KEY2.
                keys.Add("KEY" + i.ToString());
            }

            return keys;
        }
    }
}
