/*
 * Returns up to count distinct known system colors in random order.
 */
namespace Zalrilio.BitTransfer
{
    using System;
    using System.Drawing;

    public class RandomColorHelper
    {
        public static Color[] GetRandomColorSequence(byte count)
        {
            // A zero count returns null, not an empty array.
            if (count == 0)
            {
                return null;
            }

            var knownColorNames = Enum.GetNames(typeof(KnownColor));
            var allCount = (byte)knownColorNames.Length;

            // 如果传入颜色色值数量过大，则将数量定为现有总数
            if (count > allCount)
            {
                count = allCount;
            }

            var colors = new Color[allCount];
            var resultColors = new Color[count];

            for (byte i = 0; i < allCount; i++)
            {
                if (!Enum.TryParse<KnownColor>(knownColorNames[i], out var knownColor))
                {
                    knownColor = KnownColor.Red;
                }

                colors[i] = Color.FromKnownColor(knownColor);
            }

            var random = new Random();
            // This is a partial Fisher–Yates shuffle. Each pick draws an index from 0 to outIndex,
            // the last unused color is then copied into the picked slot, and the range shrinks by
            // one, so no entry is drawn twice.
            var outIndex = allCount - 1;

            for (byte i = 0; i < count; i++)
            {
                var randomIndex = random.Next(0, outIndex + 1);
                resultColors[i] = colors[randomIndex];
                colors[randomIndex] = colors[outIndex];
                outIndex--;
            }

            return resultColors;
        }
    }
}
