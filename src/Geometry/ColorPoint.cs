using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;


namespace Geometry
{
    /// <summary>
    /// \brief A 3D version of the IntPoint2D geometry tuple with an A,R,G,B color.
    /// </summary>
    [System.Serializable]
    public struct ColorPoint : IComparable
    {
        /// <summary>
        /// \brief The X-coordinate.
        /// </summary>
        public int x;
        
        /// <summary>
        /// \brief The Y-coordinate.
        /// </summary>
        public int y;
        
        /// <summary>
        /// \brief The Z-coordinate.
        /// </summary>
        public int z;
        
        /// <summary>
        /// \brief The A color value.
        /// </summary>
        public byte A;
        
        /// <summary>
        /// \brief The R color value.
        /// </summary>
        public byte R;
        
        /// <summary>
        /// \brief The G color value.
        /// </summary>
        public byte G;
        
        /// <summary>
        /// \brief The B color value.
        /// </summary>
        public byte B;

        /// <summary>
        /// \brief Basic constructor.
        /// </summary>
        /// <param name="xs">The x ordinate.</param>
        /// <param name="ys">The y ordinate.</param>
        /// <param name="zs">The z ordinate.</param>
        /// <param name="a">The a value.</param>
        /// <param name="r">The r value.</param>
        /// <param name="g">The g value.</param>
        /// <param name="b">The b value.</param>
        public ColorPoint(int xs, int ys, int zs, byte a, byte r, byte g, byte b)
        {
            x = xs;
            y = ys;
            z = zs;
            A = a;
            R = r;
            G = g;
            B = b;
        }
        
        public ColorPoint(int xs, int ys, int zs, Color c)
        {
            x = xs;
            y = ys;
            z = zs;
            A = c.A;
            R = c.R;
            G = c.G;
            B = c.B;
        }

        public ColorPoint(double xs, double ys, double zs, Color c)
        {
            x = (int)(Math.Round(xs));
            y = (int)(Math.Round(ys));
            z = (int)(Math.Round(zs));
            A = c.A;
            R = c.R;
            G = c.G;
            B = c.B;
        }
        
        /// <summary>
        /// \brief Constructor that takes an IntPoint3D, a, r, g and b.
        /// </summary>
        /// <param name="p">The IntPoint3D reference.</param>
        /// <param name="a">The a value.</param>
        /// <param name="r">The r value.</param>
        /// <param name="g">The g value.</param>
        /// <param name="b">The b value.</param>
        public ColorPoint(IntPoint3D p, byte a, byte r, byte g, byte b)
        {
            x = p.x;
            y = p.y;
            z = p.z;
            A = a;
            R = r;
            G = g;
            B = b;
        }
        
        /// <summary>
        /// \brief Constructor from IntPoint3D, sets all color values to zero.
        /// </summary>
        /// <param name="p">The IntPoint3D reference.</param>
        public ColorPoint(IntPoint3D p)
        {
            x = p.x;
            y = p.y;
            z = p.z;
            A = 0;
            R = 0;
            G = 0;
            B = 0;
        }

        public ColorPoint(DoublePoint3D p)
        {
            x = (int)Math.Round(p.x);
            y = (int)Math.Round(p.y);
            z = (int)Math.Round(p.z);
            A = 0;
            R = 0;
            G = 0;
            B = 0;
        }


        /// <summary>
        /// \brief Constructor from IntPoint3D and System.Drawing.Color.
        /// </summary>
        /// <param name="p">The IntPoint3D reference.</param>
        /// <param name="c">The System.Drawing.Color c.</param>
        public ColorPoint(IntPoint3D p, Color c)
        {
            x = p.x;
            y = p.y;
            z = p.z;
            A = c.A;
            R = c.R;
            G = c.G;
            B = c.B;
        }
        
        /// <summary>
        /// \brief Constructor from ColorPoint and System.Drawing.Color.
        /// </summary>
        /// <param name="p">The ColorPoint reference.</param>
        /// <param name="c">The System.Drawing.Color c.</param>
        public ColorPoint(ColorPoint p, Color c)
        {
            x = p.x;
            y = p.y;
            z = p.z;
            A = c.A;
            R = c.R;
            G = c.G;
            B = c.B;
        }

        /// <summary>
        /// \brief Constructor from IntPoint3D, System.Drawing.Color and opacity.
        /// </summary>
        /// <param name="p">The IntPoint3D reference.</param>
        /// <param name="c">The System.Drawing.Color c.</param>
        /// <param name="a">The a value.</param>
        public ColorPoint(IntPoint3D p, Color c, byte a)
        {
            x = p.x;
            y = p.y;
            z = p.z;
            R = c.R;
            G = c.G;
            B = c.B;
            A = a;
        }
        
        /// <summary>
        /// \brief Constructor from ColorPoint and System.Drawing.Color.
        /// </summary>
        /// <param name="p">The ColorPoint reference.</param>
        /// <param name="c">The System.Drawing.Color c.</param>
        /// <param name="a">The a value.</param>
        public ColorPoint(ColorPoint p, Color c, byte a)
        {
            x = p.x;
            y = p.y;
            z = p.z;
            R = c.R;
            G = c.G;
            B = c.B;
            A = a;
        }

        /// <summary>
        /// \brief Compares ColorPoint to objects
        /// </summary>
        /// <param name="o">Object to compare to</param>
        public int CompareTo(object o)
        {
            ColorPoint temp = (ColorPoint)o;

            if (A < temp.A)
            {
                return -1;
            }

            if (A > temp.A)
            {
                return 1;
            }

            return 0;
        }

        public bool IsEqual(object o)
        {
            ColorPoint temp = (ColorPoint)o;

            if (this.x == temp.x && this.y == temp.y && this.z == temp.z)
            {
                return true;
            }
            return false;
        }


        public int indexInList(List<ColorPoint> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].x == this.x && list[i].y == this.y && list[i].z == this.z)
                {
                    return i;
                }
            }

            return -1;
        }

    }
}
