/*
 * Stores a 3x3 matrix of doubles indexed [row, column], with copy, column fill, single-entry set
 * and transpose operations.
 */
namespace Geometry
{
    public class Matrix3d
    {
        public double[,] mat;

        public Matrix3d()
        {
            mat = new double[3, 3];
        }

        /// <summary>
        /// Copies every entry into a new array, so later changes to either matrix leave the other
        /// untouched.
        /// </summary>
        public Matrix3d(Matrix3d mat)
        {
            this.mat = new double[3, 3];

            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    this.mat[i, j] = mat.mat[i, j];
                }
            }
        }

        public void setColumn(int columnIndex, DoubleVector3D columnVec)
        {
            mat[0, columnIndex] = columnVec.x;
            mat[1, columnIndex] = columnVec.y;
            mat[2, columnIndex] = columnVec.z;
        }

        public void set(int rowIndex, int columnIndex, double val)
        {
            mat[rowIndex, columnIndex] = val;
        }

        public void transpose()
        {
            // A separate array keeps entries still to be read from being overwritten; code holding
            // the old mat array keeps the untransposed values.
            double[,] matTemp = new double[3, 3];

            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    matTemp[i, j] = mat[j, i];
                }
            }

            mat = matTemp;
        }

    }
}
