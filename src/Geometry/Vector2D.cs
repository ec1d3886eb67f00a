/*
 * Two-component double vector whose void methods change the struct in place, while the others
 * return values: lengths, dot product, unsigned angle and distance.
 */
using System;
using System.Xml.Serialization;


namespace Geometry
{
    public struct DoubleVector2D
    {

        public double x;
        public double y;

        public DoubleVector2D(DoubleVector2D v)
        {
            x = v.x;
            y = v.y;
        }

        public DoubleVector2D(DoublePoint2D p)
        {
            x = p.x;
            y = p.y;
        }

        public DoubleVector2D(double[] valArray)
        {
            x = valArray[0];
            y = valArray[1];
        }

        public DoubleVector2D(double xs, double ys)
        {
            x = xs;
            y = ys;
        }

        public double Length()
        {

            return Math.Sqrt(x * x + y * y);

        }

        /// <summary>
        /// Skips the square root, which is enough when only comparing lengths.
        /// </summary>
        public double LengthSquared()
        {
            return (x * x + y * y);
        }

        public void Negate()
        {
            x = -x;
            y = -y;
        }

        /// <summary>
        /// A zero vector is left as it is instead of being divided by zero.
        /// </summary>
        public void Normalize()
        {
            double norm = Length();

            if (norm > 0)
            {
                Scale(1 / norm);
            }
        }

        /// <summary>
        /// Works on a copy, so this vector stays unchanged; zero input returns zero.
        /// </summary>
        public DoubleVector2D Normalized()
        {
            DoubleVector2D v = new DoubleVector2D(x, y);
            double norm = Length();

            if (norm > 0)
            {
                v.Scale(1 / norm);
            }

            return v;
        }

        /// <summary>
        /// The cosine is clamped into [-1, 1] because rounding can push it just past the bounds,
        /// where Acos would give NaN; the result lies in [0, π] and carries no sign. Example: (1,0)
        /// and (0,1) give cosine 0 and angle π/2. If either vector has zero length the cosine is
        /// NaN and so is the result.
        /// </summary>
        public double Angle(DoubleVector2D vOther)
        {
            double vDot = Dot(vOther) / (Length() * vOther.Length());
            if(vDot >= 1.0) 
            {
                return  0.0;
            }
            return Math.Acos(Math.Max(vDot, -1.0));
        }

        public void Add(DoubleVector2D t)
        {
            x += t.x;
            y += t.y;
        }

        /// <summary>
        /// Overwrites this with s·t1 + t2; the old value is not used.
        /// </summary>
        public void ScaleAdd(double s, DoubleVector2D t1, DoubleVector2D t2)
        {
            x = s * t1.x + t2.x;
            y = s * t1.y + t2.y;
        }

        public void Sub(DoubleVector2D t)
        {
            x -= t.x;
            y -= t.y;
        }

        /// <summary>
        /// Treats the point's coordinates as a vector and subtracts them component-wise.
        /// </summary>
        public void Sub(DoublePoint2D p)
        {
            x -= p.x;
            y -= p.y;
        }

        public double Dot(DoubleVector2D t)
        {
            return x * t.x + y * t.y;
        }

        public void Scale(double factor)
        {
            x *= factor;
            y *= factor;
        }

        /// <summary>
        /// Computes the euclidean distance between this DoubleVector2D and another DoubleVector2D.
        /// </summary>
        /// <param name="otherTuple">The other DoubleVector2D</param>
        /// <returns>Euclidean distance between this an the other DoubleVector2D</returns>
        public double Distance(DoubleVector2D otherTuple)
        {

            return  Math.Sqrt(Math.Pow((x - otherTuple.x), 2) + Math.Pow((y - otherTuple.y), 2));
        }

    } // end struct    
}
