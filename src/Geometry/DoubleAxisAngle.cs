/*
 * Holds a rotation axis u paired with its angle theta, both publicly assignable.
 */
using System;

namespace Geometry
{
    public class DoubleAxisAngle
    {
        public DoubleVector3D u;
        public Double theta;
        public DoubleAxisAngle(DoubleVector3D u, Double theta)
        {
            this.u = u;
            this.theta = theta;
        }
    }
}
