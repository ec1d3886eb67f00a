/*
 * Holds a single-precision 3D vector in three public float fields and gives it lengths,
 * normalizing, angles, dot and cross products and operators. As a struct it is copied on every
 * assignment or argument, so Negate, Normalize, Scale and the two-argument Cross change only their
 * own variable, while Normalized and the operators return new values.
 */
using System;
namespace Geometry
{
	public struct FloatVector3D
	{
    		public float x, y, z;

		public FloatVector3D(DoubleVector3D v) { x=(float)v.x; y=(float)v.y; z=(float)v.z; }
    		public FloatVector3D(FloatVector3D v) { x=v.x; y=v.y; z=v.z; }
		public FloatVector3D(double[] valArray) { x = (float)valArray[0]; y = (float)valArray[1]; z = (float)valArray[2]; }
    		public FloatVector3D(float xs, float ys, float zs)
    		{
      			x=xs;
      			y=ys;
      			z=zs;
    		}
    		public FloatVector3D(double xs, double ys, double zs)
    		{
      			x=(float)xs;
      			y=(float)ys;
      			z=(float)zs;
    		}
    		public double Length(){ return Math.Sqrt(x*x+y*y+z*z); }
    		public double LengthSquared() {return (x*x+y*y+z*z); }
    		public void Negate(){ x = -x; y = -y; z = -z; }
    		/// <summary>
    		/// A zero vector is left unchanged instead of dividing by zero; otherwise each
    		/// component is multiplied by the float reciprocal, e.g. (3,0,4) has length 5 and
    		/// becomes (0.6,0,0.8).
    		/// </summary>
    		public void Normalize(){ double length = Length(); if(length>0) Scale((float)(1.0/length)); }
		public FloatVector3D Normalized(){ FloatVector3D result = this; result.Normalize(); return result; }
    		/// <summary>
    		/// Clamping to [-1, 1] keeps rounding on nearly parallel or opposite vectors from
    		/// pushing the cosine outside the domain of Acos.
    		/// </summary>
    		public double Angle(FloatVector3D vOther){ return Math.Acos(Math.Clamp(Dot(vOther)/(Length()*vOther.Length()), -1.0, 1.0)); }

		public FloatVector3D Cross(FloatVector3D vOther)
		{
			FloatVector3D tCross = new FloatVector3D();
			tCross.x = y*vOther.z - z*vOther.y;
			tCross.y = -(x*vOther.z - z*vOther.x);
			tCross.z = x*vOther.y - y*vOther.x;
			return tCross;
		}
		/// <summary>
		/// Overwrites this with v × vOther; both arguments arrive as copies, so a.Cross(a, b) still
		/// reads a's old components.
		/// </summary>
		public void Cross(FloatVector3D v, FloatVector3D vOther)
		{
			x = v.y*vOther.z - v.z*vOther.y;
			y = -(v.x*vOther.z - v.z*vOther.x);
			z = v.x*vOther.y - v.y*vOther.x;
		}
		
    		public void Scale(float factor) { x *= factor; y *= factor; z *= factor; }
    		public double Dot(FloatVector3D t) { return (x*t.x+y*t.y+z*t.z); }
    		public static FloatVector3D operator +(FloatVector3D v1,FloatVector3D v2){return new FloatVector3D(v1.x+v2.x,v1.y+v2.y,v1.z+v2.z);}
    		public static FloatVector3D operator -(FloatVector3D v){return new FloatVector3D(-v.x,-v.y,-v.z);}
    		public static FloatVector3D operator -(FloatVector3D v1,FloatVector3D v2){return new FloatVector3D(v1.x-v2.x,v1.y-v2.y,v1.z-v2.z);}
    		/// <summary>
    		/// The product is computed in double and passes through the double constructor, which
    		/// narrows each component back to float.
    		/// </summary>
    		public static FloatVector3D operator *(FloatVector3D v,double f){return new FloatVector3D(f*v.x,f*v.y,f*v.z);}
    		public static FloatVector3D operator *(double f,FloatVector3D v){return new FloatVector3D(f*v.x,f*v.y,f*v.z); }
    		/// <summary>
    		/// Vector times vector is the dot product, returned as a double.
    		/// </summary>
    		public static double operator *(FloatVector3D v1,FloatVector3D v2)
		{
        		return v1.x*v2.x + v1.y*v2.y + v1.z*v2.z;
      		}
    		public static FloatVector3D operator /(FloatVector3D v,double f){return new FloatVector3D(v.x/f,v.y/f,v.z/f);}
  	}
}
