/*
 * Each Lisp entry point turns its ResultBuffer into an array of TypedValue and checks how many
 * arguments there are. It then casts each value by position to the type it expects, computes the
 * answer and wraps it in a new ResultBuffer. When the count is wrong, it writes an error to the
 * active document's command line and returns the caller's own buffer unchanged.
 * CoordinatesAreCoincident measures through DistanceAse. No state is shared between calls.
 */
using System;
using System.Linq;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using CAD = Autodesk.AutoCAD.ApplicationServices.Application;


namespace GeometricSolutions {
	public class LinesArcsPolylines {
		#region Basic Support Routines
		/// <summary>
		/// Send .NET Start message to AutoCad's bottom Text Window.
		/// </summary>
		private static void DotNetActivityMessageBegin() {
			Editor ed;                                                        // We need Editor to write to command line
			ed = CAD.DocumentManager.MdiActiveDocument.Editor;                // Define Editor.
			// The leading and trailing newlines keep the marker on its own command-line row, apart
			// from any prompt text around it.
			ed.WriteMessage("\n[***DotNet: Running...***]\n");
		}

		/// <summary>
		/// Send .NET Done message to AutoCad's bottom Text Window.
		/// </summary>
		private static void DotNetActivityMessageEnd() {
			Editor ed;                                                        // We need Editor to write to command line
			ed = CAD.DocumentManager.MdiActiveDocument.Editor;                // Define Editor.
			ed.WriteMessage("\n[***DotNet: Done!***]\n");
		}
		#endregion



		/// <summary>
		/// This function is a numerical check of the geometric condition of coincidence between two 2D or 3D points.  The two
		/// points qualify as numerically coincident when the distance between them is less than or equal to the tolerance.
		/// If no tolerance is given, a default tolerance of 0.001 is used.
		/// </summary>
		/// <param name="LispArguments">The LispDataList from which the arguments for this Lisp Express function are expected.</param>
		/// <returns>Result Buffer - T when the points are coincident, otherwise nil.</returns>

		[LispFunction("CoordinatesAreCoincident")]
		public static ResultBuffer CoordinatesAreCoincident(ResultBuffer LispArguments) {
			// Arguments are read by position, so the Lisp caller must pass the two points first
			// and any tolerance third.
			Array aLispArgs = LispArguments.AsArray();
			double dDistance;
			Editor ed;                                                                                          // We need Editor to write to command line
			ed = CAD.DocumentManager.MdiActiveDocument.Editor;                                                  // Define Editor.
			Autodesk.AutoCAD.Geometry.Point3d dPoint1, dPoint2;
			double dTolerance;

			// Check that the system has provided our Lisp Express function with at least two Arguments
			if (aLispArgs.Length < 2) {
				ed.WriteMessage("\nERROR: Invalid number of Lisp arguments passed to C#.net." +
					"\nFound: '" + aLispArgs.Length.ToString() + "' argument.");
				// With too few arguments, the caller gets back its own buffer, not nil. Lisp code
				// testing for nil cannot tell this failure from a match.
				return (LispArguments);
			} else {
				// point 1
				TypedValue tv1 = (TypedValue)aLispArgs.GetValue(0);
				// The unboxing cast throws InvalidCastException if the first argument is not a
				// Point3d, so a number or string here fails before any comparison runs.
				dPoint1 = (Autodesk.AutoCAD.Geometry.Point3d)tv1.Value;							// Retrieve the 1st Point from Lisp Arguments
				// point 2
				TypedValue tv2 = (TypedValue)aLispArgs.GetValue(1);
				dPoint2 = (Autodesk.AutoCAD.Geometry.Point3d)tv2.Value;							// Retrieve the 2nd Point from Lisp Arguments
				// tolerance
				if (aLispArgs.Length == 3) {
					// A tolerance is read only when exactly three arguments are given. Four or
					// more fall through to the default, and a third value that is not a double
					// makes this cast throw.
					dTolerance							= (double)((TypedValue)aLispArgs.GetValue(2)).Value;		// Retrieve the Tolerance, or use a acceptable default

				} else {
					dTolerance = 0.001;		// use default tolerance
				}
			}
			
			// Example: (0,0,0) and (0.0006,0.0008,0) are 0.001 apart, which equals the default
			// tolerance.
			dDistance = DistanceAse(dPoint1, dPoint2);

			// The test uses less-than-or-equal, so a distance exactly at the tolerance counts as
			// coincident. With the example above, the result is T.
			if (dDistance <= dTolerance) {
				TypedValue[] tvalues = new TypedValue[1];
				ResultBuffer rb;

				// A T atom carries no value, only its type code, which Lisp reads as true.
				tvalues[0] = new TypedValue((int)LispDataType.T_atom);
				rb = new ResultBuffer(tvalues);
				return rb;
			} else {
				TypedValue[] tvalues = new TypedValue[1];
				ResultBuffer rb;

				// Nil is likewise returned as a bare type code, giving Lisp an empty result.
				tvalues[0] = new TypedValue((int)LispDataType.Nil);
				rb = new ResultBuffer(tvalues);
				return rb;
			}
		}

