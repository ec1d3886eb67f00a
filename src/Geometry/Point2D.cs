using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;


namespace Geometry
{
    /// <summary>
    /// Value type: assignment and parameter passing copy it, and Normalize changes only the copy it
    /// is called on.
    /// </summary>
    public struct DoublePoint2D
    {
        public double x;
        public double y;

        public DoublePoint2D(DoublePoint2D p)
        {
            x = p.x;
            y = p.y;
        }
        /// <summary>
        /// valArray needs at least two elements; a shorter one throws IndexOutOfRangeException, and
        /// any further elements are ignored.
        /// </summary>
        public DoublePoint2D(double[] valArray)
        {
            x = valArray[0];
            y = valArray[1];
        }

        public DoublePoint2D(double xs, double ys)
        {
            x = xs;
            y = ys;
        }

        public double Distance(DoublePoint2D p)
        {
            double dx = x - p.x;
            double dy = y - p.y;

            return Math.Sqrt(dx * dx + dy * dy);
        }

        public double Magnitude()
        {
            return Math.Sqrt(x * x + y * y);
        }

        /// <summary>
        /// A zero point has magnitude 0 and is left unchanged rather than divided by zero.
        /// </summary>
        public void Normalize()
        {
            double d = Magnitude();
            if (d > 0)
            {
                x /= d;
                y /= d;
            }
        }

        public static DoublePoint2D operator +(DoublePoint2D p1, DoublePoint2D p2)
        {
            return new DoublePoint2D(p1.x + p2.x, p1.y + p2.y);
        } // end op_Addition

        public static DoublePoint2D operator +(DoublePoint2D p1, DoubleVector2D p2)
        {
            return new DoublePoint2D(p1.x + p2.x, p1.y + p2.y);
        } // end op_Addition


        /// <summary>
        /// Operator Subtraction: This is the subtraction ( - ) operator that takes
        /// one DoublePoint2D objects and subtacts the other.  The return value is a DoublePoint2D object.
        /// </summary>
        /// <param name="p1">DoublePoint to be subtracted from.</param>
        /// <param name="p2">DoublePoint to subtract.</param>
        /// <returns>DoublePoint2D object containing difference of vectors.</returns>
        public static DoublePoint2D operator -(DoublePoint2D p1, DoublePoint2D p2)
        {
            return new DoublePoint2D(p1.x - p2.x, p1.y - p2.y);
        } // end op_Subtraction

        public static DoublePoint2D operator -(DoublePoint2D p1, DoubleVector2D p2)
        {
            return new DoublePoint2D(p1.x - p2.x, p1.y - p2.y);
        } // end op_Subtraction

        /// <summary>
        /// DoublePoint2D = DoublePoint2D * double
        /// 
        /// Returns the multiplication of a DoublePoint2D and a double scalar
        /// </summary>
        /// <param name="p">Base tuple</param>
        /// <param name="f">Scalar to scale the tuple by</param>
        /// <returns>Product of scaling DoublePoint p by f</returns>
        public static DoublePoint2D operator *(DoublePoint2D p, double f)
        {
            return new DoublePoint2D(f * p.x, f * p.y);
        } // end op_Multiply

        public static DoublePoint2D operator *(double f, DoublePoint2D p)
        {
            return new DoublePoint2D(f * p.x, f * p.y);
        } // end op_Multiply

        /// <summary>
        /// There is no check on f: dividing by 0 yields infinities, or NaN for a zero coordinate.
        /// </summary>
        public static DoublePoint2D operator /(DoublePoint2D p, double f)
        {
            return new DoublePoint2D(p.x / f, p.y / f);
        } // end op_Division

    }

    /// <summary>
    /// \brief A 2D integer point
    /// </summary>
    [Serializable]
    public struct IntPoint2D : IComparable
    {
        
        public int x;
        public int y;
               
        /// <summary>
        /// \brief Constructor taking to ints
        /// </summary>
        public IntPoint2D(int xs, int ys)
        {
            x = xs;
            y = ys;            
        }

        /// <summary>
        /// Math.Round rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        public IntPoint2D(double xs, double ys)
        {
            x = (int)Math.Round(xs);
            y = (int)Math.Round(ys);
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        public IntPoint2D(IntPoint2D p)
        {
            x = p.x;
            y = p.y;
        }
        
        /// <summary>
        /// Constructor from a DoublePoint2d
        /// </summary>
        /// <param name="p">The DoublePoint2D to round</param>
        public IntPoint2D(DoublePoint2D p)
        {
            x = (int)Math.Round(p.x);
            y = (int)Math.Round(p.y);
        }

        /// <summary>
        /// Calculates the euclidean distance between and IntPoint2D and this point.
        /// </summary>
        /// <param name="otherTuple">The other tuple</param>
        /// <returns>Euclidean distance between this an the other tuple</returns>
        public double Distance(IntPoint2D otherTuple)
        {

            return  Math.Sqrt(Math.Pow((x - otherTuple.x), 2) + Math.Pow((y - otherTuple.y), 2));

        }


        /// <summary>
        /// \brief Compares an IntPoint2D to objects
        /// </summary>
        /// <param name="otherP">Object to compare to</param>
        public int CompareTo(object otherP)
        {
            // otherP must be a boxed IntPoint2D; any other type throws InvalidCastException, and
            // null throws NullReferenceException.
            IntPoint2D other = (IntPoint2D)otherP;

            if (x == other.x && y == other.y)
            {
                return 0;
            }

            // Orders by x first and uses y only on a tie, so (1,9) sorts before (2,0).
            return x != other.x ? x.CompareTo(other.x) : y.CompareTo(other.y);
        }


        /// <summary>
        /// \brief Converts an IntPoint2D to string.
        /// </summary>
        /// <returns>The String value representing the IntPoint2D</returns>
        public override string ToString()
        {
            // Coordinates are separated by one space with no trailing space, e.g. "3 -4".
            return x.ToString() + " " + y.ToString();
        }
        
    } // end class  



    /// <summary>
    /// Compares points by coordinates only, for use as a dictionary or set comparer.
    /// </summary>
    public class IntPoint2DSameCoordinates : EqualityComparer<IntPoint2D>
    {
        public override bool Equals(IntPoint2D p1, IntPoint2D p2)
        {
            if (p1.x == p2.x && p1.y == p2.y)
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode(IntPoint2D p)
        {
            // Equal points always get equal hashes. (2,3) and (3,2) both hash to 6, and every
            // point with a zero coordinate hashes to 0; Equals then tells them apart.
            return (p.x * p.y).GetHashCode();
        }

    }

    /// <summary>
    /// Carries an int value alongside integer x and y coordinates.
    /// </summary>
    [Serializable]
    public struct IntPoint2DWithValue
    {
        public int val;
        public int x;
        public int y;


        /// <summary>
        /// \brief Constructor that takes an IntPoint2D and a value.
        /// </summary>
        /// <param name="p">
        /// The IntPoint2D reference.
        /// </param>
        /// <param name="value">
        /// The value
        /// </param>
        public IntPoint2DWithValue(IntPoint2D p, int value)
        {
            x = p.x;
            y = p.y;
            val = value;
        }

        /// <summary>
        /// \brief Constructor that takes an ints and a value.
        /// </summary>
        /// <param name="x">
        /// X coordinate
        /// </param>
        /// <param name="y">
        /// y coordinate
        /// </param>
        /// <param name="value">
        /// The value
        /// </param>
        public IntPoint2DWithValue(int x, int y, int value)
        {
            this.x = x;
            this.y = y;
            val = value;
        }
    }
    
}
