using System;
using Geometry;

// A sagittal coordinate system placed at (1, 2, 3): a point goes into it and back.
CooSystem sys = CooSystem.sagNormal();
sys.origin = new DoublePoint3D(1, 2, 3);
DoublePoint3D point = new DoublePoint3D(4, -1, 5);
DoublePoint3D inSystem = sys.convertPointToCooSys(point);
Console.WriteLine("point:             " + point);
Console.WriteLine("in the system:     " + inSystem);
Console.WriteLine("back in 3D:        " + sys.convertCooSysPointTo3D(inSystem));

// A rotation of 90 degrees about the z-axis, then a translation by (10, 0, 0).
Transform3D transform = new Transform3D();
transform.setRotation(new DoubleAxisAngle(new DoubleVector3D(0, 0, 1), Math.PI / 2));
transform.setTranslation(new DoubleVector3D(10, 0, 0));
Console.WriteLine("rotated and moved: " + transform.transform(point));
