namespace Zalrilio.BitTransfer
{
    using System;
    using System.Drawing;

    /// <summary>
    /// 绘制箭头辅助类
    /// </summary>
    public class ArrowHelper
    {
        /// <summary>
        /// 绘制箭头
        /// </summary>
        /// <param name="graphics">画板</param>
        /// <param name="startPoint">开始点</param>
        /// <param name="endPoint">结束点</param>
        /// <param name="length">箭头边线长度</param>
        /// <param name="relativeValue">相对值，影响箭头边线的起始斜度</param>
        /// <param name="radius">自定义的半径,圆心与结束点重合，该半径实际值即距离结束点偏移量</param>
        public static void DrawArrow(
            Graphics graphics,
            PointF startPoint,
            PointF endPoint,
            float length = 15,
            float relativeValue = 3f,
            float radius = 6f)
        {
            if (graphics == null)
            {
                return;
            }

            // Both ends are pulled inward by radius along the line, so the arrow runs between the
            // rims of the circles rather than their centres.
            var x0 = startPoint.X;
            var y0 = startPoint.Y;
            var x1 = endPoint.X;
            var y1 = endPoint.Y;

            var distance = Math.Abs(Math.Sqrt((x0 - x1) * (x0 - x1) + (y0 - y1) * (y0 - y1)));

            // 起始点与结束点重叠的情况，不希望画箭头
            if (distance == 0)
            {
                return;
            }

            // Each end moves radius toward the other end's original point.
            x0 = (float)(radius / distance * (x1 - x0)) + x0;
            y0 = (float)(radius / distance * (y1 - y0)) + y0;

            // Example: start (0,0), end (100,0), radius 10 gives a shaft from (10,0) to (90,0).
            x1 = (float)(radius / distance * (startPoint.X - x1)) + x1;
            y1 = (float)(radius / distance * (startPoint.Y - y1)) + y1;

            // The two barb points lie length back along the shaft, split sideways by the shaft
            // direction divided by relativeValue; a larger value gives a narrower head.
            var d1 = x1 + length * ((x0 - x1) + (y0 - y1) / relativeValue) / distance;
            var d2 = y1 + length * ((y0 - y1) - (x0 - x1) / relativeValue) / distance;

            var d3 = x1 + length * ((x0 - x1) - (y0 - y1) / relativeValue) / distance;
            var d4 = y1 + length * ((y0 - y1) + (x0 - x1) / relativeValue) / distance;

            var pts = new[]
                {
                    new PointF(x1, y1),
                    new PointF((float)d1, (float)d2),
                    new PointF((float)d3, (float)d4),
                };

            using var pen = new Pen(Color.Red, 2);
            graphics.DrawLine(
                pen,
                x0,
                y0,
                x1,
                y1);

            graphics.DrawPolygon(Pens.Red, pts);
            graphics.FillPolygon(Brushes.Red, pts);
        }
    }
}
