/*
 * Tests the 2D point types. DoublePoint2D covers distance, magnitude, arithmetic with points,
 * vectors and scalars, and in-place normalizing. IntPoint2D covers rounding from doubles,
 * distance, ordering, text output and set membership under IntPoint2DSameCoordinates. The last
 * check covers IntPoint2DWithValue carrying a value alongside its coordinates.
 */
using System.Collections.Generic;
using Geometry;
using Xunit;

namespace Geometry.Tests
{
    public class Point2DTests
    {
        [Fact]
        public void DoublePoint2DComputes()
        {
            DoublePoint2D a = new DoublePoint2D(3, 4);
            DoublePoint2D b = new DoublePoint2D(new double[] { 6, 8 });
            // The difference is (3, 4), so the distance is 5; b's magnitude is likewise sqrt(36 +
            // 64) = 10.
            Assert.Equal(5, a.Distance(b));
            Assert.Equal(10, b.Magnitude());
            Assert.Equal(new DoublePoint2D(9, 12), a + b);
            Assert.Equal(new DoublePoint2D(4, 6), a + new DoubleVector2D(1, 2));
            // Unlike the 3D type, point minus point here yields another DoublePoint2D.
            Assert.Equal(new DoublePoint2D(-3, -4), a - b);
            Assert.Equal(new DoublePoint2D(2, 2), a - new DoubleVector2D(1, 2));
            Assert.Equal(new DoublePoint2D(6, 8), a * 2);
            Assert.Equal(new DoublePoint2D(6, 8), 2 * a);
            Assert.Equal(a, b / 2);

            a.Normalize();
            // Normalize changes a in place: (3, 4) divided by its length 5.
            Assert.Equal(new DoublePoint2D(0.6, 0.8), a);
        }

        [Fact]
        public void IntPoint2DRoundsComparesAndPrints()
        {
            // The doubles 1.5 and 0.4 round to 2 and 0.
            Assert.Equal(new IntPoint2D(2, 0), new IntPoint2D(1.5, 0.4));
            Assert.Equal(new IntPoint2D(2, 0), new IntPoint2D(new DoublePoint2D(1.5, 0.4)));
            // The offset is (3, 4), so the integer points are 5 apart.
            Assert.Equal(5, new IntPoint2D(1, 1).Distance(new IntPoint2D(4, 5)));
            Assert.Equal(0, new IntPoint2D(1, 2).CompareTo(new IntPoint2D(1, 2)));
            Assert.Equal(-1, new IntPoint2D(1, 2).CompareTo(new IntPoint2D(1, 3)));
            Assert.Equal(1, new IntPoint2D(1, 3).CompareTo(new IntPoint2D(1, 2)));
            // x is compared first: 0 < 1 decides, even though y is 9 against 2.
            Assert.Equal(-1, new IntPoint2D(0, 9).CompareTo(new IntPoint2D(1, 2)));
            // Prints the coordinates separated by one space.
            Assert.Equal("12 7", new IntPoint2D(12, 7).ToString());

            HashSet<IntPoint2D> set = new HashSet<IntPoint2D>(new IntPoint2DSameCoordinates())
            {
                new IntPoint2D(1, 2),
                new IntPoint2D(2, 1),
                new IntPoint2D(1, 2)
            };
            // The comparer treats equal coordinates as equal, so the second (1, 2) is dropped,
            // while (2, 1) stays distinct.
            Assert.Equal(2, set.Count);

            IntPoint2DWithValue v = new IntPoint2DWithValue(new IntPoint2D(3, 4), 5);
            Assert.Equal((3, 4, 5), (v.x, v.y, v.val));
        }
    }
}
