/*
 * Tests the vector types DoubleVector2D, DoubleVector3D and FloatVector3D. Each is checked for
 * length, normalizing in place and as a copy, angles, dot and cross products, in-place arithmetic,
 * and conversion between float and double. Two further tests check that normalizing a zero vector
 * leaves zeros, and that angles between parallel and antiparallel vectors come out as exactly 0 or
 * pi. In the longer tests each in-place step starts from the value the previous step left, so
 * their order matters.
 */
using System;
using Geometry;
using Xunit;

namespace Geometry.Tests
{
    public class VectorTests
    {
        [Fact]
        public void DoubleVector2DComputes()
        {
            DoubleVector2D v = new DoubleVector2D(3, 4);
            Assert.Equal(5, v.Length());
            // Normalized returns a new vector, (3, 4) / 5, and the next line confirms v itself is
            // unchanged.
            Assert.Equal(0, v.Normalized().Distance(new DoubleVector2D(0.6, 0.8)), 15);
            Assert.Equal(new DoubleVector2D(3, 4), v);
            v.Normalize();
            Assert.Equal(0, v.Distance(new DoubleVector2D(0.6, 0.8)), 15);
            // The angle ignores length: (0, 2) is still a right angle from (1, 0).
            Assert.Equal(Math.PI / 2, new DoubleVector2D(1, 0).Angle(new DoubleVector2D(0, 2)), 12);
            Assert.Equal(Math.PI, new DoubleVector2D(1, 0).Angle(new DoubleVector2D(-1, 0)), 12);

            v = new DoubleVector2D(1, 2);
            v.Add(new DoubleVector2D(2, 2));
            Assert.Equal(new DoubleVector2D(3, 4), v);
            v.Sub(new DoubleVector2D(1, 1));
            // Sub accepts a point as well as a vector.
            v.Sub(new DoublePoint2D(1, 1));
            v.Scale(3);
            // (3, 4) - (1, 1) - (1, 1) = (1, 2), tripled to (3, 6).
            Assert.Equal(new DoubleVector2D(3, 6), v);
            // 2 * (1, 2) + (1, 1) = (3, 5), discarding the old value.
            v.ScaleAdd(2, new DoubleVector2D(1, 2), new DoubleVector2D(1, 1));
            Assert.Equal(new DoubleVector2D(3, 5), v);
            // 3 * 1 + 5 * 2 = 13, and the offset to (6, 9) is (3, 4), giving a distance of 5.
            Assert.Equal(13, v.Dot(new DoubleVector2D(1, 2)));
            Assert.Equal(5, v.Distance(new DoubleVector2D(6, 9)));
        }

        [Fact]
        public void DoubleVector3DComputes()
        {
            DoubleVector3D v = new DoubleVector3D(2, 3, 6);
            // sqrt(4 + 9 + 36) = 7, and the copy is compared without tolerance.
            Assert.Equal(7, v.Length());
            Assert.Equal(new DoubleVector3D(2.0 / 7, 3.0 / 7, 6.0 / 7), v.Normalized());
            Assert.Equal(new DoubleVector3D(2, 3, 6), v);
            v.Normalize();
            Assert.Equal(1, v.Length(), 15);

            DoubleVector3D x = new DoubleVector3D(1, 0, 0);
            DoubleVector3D y = new DoubleVector3D(0, 1, 0);
            Assert.Equal(Math.PI / 2, x.Angle(y), 12);
            // The parallel case is asserted as exactly 0.
            Assert.Equal(0, new DoubleVector3D(1, 2, 3).Angle(new DoubleVector3D(2, 4, 6)));
            Assert.Equal(Math.PI, new DoubleVector3D(1, 2, 3).Angle(new DoubleVector3D(-2, -4, -6)), 15);

            // x cross y gives +z.
            Assert.Equal(new DoubleVector3D(0, 0, 1), x.Cross(y));
            DoubleVector3D c = new DoubleVector3D();
            // Cross(a, b) overwrites c: (2*6 - 3*5, 3*4 - 1*6, 1*5 - 2*4) = (-3, 6, -3).
            c.Cross(new DoubleVector3D(1, 2, 3), new DoubleVector3D(4, 5, 6));
            Assert.Equal(new DoubleVector3D(-3, 6, -3), c);
            Assert.Equal(32, new DoubleVector3D(1, 2, 3).Dot(new DoubleVector3D(4, 5, 6)));
            // Between two vectors, * is the dot product: 4 + 10 + 18 = 32.
            Assert.Equal(32, new DoubleVector3D(1, 2, 3) * new DoubleVector3D(4, 5, 6));

            DoubleVector3D input = new DoubleVector3D(3, -1, 2);
            // The result is checked only for unit length and for being perpendicular to the input.
            DoubleVector3D normal = DoubleVector3D.GetNormalVector(input);
            Assert.Equal(1, normal.Length(), 12);
            Assert.Equal(0, normal.Dot(input), 12);

            // (1, 2, 3) minus its projection onto (0, 1, 1): the dot is 5 and the squared length
            // is 2, so 2.5 * (0, 1, 1) is removed, leaving (1, -0.5, 0.5), which is not scaled to
            // unit length.
            DoubleVector3D part = new DoubleVector3D(1, 2, 3).GetNormalVectorTo(new DoubleVector3D(0, 1, 1));
            Assert.Equal(1, part.x, 12);
            Assert.Equal(-0.5, part.y, 12);
            Assert.Equal(0.5, part.z, 12);

            v.Set(1, 2, 3);
            v.Add(new DoubleVector3D(1, 1, 1));
            v.Add(new DoublePoint3D(1, 1, 1));
            // Set starts over: (1, 2, 3) plus (1, 1, 1) twice, once as a point, gives (3, 4, 5).
            Assert.Equal(new DoubleVector3D(3, 4, 5), v);
            v.Sub(new DoubleVector3D(1, 1, 1));
            v.Sub(new DoublePoint3D(1, 1, 1));
            Assert.Equal(new DoubleVector3D(1, 2, 3), v);
            // The two-argument Sub replaces v with the first minus the second: (4, 3, 2).
            v.Sub(new DoubleVector3D(5, 5, 5), new DoubleVector3D(1, 2, 3));
            Assert.Equal(new DoubleVector3D(4, 3, 2), v);
            // With two arguments, ScaleAdd scales v itself, then adds: 2 * (4, 3, 2) + (1, 1, 1) =
            // (9, 7, 5).
            v.ScaleAdd(2, new DoubleVector3D(1, 1, 1));
            Assert.Equal(new DoubleVector3D(9, 7, 5), v);
            // With three arguments, ScaleAdd ignores v: -1 * (1, 2, 3) + (1, 1, 1) = (0, -1, -2).
            v.ScaleAdd(-1, new DoubleVector3D(1, 2, 3), new DoubleVector3D(1, 1, 1));
            Assert.Equal(new DoubleVector3D(0, -1, -2), v);
            v.Set(new DoubleVector3D(7, 8, 9));
            Assert.Equal(new DoubleVector3D(7, 8, 9), v);
        }

