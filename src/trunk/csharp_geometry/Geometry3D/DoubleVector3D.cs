/*
 * Holds a serializable double-precision 3D vector with in-place updates (Set, Add, Sub, Scale,
 * ScaleAdd, Normalize, Cross), value-returning operators, angle measurement and construction of
 * perpendicular vectors. GetNormalVector and GetNormalVectorTo are built from Normalize, Dot,
 * Scale, ScaleAdd and Sub, so changing those changes both.
 */
using System;
namespace Geometry
{
	[Serializable]
	public struct DoubleVector3D
	{
    		public double x, y, z;
	
    		public DoubleVector3D(DoubleVector3D v) { x=v.x; y=v.y; z=v.z; }
    		public DoubleVector3D(DoublePoint3D p) { x=p.x; y=p.y; z=p.z; }
    		public DoubleVector3D(FloatPoint3D p) { x=p.x; y=p.y; z=p.z; }
    		public DoubleVector3D(FloatVector3D v) { x=v.x; y=v.y; z=v.z; }
    		public DoubleVector3D(double[] valArray) { x = valArray[0]; y = valArray[1]; z = valArray[2]; }
    		public DoubleVector3D(double xs, double ys, double zs) {x=xs; y=ys; z=zs;}
        	/// <summary>
        	/// Each component gets three decimals in the current culture plus a trailing space, so
        	/// (1, 2.5, -0.1234) prints as "1.000 2.500 -0.123 ".
        	/// </summary>
        	public override string ToString()
        	{
          		return x.ToString("0.000")+" "+y.ToString("0.000")+" "+z.ToString("0.000")+" ";
        	}
    		public void Set(DoubleVector3D t){	x = t.x; y = t.y; z = t.z; }
    		public void Set(double x, double y, double z){	this.x = x; this.y = y; this.z = z; }
    		public double Length(){ return Math.Sqrt(x*x+y*y+z*z); }
    		public double LengthSquared() {return (x*x+y*y+z*z); }
    		public void Negate(){ x = -x; y = -y; z = -z; }
    		public void Normalize(){ double length = Length(); if(length!=0) Scale(1.0/length); }
		public DoubleVector3D Normalized(){ DoubleVector3D result = this; result.Normalize(); return result; }
    		public double Angle(DoubleVector3D vOther)
    		{
    			double dot = Dot(vOther)/(Length()*vOther.Length());
    			// Ratios within 0.0001 of -1 or 1 snap to π or 0, so slight rounding past ±1 never
    			// reaches Acos; angles under about 0.014 radians from parallel (acos(0.9999)) also
    			// report as exactly 0.
    			if(Math.Abs(dot+1.0)<0.0001) return Math.PI;
    			if(Math.Abs(dot-1.0)<0.0001) return 0.0;
    			return Math.Acos(dot);
    		}
		/// <summary>
		/// Picks the axis matching inVec's smallest absolute component (ties go to x, then y),
		/// which is farthest from parallel, and removes its projection on the normalized inVec. For
		/// (3,4,12) the axis is x, lambda is -3/13 and the result before normalizing is
		/// (160,-12,-36)/169. A zero input yields (1,0,0).
		/// </summary>
		public static DoubleVector3D GetNormalVector(DoubleVector3D inVec)
		{
			inVec.Normalize();
			DoubleVector3D normalOne;
			if((Math.Abs(inVec.x) <= Math.Abs(inVec.y)) 
				&& (Math.Abs(inVec.x) <= Math.Abs(inVec.z)))
				normalOne = new DoubleVector3D(1,0,0);
			else if((Math.Abs(inVec.y) <= Math.Abs(inVec.x)) 
				&& (Math.Abs(inVec.y) <= Math.Abs(inVec.z)))
				normalOne = new DoubleVector3D(0,1,0);
			else 
				normalOne = new DoubleVector3D(0,0,1);
			double lambda = -1 * normalOne.Dot(inVec);
			DoubleVector3D tempVector = new DoubleVector3D();
			tempVector.ScaleAdd(lambda, inVec, normalOne);
			tempVector.Normalize();
			return tempVector;
		}
		///<summary>return the component of 'this' orthogonal to 'vec' 
		/// i.e. the vector 'this' transformed so it's orthogonal to vec
		///</summary>
		public DoubleVector3D GetNormalVectorTo(DoubleVector3D vec)
		{
			// Subtracts from this its projection on vec (this·vec / |vec| along vec's unit
			// direction); e.g. this (1,2,0) and vec (0,3,0) give lambda 2, projection (0,2,0) and
			// result (1,0,0).
			DoubleVector3D vecT = new DoubleVector3D(vec);
			double lambda = this.Dot(vec);
			lambda /= vec.Length();
			vecT.Normalize();
			vecT.Scale(lambda);
			vecT.Sub(this, vecT);
			return vecT;
		}
    		public void Add(DoubleVector3D t) { x+=t.x; y+=t.y; z+=t.z; }
		public void Add(DoublePoint3D p) { x+=p.x; y+=p.y; z+=p.z; }
    		public void Sub(DoubleVector3D t) { x-=t.x; y-=t.y; z-=t.z; }
		public void Sub(DoublePoint3D p) { x-=p.x; y-=p.y; z-=p.z; }
    		public void Sub(DoubleVector3D v1, DoubleVector3D v2) { x=v1.x-v2.x; y=v1.y-v2.y; z=v1.z-v2.z; }
	    	public void Scale(double factor) { x *= factor; y *= factor; z *= factor; }
    		public void ScaleAdd(double s, DoubleVector3D t1,DoubleVector3D t2) { x = s*t1.x+t2.x; y = s*t1.y+ t2.y; z = s*t1.z+t2.z; }
    		/// <summary>
    		/// Unlike the three-argument overload, this scales the current vector itself before
    		/// adding t2.
    		/// </summary>
    		public void ScaleAdd(double s, DoubleVector3D t2) { x = s*x+t2.x; y = s*y+ t2.y; z = s*z+t2.z; }
    		public double Dot(DoubleVector3D t) { return (x*t.x+y*t.y+z*t.z); }
		public DoubleVector3D Cross(DoubleVector3D vOther)
		{
			DoubleVector3D tCross = new DoubleVector3D();
			tCross.x = y*vOther.z - z*vOther.y;
			tCross.y = -(x*vOther.z - z*vOther.x);
			tCross.z = x*vOther.y - y*vOther.x;
			return tCross;
		}
		public void Cross(DoubleVector3D v, DoubleVector3D vOther)
		{
			x = v.y*vOther.z - v.z*vOther.y;
			y = -(v.x*vOther.z - v.z*vOther.x);
			z = v.x*vOther.y - v.y*vOther.x;
		}
    		public static DoubleVector3D operator +(DoubleVector3D v1,DoubleVector3D v2){return new DoubleVector3D(v1.x+v2.x,v1.y+v2.y,v1.z+v2.z);}
    		public static DoubleVector3D operator -(DoubleVector3D v){return new DoubleVector3D(-v.x,-v.y,-v.z);}
    		public static DoubleVector3D operator -(DoubleVector3D v1,DoubleVector3D v2){return new DoubleVector3D(v1.x-v2.x,v1.y-v2.y,v1.z-v2.z);}
		public static DoubleVector3D operator *(DoubleVector3D v,double f){return new DoubleVector3D(f*v.x,f*v.y,f*v.z);}
    		public static DoubleVector3D operator *(double f,DoubleVector3D v){return new DoubleVector3D(f*v.x,f*v.y,f*v.z); }
    		public static double operator *(DoubleVector3D v1,DoubleVector3D v2){ return v1.x*v2.x + v1.y*v2.y + v1.z*v2.z; }
    		public static DoubleVector3D operator /(DoubleVector3D v,double f){return new DoubleVector3D(v.x/f,v.y/f,v.z/f);}
  	}
}
