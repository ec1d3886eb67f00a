/*
 * Tags a 3D point with a double value; comparisons look only at v, and ToString prints v with two
 * decimals.
 */
using System;

namespace Geometry
{
    [Serializable]
    public struct DoublePoint3DwithValue : IComparable<DoublePoint3DwithValue>
    {

        public DoublePoint3D p;
        public double v;

        public DoublePoint3DwithValue(DoublePoint3D p, double v)
        {
            this.p = p;
            this.v = v;
        }

        #region IComparable Members

        /// <summary>
        /// The reversed comparison gives a descending sort: with this.v 5 and other.v 2 it returns
        /// -1, so the higher value sorts first.
        /// </summary>
        public int CompareTo(DoublePoint3DwithValue other)
        {
            if (other.v > this.v)
            {
                return 1;
            }
            else if (other.v < this.v)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        #endregion

        public override string ToString()
        {
            return v.ToString("0.00");
        }
    }
}
