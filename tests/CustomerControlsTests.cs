/*
 * xUnit tests of the rounded paths and of the RoundedButton that fills them. Paths are compared as
 * integer points through Points, so arc samples and square corners can be checked for exact
 * membership. The button is rendered off screen with DrawToBitmap. A subclass reaches the
 * protected OnMouseEnter to switch the button to its hover colours.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using CustomerControls;
using DalveTix.CustomerControls;
using Xunit;

namespace DalveTix.Tests
{
    public class CustomerControlsTests
    {
        private static readonly Rectangle Rect = new Rectangle(0, 0, 100, 40);

        [Fact]
        public void CreatePath_RoundsTheCornersAndPullsTheRightAndBottomEdgesInByOnePixel()
        {
            using (GraphicsPath corrected = GraphicsPathTool.CreatePath(Rect, 10, RoundStyle.All, true))
            using (GraphicsPath uncorrected = GraphicsPathTool.CreatePath(Rect, 10, RoundStyle.All, false))
            {
                // Correction moves only the right and bottom edges. The corrected bounds are 99 by
                // 39, while the uncorrected path keeps the full 100 by 40.
                Assert.Equal(new Rectangle(0, 0, 99, 39), Rectangle.Round(corrected.GetBounds()));
                Assert.Equal(new Rectangle(0, 0, 100, 40), Rectangle.Round(uncorrected.GetBounds()));
                // The diameter 10 arcs cut every corner: the top-right arc runs from (94, 0) to (99, 5).
                Assert.Contains(new Point(94, 0), Points(corrected));
                Assert.Contains(new Point(99, 5), Points(corrected));
                foreach (Point corner in new[] { new Point(0, 0), new Point(99, 0), new Point(99, 39), new Point(0, 39) })
                {
                    // Every corrected corner is absent, because all four are replaced by arcs.
                    Assert.DoesNotContain(corner, Points(corrected));
                }
            }
        }

        [Fact]
        public void CreatePath_NoneIsThePlainRectangleWhateverTheRadiusAndCorrection()
        {
            using (GraphicsPath path = GraphicsPathTool.CreatePath(Rect, 10, RoundStyle.None, true))
            {
                // This is asserted as the exact sequence, so None gives just four points, and
                // correction leaves the right edge at 100 and the bottom at 40.
                Assert.Equal(new[] { new Point(0, 0), new Point(100, 0), new Point(100, 40), new Point(0, 40) }, Points(path));
            }
        }

        [Fact]
        public void CreatePath_OneSidedStylesKeepTheOtherCornersSquare()
        {
            using (GraphicsPath left = GraphicsPathTool.CreatePath(Rect, 10, RoundStyle.Left, true))
            using (GraphicsPath bottomRight = GraphicsPathTool.CreatePath(Rect, 10, RoundStyle.BottomRight, true))
            {
                // Left rounds only the left side. The corrected right corners (99, 0) and (99, 39)
                // stay as points, while (0, 0) and (0, 39) are cut by arcs.
                Assert.Contains(new Point(99, 0), Points(left));
                Assert.Contains(new Point(99, 39), Points(left));
                Assert.DoesNotContain(new Point(0, 0), Points(left));
                Assert.DoesNotContain(new Point(0, 39), Points(left));

                // BottomRight keeps three square corners, and only (99, 39) gives way to an arc.
                Assert.Contains(new Point(0, 0), Points(bottomRight));
                Assert.Contains(new Point(99, 0), Points(bottomRight));
                Assert.Contains(new Point(0, 39), Points(bottomRight));
                Assert.DoesNotContain(new Point(99, 39), Points(bottomRight));
            }
        }

        [Fact]
        public void RoundedButton_FillsItsOutlineWithButtonColorAndTheHoverColourUnderTheMouse()
        {
            using (HoverButton button = new HoverButton { Size = new Size(120, 40), BackColor = Color.Blue, ButtonColor = Color.Red, OnHoverButtonColor = Color.Lime })
            {
                Bitmap normal = Draw(button);
                // Point (60, 5) lies inside the outline and away from the corners, so it shows
                // ButtonColor. The control's own corners (0, 0) and (119, 39) fall outside the
                // rounded path and keep BackColor.
                Assert.Equal(Color.Red.ToArgb(), normal.GetPixel(60, 5).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), normal.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), normal.GetPixel(119, 39).ToArgb());

                button.Hover();
                // After the hover state is entered, the same inside point shows
                // OnHoverButtonColor.
                Assert.Equal(Color.Lime.ToArgb(), Draw(button).GetPixel(60, 5).ToArgb());
            }
        }

        /// <summary>
        /// Rounding drops the fractional parts of arc samples, so points can be matched with exact
        /// equality.
        /// </summary>
        private static Point[] Points(GraphicsPath path)
        {
            return Array.ConvertAll(path.PathPoints, Point.Round);
        }

        private static Bitmap Draw(RoundedButton button)
        {
            Bitmap bitmap = new Bitmap(button.Width, button.Height);
            button.DrawToBitmap(bitmap, new Rectangle(Point.Empty, button.Size));
            return bitmap;
        }

        /// <summary>
        /// The subclass only calls the protected OnMouseEnter, which puts the button in the state a
        /// real mouse entering would.
        /// </summary>
        private class HoverButton : RoundedButton
        {
            public void Hover()
            {
                OnMouseEnter(EventArgs.Empty);
            }
        }
    }
}
