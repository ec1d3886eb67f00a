/*
 * Tests Transform3D and Matrix3d. A transform gets a 90-degree rotation about z plus a
 * translation, and is applied to double and float points and vectors. Its rotation part is then
 * replaced through a Matrix3d and one translation entry is overwritten before the full 4x4 matrix
 * is read back. Matrix3d is checked for entry and column setters, copy and transpose.
 */
using System;
using Geometry;
using Xunit;

namespace Geometry.Tests
{
    public class TransformTests
    {
        [Fact]
        public void RotatesAndTranslatesPointsAndVectors()
        {
            Transform3D t = new Transform3D();
            t.setRotation(new DoubleAxisAngle(new DoubleVector3D(0, 0, 1), Math.PI / 2));
            t.setTranslation(new DoubleVector3D(1, 2, 3));

            DoublePoint3D p = t.transform(new DoublePoint3D(1, 0, 0));
            // Rotation comes first: (1, 0, 0) turns to (0, 1, 0), then the translation (1, 2, 3)
            // moves it to (1, 3, 3).
            Assert.Equal(0, new DoublePoint3D(1, 3, 3).Distance(p), 12);
            FloatPoint3D fp = t.transform(new FloatPoint3D(1, 0, 0));
            // Float results are checked to 6 decimals instead of 12.
            Assert.Equal(0, new FloatPoint3D(1, 3, 3).Distance(fp), 6);

            // Vectors are directions: they rotate but are not translated.
            DoubleVector3D v = t.transform(new DoubleVector3D(0, 1, 0));
            // (0, 1, 0) turns to (-1, 0, 0), and no translation is added.
            Assert.Equal(0, (v - new DoubleVector3D(-1, 0, 0)).Length(), 12);
            FloatVector3D fv = t.transform(new FloatVector3D(0f, 1f, 0f));
            Assert.Equal(0, (fv - new FloatVector3D(-1f, 0f, 0f)).Length(), 6);

            Matrix3d scale = new Matrix3d();
            scale.set(0, 0, 2);
            scale.set(1, 1, 3);
            scale.set(2, 2, 4);
            // set(Matrix3d) replaces only the 3x3 part; the translation (1, 2, 3) stays until
            // set(0, 3, 0) zeroes its x entry.
            t.set(scale);
            t.set(0, 3, 0);
            // (2 * 1 + 0, 3 * 1 + 2, 4 * 1 + 3) = (2, 5, 7), with translation in column 3.
            Assert.Equal(new DoublePoint3D(2, 5, 7), t.transform(new DoublePoint3D(1, 1, 1)));

            double[,] m = t.getMatrix();
            // The bottom row is 0, 0, 0, 1.
            Assert.Equal(new double[,] { { 2, 0, 0, 0 }, { 0, 3, 0, 2 }, { 0, 0, 4, 3 }, { 0, 0, 0, 1 } }, m);
        }

        [Fact]
        public void Matrix3dSetsTransposesAndCopies()
        {
            Matrix3d m = new Matrix3d();
            m.set(0, 1, 5);
            // Column 2 gets (1, 2, 3), one component per row.
            m.setColumn(2, new DoubleVector3D(1, 2, 3));
            // The copy is taken before the transpose and keeps the untransposed layout, so it does
            // not share storage with m.
            Matrix3d copy = new Matrix3d(m);

            m.transpose();
            Assert.Equal(new double[,] { { 0, 0, 0 }, { 5, 0, 0 }, { 1, 2, 3 } }, m.mat);
            Assert.Equal(new double[,] { { 0, 5, 1 }, { 0, 0, 2 }, { 0, 0, 3 } }, copy.mat);
        }
    }
}
