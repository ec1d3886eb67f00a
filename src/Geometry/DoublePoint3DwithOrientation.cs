/*
 * Pairs a point with a direction vector; the one-argument constructor fills v from
 * DoubleVector3D's parameterless constructor.
 */
namespace Geometry
{
    public struct DoublePoint3DwithOrientation
    {
        public DoublePoint3D p;
        public DoubleVector3D v;

        public DoublePoint3DwithOrientation(DoublePoint3D p, DoubleVector3D v)
        {
            this.p = p;
            this.v = v;
        }

        public DoublePoint3DwithOrientation(DoublePoint3D p)
        {
            this.p = p;
            this.v = new DoubleVector3D();
        }

    }
}
