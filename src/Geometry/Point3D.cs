using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace Geometry
{
    /// <summary>
    /// \brief A 3D double geometry tuple with overloaded operators
    /// </summary>
    [Serializable]
    public struct DoublePoint3D
    {
        
            
        /// <summary>
        /// \brief The X-coordinate.
        /// </summary>
        public double x;

        /// <summary>
        /// \brief The Y-coordinate.
        /// </summary>
        public double y;

        /// <summary>
        /// \brief The Z-coordinate.
        /// </summary>
        public double z;
        
        /// <summary>
        /// \brief Copy constructor
        /// </summary>
        /// <param name="p">The Point3D to be copied</param>
        public DoublePoint3D(DoublePoint3D p)
        {
            // DoublePoint3D is a value type. Add, Sub, Scale and ScaleAdd change only the copy
            // they are called on, so calling them on a value read from a list indexer or property
            // leaves the stored point unchanged.
            x = p.x;
            y = p.y;
            z = p.z;
        }
                
        /// <summary>
        /// \brief Constructor from an IntPoint3D
        /// </summary>
        /// <param name="p">IntPoint3D</param>
        public DoublePoint3D(IntPoint3D p)
        {
            // Every int converts to double exactly, so no precision is lost here.
            x = p.x;
            y = p.y;
            z = p.z;
        }
                
        /// <summary>
        /// \brief Constructor from an IntPoint3DwithValue
        /// </summary>
        /// <param name="p">IntPoint3DWithValue to copy from</param>
        public DoublePoint3D(IntPoint3DWithValue p)
        {
            x = p.x;
            y = p.y;
            z = p.z;
        }

        /// <summary>
        /// \brief Constructor from DoubleVector3D
        /// </summary>
        /// <param name="v">DoubleVector3D</param>
        public DoublePoint3D(DoubleVector3D v)
        {
            x = v.x;
            y = v.y;
            z = v.z;
        }

        /// <summary>
        /// \brief Constructor that takes an array as a parameter
        /// </summary>
        /// <param name="valArray">Array of values to become x, y, z</param>
        public DoublePoint3D(double[] valArray)
        {
            // valArray needs at least three elements; a shorter one throws
            // IndexOutOfRangeException, and any further elements are ignored.
            x = valArray[0];
            y = valArray[1];
            z = valArray[2];
        }

        /// <summary>
        /// \brief Basic constructor.
        /// </summary>
        /// <param name="xs">The X-coordinate.</param>
        /// <param name="ys">The Y-coordinate.</param>
        /// <param name="zs">The Z-coordinate.</param>
        public DoublePoint3D(double xs, double ys, double zs)
        {
            x = xs;
            y = ys;
            z = zs;
        }

        /// <summary>
        /// \brief Converts a DoublePoint3D to string.
        /// </summary>
        /// <returns>The String value representing the DoublePoint3D</returns>
        public override string ToString()
        {
            // Three fixed decimals in the current culture, each followed by a space: 1.23456 gives
            // "1.235 ", or "1,235 " where the comma is the decimal separator.
            return x.ToString("0.000") + " " + y.ToString("0.000") + " " + z.ToString("0.000") + " ";
        }

        /// <summary>
        /// \brief Converts a DoublePoint3D to array.
        /// </summary>
        /// <returns>The double array value representing the DoublePoint3D</returns>
        public double[] ToArray()
        {
            double[] returnArray = new double[3];
            returnArray[0] = x;
            returnArray[1] = y;
            returnArray[2] = z;
            return returnArray;
        }

        /// <summary>
        /// \brief Converts a DoublePoint3D to a float array.
        /// </summary>
        /// <returns>A float[3] with x,y,z coordinates.</returns>
        public float[] ToFloatArray()
        {
            // float keeps about seven significant digits, so 1234.56789 comes back near 1234.568.
            float[] returnArray = new float[3];
            returnArray[0] = (float)x;
            returnArray[1] = (float)y;
            returnArray[2] = (float)z;
            return returnArray;
        }
        
        #region Add/Sub/Scale Operations

        /// <summary>
        /// \brief In-place addition of a DoublePoint3D to 'this'.
        /// </summary>
        /// <param name="p">The DoublePoint3D to be added to 'this'.</param>
        public void Add(DoublePoint3D p)
        {
            this.x = this.x + p.x;
            this.y = this.y + p.y;
            this.z = this.z + p.z;
        }

        /// <summary>
        /// \brief In-place addition of an DoubleVector3D to 'this'.
        /// </summary>
        /// <param name="v">The DoubleVector3D to be added to 'this'.</param>
        public void Add(DoubleVector3D v)
        {
            this.x = this.x + v.x;
            this.y = this.y + v.y;
            this.z = this.z + v.z;
        }
        
        /// <summary>
        /// \brief In-place subtraction of a DoublePoint3D from 'this'.
        /// </summary>
        /// <param name="p">The DoublePoint3D to be subtracted from 'this'.</param>
        public void Sub(DoublePoint3D p)
        {
            this.x = this.x - p.x;
            this.y = this.y - p.y;
            this.z = this.z - p.z;
        }

        /// <summary>
        /// \brief In-place subtraction of a DoubleVector3D from 'this'.
        /// </summary>
        /// <param name="p">The DoubleVector3D to be subtracted from 'this'.</param>
        public void Sub(DoubleVector3D p)
        {
            this.x = this.x - p.x;
            this.y = this.y - p.y;
            this.z = this.z - p.z;
        }

        /// <summary>
        /// \brief In-place scaling of a DoublePoint3D by 'factor'.
        /// </summary>
        /// <param name="factor">
        /// The factor to scale 'this'.
        /// </param>
        public void Scale(double factor)
        {
            x *= factor;
            y *= factor;
            z *= factor;
        }

        /// <summary>
        /// Sets the value of this tuple to be the scale and add: s*t1.x + t2.x
        /// </summary>
        /// <param name="s">The scale factor applied to the point's coordinates.</param>
        /// <param name="t1">The point which is scaled.</param>
        /// <param name="t2">The point to be added.</param>
        public void ScaleAdd(double s, DoublePoint3D t1, DoublePoint3D t2)
        {
            // With s = 2, t1 = (1,0,0) and t2 = (0,0,5) the result is (2,0,5). t1 and t2 arrive as
            // copies, so passing this point as either argument is fine.
            this.x = s * t1.x + t2.x;
            this.y = s * t1.y + t2.y;
            this.z = s * t1.z + t2.z;
        }

        /// <summary>
        /// Sets the value of this tuple to be the scale and add: s*t1.x + t2.x
        /// </summary>
        /// <param name="s">The scale factor applied to the point's coordinates.</param>
        /// <param name="t1">The point which is scaled.</param>
        /// <param name="t2">The point to be added.</param>
        public void ScaleAdd(double s, DoubleVector3D t1, DoublePoint3D t2)
        {
            this.x = s * t1.x + t2.x;
            this.y = s * t1.y + t2.y;
            this.z = s * t1.z + t2.z;
        }

        #endregion

        /// <summary>
        /// \brief Computes the euclidean distance between an DoublePoint3D and this point.
        /// </summary>
        /// <param name="p">The other tuple</param>
        /// <returns>Distance between 'p' and this DoublePoint3D</returns>
        public double Distance(DoublePoint3D p)
        {
            double dx = x - p.x;
            double dy = y - p.y;
            double dz = z - p.z;

            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        /// <summary>
        /// \brief Computes the euclidean magnitude of 'this'.
        /// </summary>
        /// <returns>Euclidean magnitude of 'this'</returns>
        public double Magnitude()
        {
            return Math.Sqrt(x * x + y * y + z * z);
        }

        /// <summary>
        /// Operator + : This is the addition ( + ) operator that takes
        /// two DoublePoint3D objects and returns their sum.
        /// The return value is a DoublePoint3D
        /// </summary>
        /// <param name="p1">Summand.</param>
        /// <param name="p2">Summand.</param>
        /// <returns>DoublePoint3D object containing the sum.</returns>
        public static DoublePoint3D operator +(DoublePoint3D p1, DoublePoint3D p2)
        {
            return new DoublePoint3D(p1.x + p2.x, p1.y + p2.y, p1.z + p2.z);
        } // end op_Addition

        public static DoublePoint3D operator +(DoublePoint3D p1, DoubleVector3D p2)
        {
            return new DoublePoint3D(p1.x + p2.x, p1.y + p2.y, p1.z + p2.z);
        } // end op_Addition

        public static DoublePoint3D operator +(DoubleVector3D p1, DoublePoint3D p2)
        {
            return new DoublePoint3D(p1.x + p2.x, p1.y + p2.y, p1.z + p2.z);
        } // end op_Addition

        /// <summary>
        /// Mixing an IntPoint3D with a DoublePoint3D always yields a DoublePoint3D, and the int
        /// coordinates widen exactly.
        /// </summary>
        public static DoublePoint3D operator +(IntPoint3D p1, DoublePoint3D p2)
        {
            return new DoublePoint3D(p1.x + p2.x, p1.y + p2.y, p1.z + p2.z);
        } // end op_Addition

        public static DoublePoint3D operator +(DoublePoint3D p1, IntPoint3D p2)
        {
            return new DoublePoint3D(p1.x + p2.x, p1.y + p2.y, p1.z + p2.z);
        } // end op_Addition

        /// <summary>
        /// DoublePoint3D Negation
        /// </summary>
        /// <param name="v">DoublePoint3D to be negated</param>
        /// <returns>Negated DoublePoint3D</returns>
        public static DoublePoint3D operator -(DoublePoint3D v)
        {
            return new DoublePoint3D(-v.x, -v.y, -v.z);
        } // end op_UnarNegation

        /// <summary>
        /// Point minus point gives a DoubleVector3D, while point minus vector below stays a
        /// DoublePoint3D.
        /// </summary>
        public static DoubleVector3D operator -(DoublePoint3D p1, DoublePoint3D p2)
        {
            return new DoubleVector3D(p1.x - p2.x, p1.y - p2.y, p1.z - p2.z);
        } // end op_Subtraction

        public static DoublePoint3D operator -(DoublePoint3D p1, DoubleVector3D p2)
        {
            return new DoublePoint3D(p1.x - p2.x, p1.y - p2.y, p1.z - p2.z);
        } // end op_Subtraction

        public static DoublePoint3D operator -(DoubleVector3D p1, DoublePoint3D p2)
        {
            // Component-wise p1 minus p2, returned as a point: (5,5,5) minus point (1,2,3) gives
            // (4,3,2).
            return new DoublePoint3D(p1.x - p2.x, p1.y - p2.y, p1.z - p2.z);
        } // end op_Subtraction

        #region Multiplication/division operations

        /// <summary>
        /// DoublePoint3D = DoublePoint3D * double
        /// 
        /// Returns the multiplication of a DoublePoint3D and a double scalar
        /// </summary>
        /// <param name="p">Base tuple</param>
        /// <param name="f">Scalar to scale the tuple by</param>
        /// <returns>Product of scaling DoublePoint p by f</returns>
        public static DoublePoint3D operator *(DoublePoint3D p, double f)
        {
            return new DoublePoint3D(f * p.x, f * p.y, f * p.z);
        } // end op_Multiply

        /// <summary>
        /// DoublePoint3D = double * DoublePoint3D
        /// 
        /// Returns the multiplication of a DoublePoint3D and a double scalar
        /// </summary>
        /// <param name="p">Base tuple</param>
        /// <param name="f">Scalar to scale the tuple by</param>
        /// <returns>Product of scaling DoublePoint p by f</returns>
        public static DoublePoint3D operator *(double f, DoublePoint3D p)
        {
            return new DoublePoint3D(f * p.x, f * p.y, f * p.z);
        } // end op_Multiply

        /// <summary>
        /// DoublePoint3D = DoublePoint3D / double
        /// 
        /// Returns the division of a DoublePoint3D and a double scalar
        /// </summary>
        /// <param name="p">Base tuple</param>
        /// <param name="f">Scalar to divide the tuple by</param>
        /// <returns>Quotient of dividing DoublePoint p by f</returns>
        public static DoublePoint3D operator /(DoublePoint3D p, double f)
        {
            // There is no check on f: dividing by 0 yields infinities, or NaN for a zero
            // coordinate.
            return new DoublePoint3D(p.x / f, p.y / f, p.z / f);
        } // end op_Division

        #endregion

        /// <summary>
        /// Calculates the dot product of a <code>DoublePoint3D</code> and this <code>DoublePoint3D</code>
        /// </summary>
        /// <param name="p">The other tuple</param>
        /// <returns>Dot product between 'p' and this DoublePoint3D</returns>
        public double Dot(DoublePoint3D p)
        {
            return this.x * p.x + this.y * p.y + this.z * p.z;
        }

        /// <summary>
        /// Calculates the dot product of a <code>DoubleVector3D</code> and this <code>DoublePoint3D</code>
        /// </summary>
        /// <param name="v">The other tuple</param>
        /// <returns>Dot product between 'v' and this DoublePoint3D</returns>
        public double Dot(DoubleVector3D v)
        {
            return this.x * v.x + this.y * v.y + this.z * v.z;
        }
    }

    /// <summary>
    /// \brief Point class, mainly for sets of points where the double for 3D would be too slow.
    /// </summary>
    public struct FloatPoint3D
    {
               
        /// <summary>
        /// \brief The X-coordinate.
        /// </summary>
        public float x;

        /// <summary>
        /// \brief The Y-coordinate.
        /// </summary>
        public float y;

        /// <summary>
        /// \brief The Z-coordinate.
        /// </summary>
        public float z;

        /// <summary>
        /// \brief Copy constructor
        /// </summary>
        /// <param name="p">The Point3D to be copied</param>
        public FloatPoint3D(FloatPoint3D p)
        {
            x = p.x;
            y = p.y;
            z = p.z;
        }

        /// <summary>
        /// \brief Constructor that takes an array as a parameter
        /// </summary>
        /// <param name="valArray">Array of values to become x, y, z</param>
        public FloatPoint3D(float[] valArray)
        {
            x = valArray[0];
            y = valArray[1];
            z = valArray[2];
        }

        /// <summary>
        /// \brief Basic constructor.
        /// </summary>
        /// <param name="xs">The X-coordinate.</param>
        /// <param name="ys">The Y-coordinate.</param>
        /// <param name="zs">The Z-coordinate.</param>
        public FloatPoint3D(float xs, float ys, float zs)
        {
            x = xs;
            y = ys;
            z = zs;
        }

        /// <summary>
        /// \brief Computes the euclidean distance between an FloatPoint3D and this point.
        /// </summary>
        /// <param name="p">The other tuple</param>
        /// <returns>Distance between 'p' and this FloatPoint3D</returns>
        public double Distance(FloatPoint3D p)
        {
            // The differences and squares are computed in float; only the sum is widened to double
            // for Math.Sqrt.
            float dx = x - p.x;
            float dy = y - p.y;
            float dz = z - p.z;

            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }
    }

    /// <summary>
    /// \brief A 3D integer geometry tuple with overloaded operators
    /// </summary>
    [Serializable]
    public struct IntPoint3D : IComparable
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
        /// \brief Basic constructor.
        /// </summary>
        /// <param name="xs">The X-coordinate.</param>
        /// <param name="ys">The Y-coordinate.</param>
        /// <param name="zs">The Z-coordinate.</param>
        public IntPoint3D(int xs, int ys, int zs)
        {
            x = xs;
            y = ys;
            z = zs;
        }
        
        public IntPoint3D(double xs, double ys, double zs)
        {
            // Math.Round rounds halves to even, so 2.5 becomes 2 and -2.5 becomes -2.
            x = (int)Math.Round(xs);
            y = (int)Math.Round(ys);
            z = (int)Math.Round(zs);
        }

        public IntPoint3D(float xs, float ys, float zs)
        {
            x = (int)Math.Round(xs);
            y = (int)Math.Round(ys);
            z = (int)Math.Round(zs);
        }

        /// <summary>
        /// \brief Copy constructor
        /// </summary>
        /// <param name="p">The IntPoint3D to be copied</param>
        public IntPoint3D(IntPoint3D p)
        {
            x = p.x;
            y = p.y;
            z = p.z;
        }
        
        /// <summary>
        /// \brief Constructor from a DoublePoint3D
        /// </summary>
        /// <param name="p">A DoublePoint3D</param>
        public IntPoint3D(DoublePoint3D p)
        {
            x = (int)Math.Round(p.x);
            y = (int)Math.Round(p.y);
            z = (int)Math.Round(p.z);
        }

        /// <summary>
        /// \brief Constructor from a FloatPoint3D
        /// </summary>
        /// <param name="p">FloatPoint3D to cast</param>
        public IntPoint3D(FloatPoint3D p)
        {
            x = (int)Math.Round(p.x);
            y = (int)Math.Round(p.y);
            z = (int)Math.Round(p.z);
        }

        /// <summary>
        /// \brief Constructor from a ColorPoint.
        /// </summary>
        /// <param name="p">ColorPoint to cast</param>
        public IntPoint3D(ColorPoint p)
        {
            x = p.x;
            y = p.y;
            z = p.z;
        }

        /// <summary>
        /// \brief addition of an IntPoint3D.
        /// </summary>
        /// <param name="otherTuple">The IntPoint3D to be added.</param>
        public void Add(IntPoint3D otherTuple)
        {
            x = x + otherTuple.x;
            y = y + otherTuple.y;
            z = z + otherTuple.z;
        }

        /// <summary>
        /// \brief scaling by 'scaleFactor'.
        /// </summary>
        /// <param name="scaleFactor">The factor to scale 'this'.</param>
        public void Scale(double scaleFactor)
        {
            // Unlike the rounding constructors, this truncates toward zero: 3 * 0.5 gives 1 and -3
            // * 0.5 gives -1.
            x = (int)(x * scaleFactor);
            y = (int)(y * scaleFactor);
            z = (int)(z * scaleFactor);
        }

        /// <summary>
        /// Calculates the euclidean distance between and IntPoint3D and this point.
        /// </summary>
        /// <param name="otherTuple">The other tuple</param>
        /// <returns>Euclidean distance between this an the other tuple</returns>
        public double Distance(IntPoint3D otherTuple)
        {

            return  Math.Sqrt(Math.Pow((x - otherTuple.x), 2) + Math.Pow((y - otherTuple.y), 2) + Math.Pow((z - otherTuple.z), 2));

        }

        /// <summary>
        /// \brief Compares an IntPoint3D to objects
        /// </summary>
        /// <param name="otherP">Object to compare to</param>
        public int CompareTo(object otherP)
        {
            // otherP must be a boxed IntPoint3D; any other type throws InvalidCastException, and
            // null throws NullReferenceException.
            IntPoint3D other = (IntPoint3D)otherP;

            if (x == other.x && y == other.y && z == other.z)
            {
                return 0;
            }

            // Orders by x, then y, then z, so (0,5,5) sorts before (1,0,0).
            return x != other.x ? x.CompareTo(other.x)
                : y != other.y ? y.CompareTo(other.y) : z.CompareTo(other.z);
        }

        /// <summary>
        /// \brief Converts and IntPoint3D to string.
        /// </summary>
        /// <returns>The String value representing the IntPoint3D</returns>
        public override string ToString()
        {
            // Each coordinate is followed by one space, including the last: "1 2 3 ".
            return x.ToString() + " " + y.ToString() + " " + z.ToString() + " ";
        }

        /// <summary>
        /// \brief Operator + : This is the addition ( + ) operator that takes
        /// two IntPoint3D objects and returns the sum.
        /// The return value is a IntPoint3D
        /// </summary>
        /// <param name="p1">Summand.</param>
        /// <param name="p2">Summand.</param>
        /// <returns>IntPoint3D object containing sum of
        /// vectors.</returns>
        public static IntPoint3D operator +(IntPoint3D p1, IntPoint3D p2)
        {
            return new IntPoint3D(p1.x + p2.x, p1.y + p2.y, p1.z + p2.z);
        } // end op_Addition

        /// <summary>
        /// \brief IntPoint3D Negation
        /// </summary>
        /// <param name="p">IntPoint3D to be negated</param>
        /// <returns>Negated IntPoint3D</returns>
        public static IntPoint3D operator -(IntPoint3D p)
        {
            return new IntPoint3D(-p.x, -p.y, -p.z);
        } // end op_Negation

        /// <summary>
        /// \brief Operator Subtraction: This is the subtraction ( - ) operator that takes
        /// one IntPoint3D objects and subtacts the other.  The return value is a IntPoint3D object.
        /// </summary>
        /// <param name="p1">IntPoint3D to be subtracted from.</param>
        /// <param name="p2">IntPoint3D to subtract.</param>
        /// <returns>IntPoint3D object containing difference of vectors.</returns>
        public static IntPoint3D operator -(IntPoint3D p1, IntPoint3D p2)
        {
            return new IntPoint3D(p1.x - p2.x, p1.y - p2.y, p1.z - p2.z);
        } // end op_Subtraction

        /// <summary>
        /// \brief Returns a hash code for an IntPoint3D
        /// </summary>
        /// <returns>A hash code for the IntPoint3D</returns>
        public override int GetHashCode()
        {
            // (1,2,3) hashes to 1 + 1000 + 750000 = 751001. The C# remainder keeps the sign, so
            // negative coordinates give negative terms, and coordinates 500 apart share a term:
            // (0,0,0) and (500,0,0) both hash to 0.
            return x % 500 + y % 500 * 500 + z % 500 * 250000;
        }

    } // end class  

    /// <summary>
    /// Compares points by coordinates only, for use as a dictionary or set comparer.
    /// </summary>
    public class IntPoint3DSameCoordinates : EqualityComparer<IntPoint3D>
    {
        public override bool Equals(IntPoint3D p1, IntPoint3D p2)
        {
            if (p1.x == p2.x && p1.y == p2.y && p1.z == p2.z)
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode(IntPoint3D p)
        {
            // Equal points always get equal hashes. Any point with a zero coordinate hashes to 0,
            // and permutations such as (1,2,3) and (3,2,1) share 6; Equals then tells them apart.
            return (p.x * p.y * p.z).GetHashCode();
        }

    }



    /// <summary>
    /// Integer x, y and z coordinates carrying an int value alongside.
    /// </summary>
    [Serializable]
    public struct IntPoint3DWithValue
    {
        public int val;
        public int x;
        public int y;
        public int z;

        /// <summary>
        /// \brief Constructor that takes an IntPoint3D and a value.
        /// </summary>
        /// <param name="p">
        /// The IntPoint3D reference.
        /// </param>
        /// <param name="value">
        /// The value
        /// </param>
        public IntPoint3DWithValue(IntPoint3D p, int value)
        {
            x = p.x;
            y = p.y;
            z = p.z;
            val = value;
        }

        public IntPoint3DWithValue(DoublePoint3D p, int value)
        {
            // Coordinates are rounded half to even, so 0.5 becomes 0 and 1.5 becomes 2.
            x = (int)Math.Round(p.x);
            y = (int)Math.Round(p.y);
            z = (int)Math.Round(p.z);
            val = value;
        }

        public IntPoint3DWithValue(DoublePoint3D p)
        {
            x = (int)Math.Round(p.x);
            y = (int)Math.Round(p.y);
            z = (int)Math.Round(p.z);
            // With no value given, val is 0.
            val = 0;
        }

        public IntPoint3DWithValue(int xx, int yy, int zz, int value)
        {
            x = xx;
            y = yy;
            z = zz;
            val = value;
        }

        public IntPoint3DWithValue(int xx, int yy, int zz, double value)
        {
            x = xx;
            y = yy;
            z = zz;
            // Rounded half to even as well, so 2.5 is stored as 2.
            val = (int)Math.Round(value);
        }

        /// <summary>
        /// Only the coordinates count; val plays no part in the distance.
        /// </summary>
        public double Distance(IntPoint3DWithValue otherTuple)
        {

            return Math.Sqrt(Math.Pow((x - otherTuple.x), 2) + Math.Pow((y - otherTuple.y), 2) + Math.Pow((z - otherTuple.z), 2));

        }
         
    }
    
}
