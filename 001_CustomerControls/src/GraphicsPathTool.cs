/*
 * Builds a closed GraphicsPath outlining a rectangle with a chosen set of rounded corners.
 * Consecutive segments in the figure are joined by straight lines, and CloseFigure supplies the
 * last edge. The caller owns the returned disposable path.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CustomerControls
{
    public static class GraphicsPathTool
    {
        /// <summary>
        /// rectRadius is the width and height of each arc's bounding box, so the visible corner
        /// radius is half of it; rectRadius 10 gives a 5-pixel curve.
        /// </summary>
        public static GraphicsPath CreatePath(Rectangle rect, int rectRadius, RoundStyle style, bool correction)
        {
            GraphicsPath path = new GraphicsPath();
            // Rectangle.Right and Bottom lie one past the last pixel, so correction pulls those
            // edges in by one: X 0, Width 100 gives Right 100 and an edge at 99.
            int d = correction ? 1 : 0;
            switch (style)
            {
                // Ignores correction; a style value matching no case leaves the path empty.
                case RoundStyle.None:
                    path.AddRectangle(rect);
                    break;
                case RoundStyle.All:
                    // Corners are added clockwise: top-left starts at 180°, top-right at 270°,
                    // bottom-right at 0° and bottom-left at 90°, each sweeping 90°.
                    path.AddArc(rect.X, rect.Y, rectRadius, rectRadius, 180, 90);
                    path.AddArc(rect.Right - rectRadius - d, rect.Y, rectRadius, rectRadius, 270, 90);
                    path.AddArc(rect.Right - rectRadius - d, rect.Bottom - rectRadius - d, rectRadius, rectRadius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - rectRadius - d, rectRadius, rectRadius, 90, 90);
                    break;
                case RoundStyle.Left:
                    path.AddArc(rect.X, rect.Y, rectRadius, rectRadius, 180, 90);
                    // The automatic joins from the first arc to this line, and from this line to
                    // the next arc, form the square right-hand corners.
                    path.AddLine(rect.Right - d, rect.Y, rect.Right - d, rect.Bottom - d);
                    path.AddArc(rect.X, rect.Bottom - rectRadius - d, rectRadius, rectRadius, 90, 90);
                    break;
                case RoundStyle.Right:
                    path.AddArc(rect.Right - rectRadius - d, rect.Y, rectRadius, rectRadius, 270, 90);
                    path.AddArc(rect.Right - rectRadius - d, rect.Bottom - rectRadius - d, rectRadius, rectRadius, 0, 90);
                    path.AddLine(rect.X, rect.Bottom - d, rect.X, rect.Y);
                    break;
                case RoundStyle.Top:
                    path.AddArc(rect.X, rect.Y, rectRadius, rectRadius, 180, 90);
                    path.AddArc(rect.Right - rectRadius - d, rect.Y, rectRadius, rectRadius, 270, 90);
                    path.AddLine(rect.Right - d, rect.Bottom - d, rect.X, rect.Bottom - d);
                    break;
                case RoundStyle.Bottom:
                    path.AddArc(rect.Right - rectRadius - d, rect.Bottom - rectRadius - d, rectRadius, rectRadius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - rectRadius - d, rectRadius, rectRadius, 90, 90);
                    path.AddLine(rect.X, rect.Y, rect.Right - d, rect.Y);
                    break;
                case RoundStyle.BottomLeft:
                    path.AddArc(rect.X, rect.Bottom - rectRadius - d, rectRadius, rectRadius, 90, 90);
                    path.AddLine(rect.X, rect.Y, rect.Right - d, rect.Y);
                    path.AddLine(rect.Right - d, rect.Y, rect.Right - d, rect.Bottom - d);
                    break;
                case RoundStyle.BottomRight:
                    path.AddArc(rect.Right - rectRadius - d, rect.Bottom - rectRadius - d, rectRadius, rectRadius, 0, 90);
                    path.AddLine(rect.X, rect.Bottom - d, rect.X, rect.Y);
                    path.AddLine(rect.X, rect.Y, rect.Right - d, rect.Y);
                    break;
            }
            // Joins the last point back to the first, completing the remaining edge.
            path.CloseFigure();
            return path;
        }
    }
}
