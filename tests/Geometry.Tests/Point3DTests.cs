/*
 * Tests the 3D point types. DoublePoint3D is checked for its constructors, in-place Add, Sub,
 * Scale and ScaleAdd, its operators and its measures. FloatPoint3D is checked for distance.
 * IntPoint3D is checked for rounding, arithmetic, ordering and set membership. The tests also
 * cover IntPoint3DWithValue rounding, and the descending sort and two-decimal output of
 * DoublePoint3DwithValue. Each in-place step in the first test builds on the value left by the
 * previous one, so the steps cannot be reordered.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Geometry;
using Xunit;

namespace Geometry.Tests
{
    public class Point3DTests
    {
        [Fact]
        public void DoublePoint3DConstructsAndComputes()
        {
            // Arrays, integer points and vectors all yield the same DoublePoint3D.
            Assert.Equal(new DoublePoint3D(1, 2, 3), new DoublePoint3D(new double[] { 1, 2, 3 }));
            Assert.Equal(new DoublePoint3D(1, 2, 3), new DoublePoint3D(new IntPoint3D(1, 2, 3)));
            Assert.Equal(new DoublePoint3D(1, 2, 3), new DoublePoint3D(new DoubleVector3D(1, 2, 3)));

            DoublePoint3D p = new DoublePoint3D(1, 2, 3);
            p.Add(new DoublePoint3D(1, 1, 1));
            p.Add(new DoubleVector3D(1, 0, 0));
            // (1, 2, 3) + (1, 1, 1) + (1, 0, 0) = (3, 3, 4); Add accepts both points and vectors.
            Assert.Equal(new DoublePoint3D(3, 3, 4), p);
            p.Sub(new DoublePoint3D(1, 1, 1));
            p.Sub(new DoubleVector3D(0, 0, 1));
            p.Scale(2);
            // (3, 3, 4) - (1, 1, 1) - (0, 0, 1) = (2, 2, 2), doubled to (4, 4, 4).
            Assert.Equal(new DoublePoint3D(4, 4, 4), p);
            // ScaleAdd(s, a, b) replaces p with s * a + b, discarding the old value: 2 * (1, 2, 3)
            // + (1, 1, 1) = (3, 5, 7).
            p.ScaleAdd(2, new DoublePoint3D(1, 2, 3), new DoublePoint3D(1, 1, 1));
            Assert.Equal(new DoublePoint3D(3, 5, 7), p);
            // -1 * (1, 2, 3) + (1, 2, 3) gives the origin; a vector is accepted as the scaled
            // argument.
            p.ScaleAdd(-1, new DoubleVector3D(1, 2, 3), new DoublePoint3D(1, 2, 3));
            Assert.Equal(new DoublePoint3D(0, 0, 0), p);

            DoublePoint3D a = new DoublePoint3D(1, 2, 3);
            DoublePoint3D b = new DoublePoint3D(4, 6, 3);
            DoubleVector3D v = new DoubleVector3D(1, 1, 1);
            Assert.Equal(new DoublePoint3D(5, 8, 6), a + b);
            Assert.Equal(new DoublePoint3D(2, 3, 4), a + v);
            Assert.Equal(new DoublePoint3D(2, 3, 4), v + a);
            Assert.Equal(new DoublePoint3D(2, 3, 4), new IntPoint3D(1, 1, 1) + a);
            Assert.Equal(new DoublePoint3D(2, 3, 4), a + new IntPoint3D(1, 1, 1));
            Assert.Equal(new DoublePoint3D(-1, -2, -3), -a);
            // Point minus point gives a DoubleVector3D, not a point.
            Assert.Equal(new DoubleVector3D(3, 4, 0), b - a);
            Assert.Equal(new DoublePoint3D(0, 1, 2), a - v);
            // Vector minus point gives a point: (1 - 1, 1 - 2, 1 - 3).
            Assert.Equal(new DoublePoint3D(0, -1, -2), v - a);
            Assert.Equal(new DoublePoint3D(2, 4, 6), a * 2);
            Assert.Equal(new DoublePoint3D(2, 4, 6), 2 * a);
            Assert.Equal(new DoublePoint3D(0.5, 1, 1.5), a / 2);

            // b - a = (3, 4, 0), so the distance is 5; a's magnitude is sqrt(1 + 4 + 9).
            Assert.Equal(5, a.Distance(b));
            Assert.Equal(Math.Sqrt(14), a.Magnitude());
            // 4 + 12 + 9 = 25, and a·v sums a's coordinates to 6.
            Assert.Equal(25, a.Dot(b));
            Assert.Equal(6, a.Dot(v));
            Assert.Equal(new double[] { 1, 2, 3 }, a.ToArray());
            Assert.Equal(new float[] { 1, 2, 3 }, a.ToFloatArray());
        }

        [Fact]
        public void FloatPoint3DDistance()
        {
            // The offset (3, 4, 12) has length 13.
            Assert.Equal(13, new FloatPoint3D(1, 1, 1).Distance(new FloatPoint3D(4, 5, 13)));
        }

        [Fact]
        public void IntPoint3DRoundsComputesAndCompares()
        {
            IntPoint3D expected = new IntPoint3D(2, -3, 1);
            // 1.6, -2.6 and 0.6 round to 2, -3 and 1, from doubles, floats and both point types
            // alike.
            Assert.Equal(expected, new IntPoint3D(1.6, -2.6, 0.6));
            Assert.Equal(expected, new IntPoint3D(1.6f, -2.6f, 0.6f));
            Assert.Equal(expected, new IntPoint3D(new DoublePoint3D(1.6, -2.6, 0.6)));
            Assert.Equal(expected, new IntPoint3D(new FloatPoint3D(1.6f, -2.6f, 0.6f)));

            IntPoint3D p = new IntPoint3D(1, 2, 3);
            p.Add(new IntPoint3D(2, 1, 0));
            Assert.Equal(new IntPoint3D(3, 3, 3), p);
            // 3 * 0.9 = 2.7, yet the expected result is 2, so Scale does not round to the nearest
            // integer the way the constructors do.
            p.Scale(0.9);
            Assert.Equal(new IntPoint3D(2, 2, 2), p);
            // (1, 2, 2) has length sqrt(9) = 3.
            Assert.Equal(3, new IntPoint3D(0, 0, 0).Distance(new IntPoint3D(1, 2, 2)));
            Assert.Equal(new IntPoint3D(3, 3, 3), new IntPoint3D(1, 2, 3) + new IntPoint3D(2, 1, 0));
            Assert.Equal(new IntPoint3D(-1, 1, 3), new IntPoint3D(1, 2, 3) - new IntPoint3D(2, 1, 0));
            Assert.Equal(new IntPoint3D(-1, -2, -3), -new IntPoint3D(1, 2, 3));

            Assert.Equal(0, new IntPoint3D(1, 2, 3).CompareTo(new IntPoint3D(1, 2, 3)));
            // x decides first in both directions; when x and y tie, z decides.
            Assert.Equal(1, new IntPoint3D(1, 2, 3).CompareTo(new IntPoint3D(0, 2, 3)));
            Assert.Equal(-1, new IntPoint3D(0, 2, 3).CompareTo(new IntPoint3D(1, 2, 3)));
            Assert.Equal(-1, new IntPoint3D(1, 2, 3).CompareTo(new IntPoint3D(1, 2, 4)));

            // Equality by coordinates, so the duplicate (1, 2, 3) is not added twice.
            HashSet<IntPoint3D> set = new HashSet<IntPoint3D>(new IntPoint3DSameCoordinates());
            set.Add(new IntPoint3D(1, 2, 3));
            set.Add(new IntPoint3D(3, 2, 1));
            set.Add(new IntPoint3D(1, 2, 3));
            Assert.Equal(2, set.Count);
        }

        [Fact]
        public void IntPoint3DWithValueRoundsAndMeasures()
        {
            IntPoint3DWithValue p = new IntPoint3DWithValue(new DoublePoint3D(0.4, 1.6, -2.5), 7);
            // 0.4, 1.6 and -2.5 give 0, 2 and -2: the half case -2.5 lands on -2, not -3.
            Assert.Equal((0, 2, -2, 7), (p.x, p.y, p.z, p.val));
            p = new IntPoint3DWithValue(new DoublePoint3D(0.4, 1.6, 2.7));
            // Without a value argument, val is 0.
            Assert.Equal((0, 2, 3, 0), (p.x, p.y, p.z, p.val));
            p = new IntPoint3DWithValue(1, 2, 3, 4.6);
            // val is an integer: 4.6 rounds to 5.
            Assert.Equal((1, 2, 3, 5), (p.x, p.y, p.z, p.val));
            // Distance uses coordinates only; the values 1 and 9 play no part, and (3, 4, 0) gives
            // 5.
            Assert.Equal(5, new IntPoint3DWithValue(0, 0, 0, 1).Distance(new IntPoint3DWithValue(new IntPoint3D(3, 4, 0), 9)));
        }

        [Fact]
        public void DoublePoint3DwithValueSortsLargestFirstAndPrintsTwoDecimals()
        {
            List<DoublePoint3DwithValue> list = new List<DoublePoint3DwithValue>
            {
                new DoublePoint3DwithValue(new DoublePoint3D(), 1.5),
                new DoublePoint3DwithValue(new DoublePoint3D(), 3.25),
                new DoublePoint3DwithValue(new DoublePoint3D(), -2)
            };
            list.Sort();
            // Sort puts the largest v first.
            Assert.Equal(new[] { 3.25, 1.5, -2 }, list.ConvertAll(p => p.v));

            // Switches to the invariant culture so the decimal separator is a point, and restores
            // the caller's culture in finally so other tests are not affected.
            CultureInfo before = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
                // v is printed with two decimals: 3.25 as is, -2 as "-2.00".
                Assert.Equal("3.25", list[0].ToString());
                Assert.Equal("-2.00", list[2].ToString());
            }
            finally
            {
                CultureInfo.CurrentCulture = before;
            }
        }
    }
}
