/*
 * Prints the points that GraphicsPathTool.CreatePath returns for a 100 by 40 rectangle with corner
 * diameter 10, once for each of four round styles, so the shape of every corner can be read from
 * the console.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using CustomerControls;

namespace CustomerControls.Example
{
    /// <summary>
    /// Prints the points of GraphicsPathTool.CreatePath for one rectangle in a few styles.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            Rectangle rect = new Rectangle(0, 0, 100, 40);
            foreach (RoundStyle style in new[] { RoundStyle.None, RoundStyle.All, RoundStyle.Left, RoundStyle.BottomRight })
            {
                // Correction is on, so according to the tests the right and bottom edges end at 99
                // and 39 rather than 100 and 40.
                using (GraphicsPath path = GraphicsPathTool.CreatePath(rect, 10, style, true))
                {
                    Console.WriteLine("{0} {1}, diameter 10, correction on:", style, rect);
                    foreach (PointF point in path.PathPoints)
                    {
                        Console.WriteLine("  ({0:0.##}, {1:0.##})", point.X, point.Y);
                    }
                }
            }
        }
    }
}