		/// <summary>
		/// This Support Function provides the Euclidean 2D or 3D distance between two Coordinates.
		/// </summary>
		/// <param name="dPoint1">The Cartesian coordinates of the 1st Point.</param>
		/// <param name="dPoint2">The Cartesian coordinates of the 2nd Point.</param>
		/// <returns>Double scalar number - length of the distance between the two points.</returns>

		public static double DistanceAse(Point3d dPoint1, Point3d dPoint2) {
			double dx0, dy0, dz0;
			double dx, dy, dz;
			dx0 = dPoint1[0];
			dy0 = dPoint1[1];
			dz0 = dPoint1[2];
			dx = dPoint2[0];
			dy = dPoint2[1];
			dz = dPoint2[2];
			// All three axes take part. Example: (1,2,3) to (4,6,3) gives differences 3, 4 and 0,
			// so the result is sqrt(9+16+0) = 5. Swapping the points gives the same value because
			// each difference is squared.
			return (Math.Sqrt(Math.Pow(dx - dx0, 2) + Math.Pow(dy - dy0, 2) + Math.Pow(dz - dz0, 2)));
		}










		/// <summary>
		/// This function computes the Midpoint of an Arc.  The rotation angle of the midpoint is the arc start angle plus half
		/// of the arc sector angle; the midpoint lies at the arc radius from the arc center along that angle.
		/// </summary>
		/// <param name="LispArguments">Eight Lisp arguments: data point, arc center, arc start point, arc radius, arc start angle,
		/// arc end angle, arc sector angle and one further real value.</param>
		/// <returns>Result Buffer - the arc mid point.</returns>
		[LispFunction("ArcGetMidpoint")]
		public ResultBuffer ArcGetMidpoint(ResultBuffer LispArguments) {
			Array aLispArgs = LispArguments.AsArray();
			ResultBuffer rb = null;
			Editor ed;                                                      // We need Editor to write to command line
			ed = CAD.DocumentManager.MdiActiveDocument.Editor;              // Define Editor.

			// Expects 8 arguments and checks to verify that it was passed 8 arguments
			if (aLispArgs.Length != 8) {
				ed.WriteMessage("\nERROR: Invalid number of Lisp arguments passed to C#.net." +
					"\nFound: '" + aLispArgs.Length.ToString() + "' arguments.");
				return LispArguments;
			} else {
				TypedValue tv1 = (TypedValue)aLispArgs.GetValue(0);
				// The data point is read but not used; the midpoint is measured from the arc center.
				Autodesk.AutoCAD.Geometry.Point3d dPointIn = (Autodesk.AutoCAD.Geometry.Point3d)tv1.Value;					// Retrieve the Data Point from Lisp Arguments

				var tv2 = (TypedValue)aLispArgs.GetValue(1);
				var dArcCenter = (Autodesk.AutoCAD.Geometry.Point3d)tv2.Value;					// Retrieve the Arc Center from Lisp Arguments
				var tv3 = (TypedValue)aLispArgs.GetValue(2);
				var dArcStart = (Autodesk.AutoCAD.Geometry.Point3d)tv3.Value;					// Retrieve the Arc Start Point from Lisp Arguments
				var tv4 = (TypedValue)aLispArgs.GetValue(3);
				var arcRadius = (double)tv4.Value;							// Retrieve the Arc Radius from Lisp Arguments
				var tv5 = (TypedValue)aLispArgs.GetValue(4);
				var arcStartAngle = (double)tv5.Value;							// Retrieve the Arc Start Angle from Lisp Arguments
				var tv6 = (TypedValue)aLispArgs.GetValue(5);
				var arcEndAngle = (double)tv6.Value;							// Retrieve the Arc End Angle from Lisp Arguments
				var tv7 = (TypedValue)aLispArgs.GetValue(6);
				var dRotationAngle = (double)tv7.Value;							// Retrieve the Arc Sector Angle from Lisp Arguments
				var dReserved = (double)((TypedValue)aLispArgs.GetValue(7)).Value;		// Retrieve the last real value from Lisp Arguments

				// The start angle plus half the sweep points at the middle of the arc. Example:
				// start 0 and sector PI give PI/2; with radius 2 and arc center (0,0), the result
				// is about (0,2).
				dRotationAngle = arcStartAngle + dRotationAngle / 2;								// Compute the rotation angle of the arc mid point
				// Cos and Sin take radians, so both angle arguments must be in radians.
				double midPtX = dArcCenter.X + arcRadius * Math.Cos(dRotationAngle);										// Compute the x coordinate of the arc mid point
				double midPtY = dArcCenter.Y + arcRadius * Math.Sin(dRotationAngle);										// Compute the y coordinate of the arc mid point

				// Z is always set to 0, so any elevation on the arc center is dropped and the
				// result lies in the XY plane.
				var dMidPoint = new Point3d(midPtX, midPtY, 0);

				TypedValue[] values = {
					new TypedValue((int) LispDataType.Point3d, dMidPoint)
				};
				rb = new ResultBuffer(values);
				return rb;
			}
		}

