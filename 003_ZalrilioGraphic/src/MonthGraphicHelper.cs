/*
 * Draws a month-by-month line chart onto a new Bitmap with System.Drawing. CreateImage stores the
 * titles, values and minimum on the instance and works out the pixel size and value step of one
 * axis unit. It then draws the Y axis with its value ticks, and the X axis with one labelled dot
 * per month, joined by red lines. Every drawing helper places its marks relative to CenterPointF,
 * the chart origin, and turns a value into a height as (value - minimum) / YUnitValue *
 * YUnitHeight, so the unit sizes must be set before anything is drawn. Disposing the returned
 * Bitmap is left to the caller.
 */
using System;
using System.Drawing;

namespace Zalrilio.Graphic
{
    public class MonthGraphicHelper
    {
        /// <summary>
        /// Value step between neighbouring Y ticks, set by CalculateXYUnitLength.
        /// </summary>
        private float _yUnitValue;
        /// <summary>
        /// The value that sits on the X axis line; every dot's height is measured up from it.
        /// </summary>
        private float _minValue;
        private string[] _titles;
        private string _xMark;
        private string _yMark;
        private float[] _values;
        private int _bitmapWidth;
        private int _bitmapHeight;

        public MonthGraphicHelper(int width, int height) : this(width, height, null, null)
        {
        }

        private float _ellipseWidth = 5;
        private float _ellipseHeight = 5;

        private float _xUnitWidth = 30;
        private float _yUnitHeight = 30;


        private SolidBrush _ellipseSolidBrush = new SolidBrush(Color.Blue);
        private Pen _ellipsePen = new Pen(Color.Blue);


        /// <summary>
        /// Replaced in the four-argument constructor, which both constructors reach.
        /// </summary>
        private PointF _centerPointF = new PointF(40f, 520f);



        public MonthGraphicHelper(int width, int height, string xMark, string yMark)
        {
            XMark = xMark ?? "月份";
            YMark = yMark ?? "单位";

            BitmapWidth = width > 0 ? width : 800;
            BitmapHeight = height > 0 ? height : 600;
            // The origin sits one YSpan in from the left and two YSpans above the bottom, which
            // leaves room under the axis for the month labels; with the default 800x600 it is (40,
            // 520).
            CenterPointF = new PointF(YSpan, BitmapHeight - (YSpan * 2));
        }

        public float EllipseHeight
        {
            get { return _ellipseHeight; }
            set { _ellipseHeight = value; }
        }

        public float EllipseWidth
        {
            get { return _ellipseWidth; }
            set { _ellipseWidth = value; }
        }

        public SolidBrush EllipseSolidBrush
        {
            get { return _ellipseSolidBrush; }
            set { _ellipseSolidBrush = value; }
        }

        public Pen EllipsePen
        {
            get { return _ellipsePen; }
            set { _ellipsePen = value; }
        }

        public float XUnitWidth
        {
            get { return _xUnitWidth; }
            set { _xUnitWidth = value; }
        }

        public float YUnitHeight
        {
            get { return _yUnitHeight; }
            set { _yUnitHeight = value; }
        }

        public float YUnitValue
        {
            get { return _yUnitValue; }
            set { _yUnitValue = value; }
        }

        public PointF CenterPointF
        {
            get { return _centerPointF; }
            set { _centerPointF = value; }
        }

        public string[] Titles
        {
            get { return _titles; }
            private set { _titles = value; }
        }

        public string XMark
        {
            get { return _xMark; }
            set { _xMark = value; }
        }

        public string YMark
        {
            get { return _yMark; }
            set { _yMark = value; }
        }

        public float[] Values
        {
            get { return _values; }
            private set { _values = value; }
        }

        public int BitmapWidth
        {
            get { return _bitmapWidth; }
            private set { _bitmapWidth = value; }
        }

        /// <summary>
        /// Number of Y steps; DrawYContent draws YCount + 1 ticks, from minValue up to minValue +
        /// YCount * YUnitValue.
        /// </summary>
        private static readonly int YCount = 15;

        private int XSpan => 40;

        private int YSpan => 40;

        public int BitmapHeight
        {
            get { return _bitmapHeight; }
            private set { _bitmapHeight = value; }
        }

