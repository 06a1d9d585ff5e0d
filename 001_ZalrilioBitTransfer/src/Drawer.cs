/*
 * Draws a chain of colored circles on a white bitmap and links each circle to the next with an
 * arrow. The constructor fixes the bitmap size. The public Draw stores the points and drawing
 * settings in properties, and the private Draw then walks the list in order, calling
 * ArrowHelper.DrawArrow for each link and filling each circle with its ColorPoint color. Each
 * ColorPoint.Point is the top-left corner of its circle's bounding square, so the positions must
 * be set before Draw is called.
 */
namespace Zalrilio.BitTransfer
{
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// 空白画板类
    /// </summary>
    public class Drawer
    {
        private int bitmapWidth;

        private int bitmapHeight;

        private int radius;

        private int length;

        private int relativeValue;

        private List<ColorPoint> colorPoints;

        public Drawer(int width, int height)
        {
            // Zero or negative sizes fall back to 100 pixels, so the Bitmap created in Draw always
            // gets a positive size.
            this.BitmapWidth = width > 0 ? width : 100;
            this.BitmapHeight = height > 0 ? height : 100;
        }
        
       /// <summary>
        /// Gets the width of the bitmap.
        /// </summary>
        /// <value>The width of the bitmap.</value>
        public int BitmapWidth
        {
            get => this.bitmapWidth;
            private set => this.bitmapWidth = value;
        }

        /// <summary>
        /// Gets the height of the bitmap.
        /// </summary>
        /// <value>The height of the bitmap.</value>
        public int BitmapHeight
        {
            get => this.bitmapHeight;
            private set => this.bitmapHeight = value;
        }

        /// <summary>
        /// Gets the radius.
        /// </summary>
        /// <value>The radius.</value>
        public int Radius 
        {
            get => this.radius;
            private set => this.radius = value;
        }

        /// <summary>
        /// Gets the length.
        /// </summary>
        /// <value>The length.</value>
        public int Length
        {
            get => this.length;
            private set => this.length = value;
        }

        /// <summary>
        /// Gets the value of the relative.
        /// </summary>
        /// <value>The value of the relative.</value>
        public int RelativeValue
        {
            get => this.relativeValue;
            private set => this.relativeValue = value;
        }

        /// <summary>
        ///     颜色点集合
        /// </summary>
        public List<ColorPoint> ColorPoints
        {
            get => this.colorPoints;
            private set => this.colorPoints = value;
        }
        
        /// <summary>
        /// Returns null for a null or empty list, before any property changes. A non-positive
        /// radius, length or relativeValue falls back to 10, 10 or 3, and the private Draw reads
        /// these stored values.
        /// </summary>
        public Image Draw(
            List<ColorPoint> colorPoints,
            int radius,
            int length,
            int relativeValue)
        {
            if (colorPoints == null || colorPoints.Count == 0)
            {
                return null;
            }

            this.ColorPoints = colorPoints;
            this.Radius = radius > 0 ? radius : 10;
            this.Length = length > 0 ? length : 10;
            this.RelativeValue = relativeValue > 0 ? relativeValue : 3;

            // The Graphics is disposed when this method ends, after painting. The bitmap itself
            // goes to the caller.
            var bitmap = new Bitmap(this.BitmapWidth, this.BitmapHeight);
            using Graphics graphic = Graphics.FromImage(bitmap);

            graphic.Clear(Color.White);

            this.Draw(graphic, this.ColorPoints);

            return bitmap;
        }

        private void Draw(Graphics graphic, List<ColorPoint> colorPoints)
        {
            ColorPoint[] colorPointArray = colorPoints.ToArray();
            using var pen = new Pen(Color.DarkBlue, 2);
            for (var i = 0; i < colorPointArray.Length; i++)
            {
                // draw point
                float x1 = colorPointArray[i].Point.X;
                float y1 = colorPointArray[i].Point.Y;
                // The last point has no successor, so it gets a circle but no outgoing arrow.
                if (i < colorPointArray.Length - 1)
                {
                    float x2 = colorPointArray[i + 1].Point.X;
                    float y2 = colorPointArray[i + 1].Point.Y;

                    // Adding Radius to both corners moves each end to its circle's center: point
                    // (0,0) with radius 10 gives center (10,10). Passing Radius as the arrow's
                    // radius then trims both ends by that amount, so the arrow runs from edge to
                    // edge.
                    ArrowHelper.DrawArrow(
                            graphic,
                            new PointF(x1 + this.Radius, y1 + this.Radius),
                            new PointF(x2 + this.Radius, y2 + this.Radius),
                            this.Length,
                            this.RelativeValue,
                            this.Radius);
                }

                // The circle is painted after its outgoing arrow, so the fill and dark blue
                // outline sit on top wherever they overlap.
                using var brush = new SolidBrush(colorPointArray[i].Color);
                graphic.FillEllipse(brush, x1, y1, this.Radius * 2, this.Radius * 2);
                graphic.DrawEllipse(
                        pen,
                        x1,
                        y1,
                        this.Radius * 2,
                        this.Radius * 2);
            }
        }
    }
}
