/*
 * Tests ColorPoint, a point with integer coordinates and a color. It is built four ways: from
 * coordinates plus a Color, from an IntPoint3D, from a rounded DoublePoint3D, or from a point, a
 * color and a separate alpha. One list of three such points is sorted, then reused for lookups, so
 * the index assertions depend on the order that sort produced.
 */
using System.Collections.Generic;
using System.Drawing;
using Geometry;
using Xunit;

namespace Geometry.Tests
{
    public class ColorPointTests
    {
        [Fact]
        public void ColorPointBuildsSortsAndFinds()
        {
            ColorPoint red = new ColorPoint(1, 2, 3, Color.FromArgb(200, 255, 0, 0));
            Assert.Equal((1, 2, 3, (byte)200, (byte)255, (byte)0, (byte)0), (red.x, red.y, red.z, red.A, red.R, red.G, red.B));
            ColorPoint fromInt = new ColorPoint(new IntPoint3D(4, 5, 6));
            // Built from an IntPoint3D alone, the point is expected to carry alpha 0.
            Assert.Equal((4, 5, 6, (byte)0), (fromInt.x, fromInt.y, fromInt.z, fromInt.A));
            ColorPoint fromDouble = new ColorPoint(new DoublePoint3D(0.6, 1.4, -2.6));
            // Each double coordinate rounds to the nearest integer: 0.6 to 1, 1.4 to 1 and -2.6 to
            // -3.
            Assert.Equal((1, 1, -3), (fromDouble.x, fromDouble.y, fromDouble.z));

            // The third argument, 100, is expected to become the alpha, in place of the 255 that
            // Color.Red carries.
            ColorPoint half = new ColorPoint(new IntPoint3D(7, 8, 9), Color.Red, 100);
            List<ColorPoint> list = new List<ColorPoint> { red, fromInt, half };
            list.Sort();
            // Sort orders by alpha, smallest first: fromInt (0), half (100), red (200).
            Assert.Equal(new byte[] { 0, 100, 200 }, list.ConvertAll(p => p.A));

            // IsEqual ignores color: blue at (1, 2, 3) matches red at (1, 2, 3).
            Assert.True(new ColorPoint(1, 2, 3, Color.Blue).IsEqual(red));
            Assert.False(new ColorPoint(1, 2, 4, Color.Red).IsEqual(red));
            // After the sort, red sits at index 2, and the lookup matches it by coordinates, not
            // color.
            Assert.Equal(2, new ColorPoint(1, 2, 3, Color.Blue).indexInList(list));
            // (3, 2, 1) holds the same numbers in another order, so no entry matches and -1 comes
            // back.
            Assert.Equal(-1, new ColorPoint(3, 2, 1, Color.Red).indexInList(list));
        }
    }
}
