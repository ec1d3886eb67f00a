/*
 * Holds a local frame as an origin plus three axis vectors and maps points between world
 * coordinates and that frame. World-to-frame subtracts the origin and takes the product with each
 * axis; frame-to-world sums the axes weighted by the local coordinates and adds the origin back.
 */
namespace Geometry
{
    public class CooSystem
    {
        public DoublePoint3D origin;
        public DoubleVector3D ex;
        public DoubleVector3D ey;
        public DoubleVector3D ez;

        /// <summary>
        /// Builds a new three-element array on every read, so writing into that array does not
        /// change the axes.
        /// </summary>
        public DoubleVector3D[] vecs
        {
            get
            {
                DoubleVector3D[] vs = new DoubleVector3D[3];
                vs[0] = ex;
                vs[1] = ey;
                vs[2] = ez;
                return vs;
            }

        }

        /// <summary>
        /// origin is not set here, so it keeps its default zero coordinates.
        /// </summary>
        public CooSystem()
        {
            ex = new DoubleVector3D(1, 0, 0);
            ey = new DoubleVector3D(0, 1, 0);
            ez = new DoubleVector3D(0, 0, 1);
        }

        public DoublePoint3D convertPointToCooSys(DoublePoint3D pMM)
        {
            DoubleVector3D pOStMM = pMM - origin;
            return new DoublePoint3D(pOStMM * ex, pOStMM * ey, pOStMM * ez);
        }

        /// <summary>
        /// Undoes convertPointToCooSys only while ex, ey and ez are mutually perpendicular unit
        /// vectors.
        /// </summary>
        public DoublePoint3D convertCooSysPointTo3D(DoublePoint3D tMM)
        {
            return tMM.x * ex + tMM.y * ey + tMM.z * ez + origin;
        }

        public DoublePoint3D convertPlanePointTo3D(DoublePoint2D tMM)
        {
            return tMM.x * ex + tMM.y * ey + origin;
        }

        /// <summary>
        /// Drops the ez component, giving the point's position on the ex-ey plane through origin.
        /// </summary>
        public DoublePoint2D projectPointToPlane(DoublePoint3D pMM)
        {
            DoubleVector3D pOStMM = pMM - origin;
            return new DoublePoint2D(pOStMM * ex, pOStMM * ey);
        }

        /// <summary>
        /// \brief Creates a coordinate system based on the x-direction of a 3D coordinate system and the normal of a sagittal plane
        /// </summary>
        /// <returns>CooSystem defined along the sagittal normal</returns>
        public static CooSystem sagNormal()
        {
            CooSystem returnSys = new CooSystem();

            // (0,-1,1) normalizes to about (0, -0.707, 0.707).
            returnSys.ez = new DoubleVector3D(0, -1, 1).Normalized();
            returnSys.ex = new DoubleVector3D(1, 0, 0).Normalized();
            returnSys.ey = returnSys.ex.Cross(returnSys.ez).Normalized();

            return returnSys;
        }

    }
}
