/*
 * Stores a polar coordinate, angle phi and radius r, with a point c that only the three-argument
 * constructor sets.
 */
namespace Geometry
{
    public class PolarPoint2D
    {
        public double phi;
        public double r;
        public DoublePoint3D c;

        public PolarPoint2D()
        {
        }

        public PolarPoint2D(double phi, double r)
        {
            this.phi = phi;
            this.r = r;
        }

        public PolarPoint2D(double phi, double r, DoublePoint3D c)
        {
            this.phi = phi;
            this.r = r;
            this.c = c;
        }
    }
}