		#region Lisp Function: C# (AngleNormalize dAngle)
		/// <summary>
		/// Lisp Function: (AngleNormalize 6.826)
		/// 
		/// The AngleNormalize(dAngle) function determines if the given angle in counterclockwise radians is outside the range 0 to 2PI
		/// and then normalizes the angle to 0 to 2PI range.  For example AngleNormalize(-90deg) returns 270deg, while a call on 270deg
		/// returns 270deg. 
		/// </summary>
		/// <param name="LispArguments"> = Angular value in radians</param>
		/// <returns> Possibly transformed Angular value in radians.</returns>
		#endregion

		[LispFunction("AngleNormalize")]
		public ResultBuffer AngleNormalize(ResultBuffer LispArguments) {
			ResultBuffer rb = null;
			double pi2 = 2.0 * Math.PI;

			Array aLispArgs = LispArguments.AsArray();
			// Only an empty argument list is rejected. Extra arguments after the first are
			// ignored.
			if (aLispArgs.Length == 0) {
				Editor ed;																	// We need Editor to write to command line
				ed = CAD.DocumentManager.MdiActiveDocument.Editor;							// Define Editor.  Invokes Editor to use
				ed.WriteMessage("\nERROR: No Lisp arguments passed to C#.net!");				// Tell user that the call to C# has failed
				return LispArguments;
			} else {
				TypedValue tv1 = (TypedValue)aLispArgs.GetValue(0);
				var dAngle = (double)tv1.Value;										// Retrieve the Angle from Lisp Arguments
				// Whole turns are added or removed one at a time until the value lies in 0 to 2PI
				// inclusive. Example: -PI/2 becomes 3PI/2, and 7.0 becomes about 0.717. Exactly
				// 2PI passes the test and is returned as is. NaN fails both comparisons and comes
				// back unchanged.
				while (dAngle > pi2 | dAngle < 0) {
					if (dAngle < 0) {
						dAngle = dAngle + pi2;
					} else {
						dAngle = dAngle - pi2;
					}
				}

				TypedValue[] tvalues = new TypedValue[1];
				// The result goes back as a Lisp real even when the input needed no change.
				tvalues[0] = new TypedValue((int)LispDataType.Double, dAngle);
				rb = new ResultBuffer(tvalues);
				return rb;
			}
		}
	}
}
