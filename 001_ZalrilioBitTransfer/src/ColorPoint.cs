namespace Zalrilio.BitTransfer
{
    using System.Drawing;

    /// <summary>
    /// 颜色块
    /// </summary>
    public class ColorPoint
    {
        /// <summary>
        /// The colour is fixed at construction; only the position is set later, by
        /// LocationCalculator.
        /// </summary>
        private Color color;

        /// <summary>
        /// Top-left corner of the dot's bounding square, not its centre; Drawer adds its radius to
        /// reach the centre.
        /// </summary>
        private PointF point;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorPoint"/> class.
        /// </summary>
        public ColorPoint(Color color)
        {
            this.Color = color;
        }

        /// <summary>
        /// Gets the color.
        /// </summary>
        /// <value>The color.</value>
        public Color Color
        {
            get => this.color;
            private set => this.color = value;
        }

        /// <summary>
        /// Gets or sets the point.
        /// </summary>
        /// <value>The point.</value>
        public PointF Point
        {
            get => this.point;
            set => this.point = value;
        }
    }
}
