/*
 * Adds five functions to the AutoCAD LISP interpreter, each of which draws one entity in model
 * space of the active drawing and returns its object id. Each LISP-facing method turns its
 * ResultBuffer into an array, casts the typed values by position to points or doubles, and passes
 * them to a static helper. Every helper follows the same sequence: start a transaction on the
 * active document's database, open the block table for read and model space for write, build the
 * entity, append it, register it with the transaction and commit. The id is then wrapped as a
 * single ObjectId typed value and handed back to the LISP caller.
 */
using System;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace acObjectCreation
{
    /// <summary>
    /// Keeps no state; the attributed instance methods only unpack arguments, and the public static
    /// helpers do the drawing, so .NET code can call those helpers directly.
    /// </summary>
    public class LispEntityCreator
    {
        /// <summary>
        /// Arguments by position: center point, then radius; a missing argument makes GetValue
        /// throw IndexOutOfRangeException.
        /// </summary>
        [LispFunction("aseCircle")]
        public ResultBuffer aseCircle(ResultBuffer LispArguments)
        {
            //--get the array of lisp arguments
            Array inArgs = LispArguments.AsArray();

            //--cast to append TypedValues
            Point3d pt = (Point3d)((TypedValue)inArgs.GetValue(0)).Value;
            double rad = Convert.ToDouble(((TypedValue)inArgs.GetValue(1)).Value);

            ObjectId objId = AddCircle(pt, rad);

            // The buffer holds only the new id, tagged as an ObjectId so LISP receives it as an
            // entity.
            TypedValue[] outArgs = new TypedValue[] 
            { 
                new TypedValue((int)LispDataType.ObjectId, objId) 
            };

            return new ResultBuffer(outArgs);
        }//--aseCircle

        /// <summary>
        /// Reads the database from whichever document is active at call time, so the circle goes
        /// into that drawing's model space.
        /// </summary>
        public static ObjectId AddCircle(Point3d Center, double Radius)
        {
            //--short path variables
            Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;

            //--start a transaction
            using (Transaction acTran = acCurDb.TransactionManager.StartTransaction())
            {
                //--open the blocktable for read and the blocktable record for write
                BlockTable acBlkTbl = acTran.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;
                
                // Model space is opened for write because AppendEntity changes its contents; the
                // block table only needs reading to look up the model space id.
                BlockTableRecord acBlkTblRec = acTran.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                                OpenMode.ForWrite) as BlockTableRecord;

                //--create the circle
                Circle acCirc = new Circle();

                //--give the circle default attributes (layer, etc)
                acCirc.SetDatabaseDefaults();

                //--set the circle's center
                acCirc.Center = new Point3d(Center.X, Center.Y, Center.Z);

                //--set the circle's radius
                acCirc.Radius = Radius;

                //--add the circle to model space
                acBlkTblRec.AppendEntity(acCirc);

                //--add the new object to the transaction
                acTran.AddNewlyCreatedDBObject(acCirc, true);

                //--commit the changes
                acTran.Commit();

                acTran.Dispose();

                // The id is assigned when AppendEntity adds the circle to the database, so it is
                // already set here.
                return acCirc.ObjectId;
            }//--using -- transaction manager
        }//--AddCircle

        /// <summary>
        /// Arguments by position: center point, radius, start angle, end angle.
        /// </summary>
        [LispFunction("aseArc")]
        public ResultBuffer aseArc(ResultBuffer LispArguments)
        {
            Array inArgs = LispArguments.AsArray();

            // The first argument must arrive as a 3D point for this cast to Point3d to succeed.
            Point3d pt = (Point3d)((TypedValue)inArgs.GetValue(0)).Value;
            double rad = Convert.ToDouble(((TypedValue)inArgs.GetValue(1)).Value);
            // The angles are converted like the radius, so an integer such as 0 is taken as 0.0.
            double ang1 = Convert.ToDouble(((TypedValue)inArgs.GetValue(2)).Value);
            double ang2 = Convert.ToDouble(((TypedValue)inArgs.GetValue(3)).Value);
            ObjectId objId = AddArc(pt, rad, ang1, ang2);

            TypedValue[] outArgs = new TypedValue[]
            {
                new TypedValue((int)LispDataType.ObjectId, objId),
            };

            return new ResultBuffer(outArgs);
        }//--aseArc

        /// <summary>
        /// Angles are in radians and the arc runs counterclockwise from start to end, so start 0
        /// and end pi/2 give the quarter arc from the +X direction round to the +Y direction.
        /// </summary>
        public static ObjectId AddArc(Point3d Center, double Radius, 
                                      double AngleStart, double AngleEnd)
        {
            //--short path variables
            Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;

            //--start a transaction
            using (Transaction acTran = acCurDb.TransactionManager.StartTransaction())
            {
                //--open the blocktable for read and the blocktable record for write
                BlockTable acBlkTbl = acTran.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;

                BlockTableRecord acBlkTblRec = acTran.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                                OpenMode.ForWrite) as BlockTableRecord;

                //--create the arc
                Arc acArc = new Arc(Center, Radius, AngleStart, AngleEnd);

                //--give the arc default attributes (layer, etc)
                acArc.SetDatabaseDefaults();

                // Center, radius and angles were all set by the constructor, so the arc is
                // complete before it is appended.
                acBlkTblRec.AppendEntity(acArc);

                //--add the new object to the transaction
                acTran.AddNewlyCreatedDBObject(acArc, true);

                //--commit the changes
                acTran.Commit();

                return acArc.ObjectId;
            }//--using -- transaction manager
        }//--AddArc

        /// <summary>
        /// Takes a start point and an end point; any further arguments are ignored.
        /// </summary>
        [LispFunction("aseAddLine")]
        public ResultBuffer aseAddLine(ResultBuffer LispArguments)
        {
            Array inArgs = LispArguments.AsArray();

            // Both arguments must arrive as 3D points for the casts to Point3d to succeed.
            Point3d ptStart = (Point3d)((TypedValue)inArgs.GetValue(0)).Value;
            Point3d ptEnd = (Point3d)((TypedValue)inArgs.GetValue(1)).Value;

            ObjectId objId = AddLine(ptStart, ptEnd);

            TypedValue[] outArgs = new TypedValue[] 
            { 
                new TypedValue((int)LispDataType.ObjectId, objId) 
            };

            return new ResultBuffer(outArgs);           
        }//--aseAddLine

        public static ObjectId AddLine(Point3d ptStart, Point3d ptEnd)
        {
            //--short path variables
            Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;

            //--start a transaction
            using (Transaction acTran = acCurDb.TransactionManager.StartTransaction()) 
            {
                //--open the blocktable for read and the blocktable record for write
                BlockTable acBlkTbl = acTran.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;

                BlockTableRecord acBlkTblRec = acTran.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                                OpenMode.ForWrite) as BlockTableRecord;

                //--create the line
                Line acLine = new Line(new Point3d(ptStart.X, ptStart.Y, ptStart.Z),
                                       new Point3d(ptEnd.X, ptEnd.Y, ptEnd.Z));
                //--add the line to model space
                acBlkTblRec.AppendEntity(acLine);

                //--add the new object to the transaction
                acTran.AddNewlyCreatedDBObject(acLine, true);

                //--commit the changes
                acTran.Commit();

                acTran.Dispose();

                return acLine.ObjectId;
            }
        }//--AddLine

        /// <summary>
        /// The whole argument array is passed on unchanged, so AddLightweightPolyline itself
        /// decides which elements are coordinates.
        /// </summary>
        [LispFunction("aseAddLightweightPolyline")]
        public ResultBuffer aseAddLightweightPolyline(ResultBuffer LispArguments)
        {
            Array inArgs = LispArguments.AsArray();

            ObjectId objId = AddLightweightPolyline(inArgs);

            TypedValue[] outArgs = new TypedValue[]
            {
                new TypedValue((int)LispDataType.ObjectId, objId)
            };

            return new ResultBuffer(outArgs);
        }//--aseAddLightweightPolyline

        /// <summary>
        /// Builds the 2D polyline from alternating x and y values in the array, leaving out the
        /// first and last elements.
        /// </summary>
        public static ObjectId AddLightweightPolyline(Array Vertices)
        {
            //--short path variables
            Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;

            //--start a transaction
            using (Transaction acTran = acCurDb.TransactionManager.StartTransaction())
            {
                //--open the blocktable for read and the blocktable record for write
                BlockTable acBlkTbl = acTran.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;

                BlockTableRecord acBlkTblRec = acTran.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                                OpenMode.ForWrite) as BlockTableRecord;

                //--create the polyline
                Polyline acPoly = new Polyline();

                //--give the polyline default attributes (layer, etc)
                acPoly.SetDatabaseDefaults();

                //--start the loop at 1 | 0 is the entity type
                //--decrcement Vertices.Length by 3 to avoid index 
                //--outside of array
                for (int i = 1; i <= Vertices.Length - 3; i += 2)
                {
                    // With i starting at 1 and stepping by 2, an array of length 6 runs the loop
                    // for i = 1 and 3 and reads indices 1-2 and 3-4; index 0 and the last element
                    // are never read; a whole-number coordinate is converted like a real.
                    double x = Convert.ToDouble(((TypedValue)Vertices.GetValue(i)).Value);
                    double y = Convert.ToDouble(((TypedValue)Vertices.GetValue(i + 1)).Value);
                    // Inserting at index (i - 1) / 2 appends each new vertex, so the stored vertex
                    // order is the argument order; bulge 0 and widths 0 make every segment
                    // straight and thin.
                    acPoly.AddVertexAt((i - 1) / 2, new Point2d(x, y), 0, 0, 0);
                }//--for

                //--add the polyline to model space
                acBlkTblRec.AppendEntity(acPoly);

                //--add the new object to the transaction
                acTran.AddNewlyCreatedDBObject(acPoly, true);

                //--commit the changes
                acTran.Commit();

                acTran.Dispose();

                return acPoly.ObjectId;
            }//--using -- transaction manager
        }//--AddLightweightPolyline

        /// <summary>
        /// As with the 2D version, the raw argument array is forwarded and the helper picks out the
        /// points.
        /// </summary>
        [LispFunction("aseAdd3DPolyline")]
        public ResultBuffer aseAdd3DPolyline(ResultBuffer LispArguments)
        {
            Array inArgs = LispArguments.AsArray();

            ObjectId objId = Add3DPolyline(inArgs);

            TypedValue[] outArgs = new TypedValue[]
            {
                new TypedValue((int)LispDataType.ObjectId, objId)
            };

            return new ResultBuffer(outArgs);
        }//--aseAdd3DPolyline

        /// <summary>
        /// Reads each element between the first and the last as a Point3d vertex.
        /// </summary>
        public static ObjectId Add3DPolyline(Array Vertices)
        {
            //--short path variables
            Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;

            //--start a transaction
            using (Transaction acTran = acCurDb.TransactionManager.StartTransaction())
            {
                //--open the blocktable for read and the blocktable record for write
                BlockTable acBlkTbl = acTran.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;

                BlockTableRecord acBlkTblRec = acTran.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                                OpenMode.ForWrite) as BlockTableRecord;

                //--create the polyline
                Polyline3d acPoly = new Polyline3d();
                // The polyline is appended to model space and registered with the transaction
                // before any vertex, because AppendVertex needs the polyline to be in the database
                // already.
                acPoly.SetDatabaseDefaults();
                acBlkTblRec.AppendEntity(acPoly);
                acTran.AddNewlyCreatedDBObject(acPoly, true);

                //--start the loop at 1 | 0 is the entity type
                for (int i = 1; i < Vertices.Length - 1; i++)
                {
                    // i runs from 1 to Length - 2, so an array of length 5 gives vertices from
                    // indices 1, 2 and 3, kept in argument order because AppendVertex adds at the
                    // end.
                    Point3d ptVert = (Point3d)((TypedValue)Vertices.GetValue(i)).Value;
                    PolylineVertex3d vertPt = new PolylineVertex3d(ptVert);
                    acPoly.AppendVertex(vertPt);
                    // Each vertex is a separate database object, so it is registered with the
                    // transaction just like the polyline that owns it.
                    acTran.AddNewlyCreatedDBObject(vertPt, true);
                }//--for

                //--commit the changes
                acTran.Commit();

                acTran.Dispose();

                return acPoly.ObjectId;
            }//--using -- transaction manager
        }//--Add3DPolyline

    }//--class LispEntityCreator
}//--namespace acObjectCreation