        /// <summary>
        /// count comes from titles, so values needs at least as many entries as titles; maxValue
        /// and minValue set the Y scale and are not checked against values.
        /// </summary>
        public Bitmap CreateImage(string[] titles, float[] values, float maxValue, float minValue, string title)
        {
            var count = titles.Length;
            this.Titles = titles;
            this.Values = values;
            _minValue = minValue;
       
            var image = new Bitmap(this.BitmapWidth, this.BitmapHeight);
            using var graphics = Graphics.FromImage(image);
            graphics.Clear(Color.White);

            // The current local time is appended so the image shows when it was drawn.
            title = title + " <" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ">";
            using var titleFont = new Font("宋体", 14);
            graphics.DrawString(title, titleFont, Brushes.Green, new PointF(this.CenterPointF.X + 60, 20));

            // Must run before both Draw calls, which read YUnitHeight, YUnitValue and XUnitWidth.
            CalculateXYUnitLength(maxValue, minValue, count);

            this.DrawYContent(count, graphics);

            this.DrawXContent(count, graphics);

            return image;
        }

        private void CalculateXYUnitLength(float maxValue, float minValue, int count)
        {
            //Y轴

            var yValueRange = maxValue - minValue;
            // Three YSpans are kept free above the axis for the arrow and the Y label; with origin
            // Y 520 this leaves 400 pixels.
            var yAxisHeight = this.CenterPointF.Y - (YSpan * 3);

            if (YCount > 1)
            {
                // Example: 400 / 14 = 28.57, which rounds to 29 pixels per tick.
                this.YUnitHeight = (float)Math.Round((yAxisHeight / (YCount - 1)), 0);
                // Rounded up to a whole number and at least 1, so a flat run of values (or a single
                // month) still gets a step.
                this.YUnitValue = (float)Math.Max(1, Math.Ceiling(yValueRange / (YCount - 1)));
            }

            //X轴
            if (count > 1)
            {
                // The axis runs from the origin to XSpan short of the right edge, and a further
                // XSpan is kept back: 800 - 40 - 80 = 680.
                var xAxisWidth = (this.BitmapWidth - this.CenterPointF.X) - (XSpan * 2);
                // With 12 months, 680 / 11 = 61.8 rounds to 62; with a single month the earlier
                // XUnitWidth stays, which has no effect because that dot sits at index 0.
                this.XUnitWidth = (float)Math.Round((xAxisWidth / (count - 1)), 0);
            }
        }

        /// <summary>
        /// Y axis, its label and its tick marks.
        /// </summary>
        private void DrawYContent(int count, Graphics graphics)
        {
            // The arrowhead is drawn first; the axis line then runs from the origin up to YSpan,
            // where the arrow's base sits.
            DrawYPolygon(graphics);

            //起始点
            graphics.DrawLine(Pens.Black, this.CenterPointF.X, this.CenterPointF.Y, this.CenterPointF.X, YSpan);

            //轴线说明
            using var markFont = new Font("宋体", 12);
            using var valueFont = new Font("宋体", 11);
            // Each tick label reads minValue + i * YUnitValue and is drawn 30 px left of its tick
            // and 6 px above it; with min 0, step 8 and height 29, tick 3 reads 24 at y = 520 - 87
            // = 433.
            graphics.DrawString(YMark, markFont, Brushes.Black, new PointF(0, YSpan - 25f));
            //内容
            for (int i = 0; i <= YCount; i++)
            {
                //说明
                graphics.DrawString((_minValue + i * YUnitValue).ToString(), valueFont, Brushes.Black, new PointF(this.CenterPointF.X - 30, this.CenterPointF.Y - ((i * YUnitHeight)) - 6));
                //直线
                graphics.DrawLine(Pens.Black, this.CenterPointF.X - 3, this.CenterPointF.Y - ((i * YUnitHeight)), this.CenterPointF.X, this.CenterPointF.Y - ((i * YUnitHeight)));
            }
        }

        /// <summary>
        /// The arrowhead, axis line and label come first, so the month dots and lines are drawn
        /// over them.
        /// </summary>
        private void DrawXContent(int count, Graphics graphics)
        {
            this.DrawXPolygon(graphics);

            this.DrawBasicXContent(graphics);

            this.DrawXMonthContent(count, graphics);
        }