        [Fact]
        public void FloatVector3DComputesAndConverts()
        {
            FloatVector3D v = new FloatVector3D(2f, 3f, 6f);
            Assert.Equal(7, v.Length());
            Assert.Equal(1, v.Normalized().Length(), 6);
            Assert.Equal(new FloatVector3D(2f, 3f, 6f), v);
            v.Normalize();
            // 2/7 in float precision, checked to 6 decimals.
            Assert.Equal(2.0 / 7, v.x, 6);

            FloatVector3D x = new FloatVector3D(1f, 0f, 0f);
            FloatVector3D y = new FloatVector3D(0f, 1f, 0f);
            // (1, 1, 0) is at 45 degrees to x.
            Assert.Equal(Math.PI / 4, x.Angle(new FloatVector3D(1f, 1f, 0f)), 6);
            Assert.Equal(new FloatVector3D(0f, 0f, 1f), x.Cross(y));
            FloatVector3D c = new FloatVector3D();
            c.Cross(new FloatVector3D(1f, 2f, 3f), new FloatVector3D(4f, 5f, 6f));
            Assert.Equal(new FloatVector3D(-3f, 6f, -3f), c);
            Assert.Equal(32, new FloatVector3D(1f, 2f, 3f).Dot(new FloatVector3D(4f, 5f, 6f)));
            Assert.Equal(32, new FloatVector3D(1f, 2f, 3f) * new FloatVector3D(4f, 5f, 6f));

            // 0.5, 0.25 and 2 are exact in binary, so conversion either way can be compared
            // exactly.
            Assert.Equal(new FloatVector3D(0.5f, 0.25f, 2f), new FloatVector3D(new DoubleVector3D(0.5, 0.25, 2)));
            Assert.Equal(new DoubleVector3D(0.5, 0.25, 2), new DoubleVector3D(new FloatVector3D(0.5f, 0.25f, 2f)));
        }

        /// <summary>
        /// A zero vector has length 0, and normalizing it must not fill it with NaN from 0 / 0.
        /// </summary>
        [Fact]
        public void NormalizeOfZeroLengthLeavesZeros()
        {
            DoubleVector2D v2 = new DoubleVector2D(0, 0);
            v2.Normalize();
            Assert.Equal(new DoubleVector2D(0, 0), v2);
            Assert.Equal(new DoubleVector2D(0, 0), v2.Normalized());

            DoubleVector3D v3 = new DoubleVector3D();
            v3.Normalize();
            Assert.Equal(new DoubleVector3D(), v3);

            FloatVector3D f3 = new FloatVector3D();
            f3.Normalize();
            Assert.Equal(new FloatVector3D(), f3);

            DoublePoint2D p2 = new DoublePoint2D(0, 0);
            p2.Normalize();
            Assert.Equal(new DoublePoint2D(0, 0), p2);
        }

        [Fact]
        public void AngleOfParallelAndAntiParallelIsZeroOrPiNotNaN()
        {
            // The cosines round just beyond 1 or -1 here: Math.Acos alone would give NaN.
            DoubleVector2D a = new DoubleVector2D(6.0 / 7, 4);
            // (12/7, 8) is exactly twice a, and the assertion allows no tolerance.
            Assert.Equal(0, a.Angle(new DoubleVector2D(12.0 / 7, 8)));
            Assert.Equal(Math.PI, new DoubleVector2D(1, 5).Angle(new DoubleVector2D(-1, -5)));

            FloatVector3D f = new FloatVector3D(1f, 1f, 1f);
            // A vector with itself, and with a negative multiple of itself.
            Assert.Equal(0, f.Angle(f));
            Assert.Equal(Math.PI, f.Angle(new FloatVector3D(-2f, -2f, -2f)));
        }
    }
}
