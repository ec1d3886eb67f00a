/*
 * Tests CooSystem, built by sagNormal with its origin then moved. A point is converted into the
 * system and back, and also projected onto the system's plane and lifted back into 3D. A separate
 * test checks that the three axes are unit length, mutually perpendicular, and that ez lies along
 * (0, -1, 1).
 */
using System;
using Geometry;
using Xunit;

namespace Geometry.Tests
{
    public class CooSystemTests
    {
        private static void AssertClose(DoublePoint3D expected, DoublePoint3D actual)
        {
            // Compares by Euclidean distance within 1e-12, because the conversions rotate
            // coordinates and rarely come back bit-exact.
            Assert.True(expected.Distance(actual) < 1e-12, $"expected {expected}, got {actual}");
        }

        [Fact]
        public void ConvertsIntoTheSystemAndBack()
        {
            CooSystem sys = CooSystem.sagNormal();
            sys.origin = new DoublePoint3D(1, 2, 3);
            DoublePoint3D p = new DoublePoint3D(4, -1, 5);

            DoublePoint3D inSys = sys.convertPointToCooSys(p);
            // p - origin is (3, -3, 2); the expected first coordinate 3 equals its x-difference, 4
            // - 1.
            Assert.Equal(3, inSys.x, 12);
            AssertClose(p, sys.convertCooSysPointTo3D(inSys));

            DoublePoint3D projected = sys.convertPlanePointTo3D(sys.projectPointToPlane(p));
            // The expected projection removes the part of p - origin that lies along ez; the first
            // * is a dot product giving a scalar, and the second scales ez by it.
            AssertClose(p - ((p - sys.origin) * sys.ez) * sys.ez, projected);
        }

        [Fact]
        public void SagNormalAxesAreOrthonormalWithEzAlongTheSagittalNormal()
        {
            CooSystem sys = CooSystem.sagNormal();
            foreach (DoubleVector3D axis in sys.vecs)
            {
                Assert.Equal(1, axis.Length(), 12);
            }
            Assert.Equal(0, sys.ex * sys.ey, 12);
            Assert.Equal(0, sys.ex * sys.ez, 12);
            Assert.Equal(0, sys.ey * sys.ez, 12);
            // Asserted exactly, with no precision argument.
            Assert.Equal(0, sys.ez.Angle(new DoubleVector3D(0, -1, 1)));
        }
    }
}