        private void DrawXMonthContent(int count, Graphics graphics)
        {
            using var valueFont = new Font("宋体", 11);
            // Each month gets its title under the axis, its dot, its value written at the dot and
            // a red segment to the next month, so the last month has no outgoing segment.
            for (int i = 0; i < count; i++)
            {
                DrawMonthTitle(graphics, i);

                this.DrawPoint(graphics, i);

                // The height is measured from minValue, which sits on the X axis.
                graphics.DrawString(Values[i].ToString(), valueFont, Brushes.DarkBlue, new PointF(this.CenterPointF.X + (i * XUnitWidth), this.CenterPointF.Y - (((Values[i] - _minValue) / YUnitValue) * YUnitHeight)));

                if (i < count - 1)
                {
                    // Height example: value 50, min 0, step 8 and unit height 29 give 50 / 8 * 29
                    // = 181.25, so y = 520 - 181.25 = 338.75.
                    graphics.DrawLine(Pens.Red, this.CenterPointF.X + (i * XUnitWidth), this.CenterPointF.Y - (((Values[i] - _minValue) / YUnitValue) * YUnitHeight), this.CenterPointF.X + ((i + 1) * XUnitWidth), this.CenterPointF.Y - (((Values[i + 1] - _minValue) / YUnitValue) * YUnitHeight));
                }
            }
        }

        private void DrawPoint(Graphics graphics, int index)
        {
            // The bounding box is shifted back by half its size so the dot is centred on the data
            // point; the outline is drawn with EllipsePen, then filled with EllipseSolidBrush.
            graphics.DrawEllipse(this.EllipsePen, this.CenterPointF.X + (index * XUnitWidth) - EllipseWidth / 2, this.CenterPointF.Y - (((Values[index] - _minValue) / YUnitValue) * YUnitHeight) - EllipseHeight / 2, EllipseWidth, EllipseHeight);
            graphics.FillEllipse(EllipseSolidBrush, this.CenterPointF.X + (index * XUnitWidth) - EllipseWidth / 2, this.CenterPointF.Y - (((Values[index] - _minValue) / YUnitValue) * YUnitHeight) - EllipseHeight / 2, EllipseWidth, EllipseHeight);
        }

        private void DrawMonthTitle(Graphics graphics, int currentIndex)
        {
            var topDistance = 10; 

            // Each hyphen is swapped for the same character the text is then split on, so the
            // parts between hyphens are drawn one under another. topDistance grows by 10 before
            // each use, so for "23年-5月" the first part lands at origin Y + 20 and the second at +
            // 30.
            var titles = Titles[currentIndex].Replace("-", System.Convert.ToChar(255).ToString());
            var subTitles = titles.Split(System.Convert.ToChar(255));
            using var titleFont = new Font("宋体", 8);
            for (int i = 0; i < subTitles.Length; i++)
            {
                graphics.DrawString(subTitles[i], titleFont, Brushes.Black, new PointF(CenterPointF.X + (currentIndex * XUnitWidth) - 5, CenterPointF.Y + (topDistance += 10)));
            }
        }

        private void DrawBasicXContent(Graphics graphics)
        {
            // The X axis stops XSpan short of the right edge, where DrawXPolygon puts its arrow
            // and XMark is written just below.
            graphics.DrawLine(Pens.Black, this.CenterPointF.X, this.CenterPointF.Y, this.BitmapWidth - XSpan, this.CenterPointF.Y);

            using var markFont = new Font("宋体", 10);
            graphics.DrawString(XMark, markFont, Brushes.Black, new PointF(this.BitmapWidth - XSpan, this.CenterPointF.Y + 10));
        }

        private void DrawYPolygon(Graphics graphics)
        {
            // Tip 15 px above YSpan, with a base 6 px wide on the axis end.
            var pointYs = new PointF[]
            {
                new PointF(this.CenterPointF.X,  YSpan - 15),
                new PointF(this.CenterPointF.X - 3,  YSpan),
                new PointF(this.CenterPointF.X + 3,  YSpan)
            };
            graphics.DrawPolygon(Pens.Red, pointYs);
            graphics.FillPolygon(Brushes.Red, pointYs);
        }

        private void DrawXPolygon(Graphics graphics)
        {
            // Tip 15 px past the axis end at BitmapWidth - XSpan, with a base 6 px tall.
            var pointXs = new PointF[]
            {
                new PointF(this.BitmapWidth - XSpan + 15,  this.CenterPointF.Y),
                new PointF(this.BitmapWidth - XSpan,  this.CenterPointF.Y - 3),
                new PointF(this.BitmapWidth - XSpan,  this.CenterPointF.Y + 3)
            };
            graphics.DrawPolygon(Pens.Red, pointXs);
            graphics.FillPolygon(Brushes.Red, pointXs);
        }
    }
}
