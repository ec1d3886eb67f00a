/*
 * Keeps a 4x4 affine matrix that starts as identity. Callers fill its 3x3 linear part from a
 * Matrix3d, single-element writes or an axis-angle rotation, and its last column from a
 * translation, then apply it to points and vectors. Points get the linear part plus translation,
 * while vectors get the linear part only. The bottom row is never read, so no perspective divide
 * happens.
 */
using System;

namespace Geometry
{
    public class Transform3D
    {
        private double[,] mat;

        public Transform3D()
        {
            mat = new double[4, 4];

            for (int i = 0; i < 4; i++)
            {
                mat[i, i] = 1;
            }
        }

        /// <summary>
        /// Overwrites only the upper-left 3x3 block, so a translation set earlier is kept.
        /// </summary>
        public void set(Matrix3d mat)
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    this.mat[i, j] = mat.mat[i, j];
                }
            }
        }

        /// <summary>
        /// Indices run 0 to 3; any other value throws IndexOutOfRangeException from the array.
        /// </summary>
        public void set(int rowIndex, int columnIndex, double  value)
        {
            mat[rowIndex, columnIndex] = value;
        }

        public void setTranslation(DoubleVector3D vec)
        {
            mat[0, 3] = vec.x;
            mat[1, 3] = vec.y;
            mat[2, 3] = vec.z;
        }

        /// <summary>
        /// 3D point transform 
        /// </summary>
        /// <param name="p">Input point</param>
        /// <returns>Transformed point</returns>
        public DoublePoint3D transform(DoublePoint3D p)
        {
            return new DoublePoint3D()
            {
                x = mat[0, 0] * p.x + mat[0, 1] * p.y + mat[0, 2] * p.z + mat[0, 3],
                y = mat[1, 0] * p.x + mat[1, 1] * p.y + mat[1, 2] * p.z + mat[1, 3],
                z = mat[2, 0] * p.x + mat[2, 1] * p.y + mat[2, 2] * p.z + mat[2, 3]
            };
        }

        public FloatPoint3D transform(FloatPoint3D inPoint)
        {
            return new FloatPoint3D()
            {
                x = (float)(mat[0, 0] * inPoint.x + mat[0, 1] * inPoint.y + mat[0, 2] * inPoint.z + mat[0, 3]),
                y = (float)(mat[1, 0] * inPoint.x + mat[1, 1] * inPoint.y + mat[1, 2] * inPoint.z + mat[1, 3]),
                z = (float)(mat[2, 0] * inPoint.x + mat[2, 1] * inPoint.y + mat[2, 2] * inPoint.z + mat[2, 3])
            };
        }

        /// <summary>
        /// The translation column is skipped because a direction must not move when the frame
        /// shifts.
        /// </summary>
        public FloatVector3D transform(FloatVector3D inVector)
        {
            return new FloatVector3D()
            {
                x = (float)(mat[0, 0] * inVector.x + mat[0, 1] * inVector.y + mat[0, 2] * inVector.z),
                y = (float)(mat[1, 0] * inVector.x + mat[1, 1] * inVector.y + mat[1, 2] * inVector.z),
                z = (float)(mat[2, 0] * inVector.x + mat[2, 1] * inVector.y + mat[2, 2] * inVector.z)
            };
        }

        public DoubleVector3D transform(DoubleVector3D inVector)
        {
            return new DoubleVector3D()
            {
                x = mat[0, 0] * inVector.x + mat[0, 1] * inVector.y + mat[0, 2] * inVector.z,
                y = mat[1, 0] * inVector.x + mat[1, 1] * inVector.y + mat[1, 2] * inVector.z,
                z = mat[2, 0] * inVector.x + mat[2, 1] * inVector.y + mat[2, 2] * inVector.z
            };
        }

        /// <summary>
        /// Rodrigues rotation form; u must already be unit length since it is not normalized here,
        /// and theta is in radians. Example: u = (0,0,1), theta = π/2 gives ct = 0, st = 1, so the
        /// rows become (0,-1,0), (1,0,0), (0,0,1) and (1,0,0) maps to (0,1,0). Translation entries
        /// are left untouched.
        /// </summary>
        public void setRotation(DoubleAxisAngle axisAngle)
        {

            // Get unit vector u
            DoubleVector3D u = axisAngle.u;
            //Get angle theta
            double theta = axisAngle.theta;

            double ct = Math.Cos(theta);
            double st = Math.Sin(theta);

            // Build transformation matrix (eq. 4.6 Foley)
            mat[0, 0] = ct + u.x * u.x * (1 - ct);
            mat[0, 1] = u.x * u.y * (1 - ct) - u.z * st;
            mat[0, 2] = u.x * u.z * (1 - ct) + u.y * st;
            mat[1, 0] = u.y * u.x * (1 - ct) + u.z * st;
            mat[1, 1] = ct + u.y * u.y * (1 - ct);
            mat[1, 2] = u.y * u.z * (1 - ct) - u.x * st;
            mat[2, 0] = u.z * u.x * (1 - ct) - u.y * st;
            mat[2, 1] = u.z * u.y * (1 - ct) + u.x * st;
            mat[2, 2] = ct + u.z * u.z * (1 - ct);

        }

        /// <summary>
        /// Returns the stored array itself, so edits by the caller change this transform.
        /// </summary>
        public double[,] getMatrix()
        {
            return mat;
        }

    }
}
