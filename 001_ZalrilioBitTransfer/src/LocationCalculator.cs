/*
 * Lays out color blocks in a snake pattern. Rows run alternately left-to-right and right-to-left,
 * and each new row starts directly below the previous row's last block, so consecutive blocks stay
 * adjacent. Positions are written into the given ColorPoint objects, and the same list is
 * returned.
 */
namespace Zalrilio.BitTransfer
{
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// 位置计算器类
    /// </summary>
    public class LocationCalculator
    {
        /// <summary>
        /// 计算ColorPoint集合中每个颜色块的位置
        /// </summary>
        /// <param name="colorPoints">ColorPoint集合</param>
        /// <param name="startPoint">起始位置</param>
        /// <param name="horizontalSpan">横向间距</param>
        /// <param name="verticalSpan">纵向间距</param>
        /// <param name="perRowPointNumber">每行摆放ColorPoint个数</param>
        /// <returns>结果集合</returns>
        /// <example>
        /// 操作如下：
        ///     1.计算第一个ColorPoint位置，设为辅助坐标，方向定为水平向右
        ///     2.判断该ColorPoint是否为当前行最后一个，否则方向为水平向右，辅助坐标累加横向间距，设该ColorPoint位置为结果坐标
        ///     3.如果是当前行最后一个，方向取反，纵向坐标累加纵向间距，辅助坐标和结果都为由纵向向下和横向不变的坐标组成的新坐标
        ///     4.判断该节点是否为整个集合最后一个，是直接退出循环，否则进入第二步
        /// </example>
        public static List<ColorPoint> Calculate(
            List<ColorPoint> colorPoints,
            Point startPoint,
            int horizontalSpan,
            int verticalSpan,
            int perRowPointNumber)
        {
            // A null or empty input yields a new empty list rather than null.
            if (colorPoints == null || colorPoints.Count == 0)
            {
                return new List<ColorPoint>();
            }

            bool direction = true;
            int pointNumberInRow = 0;
            float helperX = startPoint.X;
            float helperY = startPoint.Y;

            var sum = colorPoints.Count;
            // With perRowPointNumber 3, start (0,0) and spans 50 and 40, the points land at (0,0),
            // (50,0), (100,0), (100,40), (50,40), (0,40), (0,80).
            for (int i = 0; i < sum; i++)
            {
                if (i == 0)
                {
                    colorPoints[i].Point = new PointF(helperX, helperY);
                    pointNumberInRow++;
                    continue;
                }

                // 不是每行的最后一个
                if (pointNumberInRow < perRowPointNumber)
                {
                    helperX = direction ? helperX + horizontalSpan : helperX - horizontalSpan;
                    pointNumberInRow++;
                }
                else
                {
                    // A new row keeps helperX and only moves down. The counter resets to 1 because
                    // this point is the row's first. With perRowPointNumber 1 or less, every later
                    // point starts a row, giving a single column.
                    pointNumberInRow = 1;
                    direction = !direction; // 方向取反
                    helperY += verticalSpan;
                }

                colorPoints[i].Point = new PointF(helperX, helperY);
            }

            return colorPoints;
        }
    }
}
