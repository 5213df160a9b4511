/*
 * Stand-in for the host (AutoCAD): reads and writes the plain-text drawing file, one object a line
 * (# starts a comment), an indented line adding to the object above it. The k-th unindented line
 * has handle k.
 *   LINE <layer> <x,y,z> <x,y,z>                    ARC <layer> <cx,cy,cz> <radius> <start> <end>
 *   CIRCLE <layer> <cx,cy,cz> <radius>              LWPOLYLINE <layer> <x,y> <x,y> ...
 *   POLYLINE <layer> <x,y,z> ... (a 3D polyline)    INSERT <layer> <block> <x,y,z> [<scale> [<rotation>]]
 *   TINSURFACE <name> [<x,y,z> ...]
 *   TINVOLUMESURFACE <name> <base-surface> <comparison-surface> [<cut-factor> <fill-factor>]
 *   ALIGNMENT <name>                                SITE <name>
 *   indented: COLOR <n>, XDATA <application>, on an INSERT CLIP <x,y> <x,y>
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices.Filters;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Land.DatabaseServices;

namespace AcadStandIn
{
    /// <summary>
    /// Reads the plain-text drawing described above into a Database and writes it back, in place of
    /// AutoCAD's DWG files. Load makes an object for each unindented line, sets the layer of an
    /// entity from its second word and adds the object to the database, while indented lines change
    /// the object made just before. Steps that need objects further down the file are put aside and
    /// run once the whole file is read: volume surfaces look up their surfaces by name, clips are
    /// attached and 3D polyline vertices are registered. Save writes the database's objects back in
    /// their order. It adds a colour only when the index is not 256, and reads a clip from the
    /// reference's extension dictionary under the same two keys that Clip writes.
    /// </summary>
    internal static class DrawingFile
    {
        private const string FilterDictionary = "ACAD_FILTER", SpatialKey = "SPATIAL";

        internal static Database Load(string path)
        {
            Database db = new Database();
            DBObject last = null;
            // Objects that are no lines of their own take their ids once every line has its handle.
            List<Action> afterwards = new List<Action>();
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Split('#')[0];
                string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                if (char.IsWhiteSpace(line[0]))
                {
                    Entity entity = (Entity)last;
                    switch (w[0].ToUpperInvariant())
                    {
                        case "COLOR": entity.ColorIndex = int.Parse(w[1], CultureInfo.InvariantCulture); break;
                        case "XDATA": entity.XDataApplications.Add(w[1]); break;
                        case "CLIP": afterwards.Add(() => Clip((BlockReference)entity, new[] { Point2(w[1]), Point2(w[2]) })); break;
                        default: throw new FormatException("Unknown line in the drawing file: " + raw);
                    }
                    continue;
                }
                switch (w[0].ToUpperInvariant())
                {
                    case "LINE": last = new Line(Point(w[2]), Point(w[3])); break;
                    case "ARC": last = new Arc(Point(w[2]), Number(w[3]), Number(w[4]), Number(w[5])); break;
                    case "CIRCLE": last = new Circle { Center = Point(w[2]), Radius = Number(w[3]) }; break;
                    case "LWPOLYLINE":
                        Polyline polyline = new Polyline();
                        polyline.Vertices.AddRange(w.Skip(2).Select(Point2));
                        last = polyline;
                        break;
                    case "POLYLINE":
                        Polyline3d polyline3d = new Polyline3d();
                        polyline3d.Vertices.AddRange(w.Skip(2).Select(p => new PolylineVertex3d(Point(p))));
                        last = polyline3d;
                        break;
                    case "INSERT":
                        last = new BlockReference(w[2], Point(w[3]), w.Length > 4 ? Number(w[4]) : 1.0, w.Length > 5 ? Number(w[5]) : 0.0);
                        break;
                    case "TINSURFACE": last = new TinSurface(w[1], w.Skip(2).Select(Point)); break;
                    case "TINVOLUMESURFACE":
                        TinVolumeSurface volume = new TinVolumeSurface(w[1], ObjectId.Null, ObjectId.Null);
                        if (w.Length > 5) volume.properties = new VolumeSurfaceProperties { CutFactor = Number(w[4]), FillFactor = Number(w[5]) };
                        afterwards.Add(() =>
                        {
                            volume.BaseSurfaceId = SurfaceNamed(db, w[2]);
                            volume.ComparisonSurfaceId = SurfaceNamed(db, w[3]);
                            volume.Rebuild();
                        });
                        last = volume;
                        break;
                    case "ALIGNMENT": last = new Alignment(w[1]); break;
                    case "SITE": last = new Site(w[1]); break;
                    default: throw new FormatException("Unknown line in the drawing file: " + raw);
                }
                if (last is Entity) ((Entity)last).Layer = w[1];
                db.Add(last);
                if (last is Polyline3d)
                    foreach (PolylineVertex3d vertex in ((Polyline3d)last).Vertices) afterwards.Add(() => db.Register(vertex));
            }
            afterwards.ForEach(action => action());
            return db;
        }

        private static ObjectId SurfaceNamed(Database db, string name)
        {
            return db.Objects.OfType<TinSurface>().First(s => s.Name == name).ObjectId;
        }

        private static void Clip(BlockReference reference, Point2d[] corners)
        {
            reference.CreateExtensionDictionary();
            DBDictionary extension = (DBDictionary)reference.ExtensionDictionary.GetObject(OpenMode.ForWrite);
            DBDictionary filters = new DBDictionary();
            extension.SetAt(FilterDictionary, filters);
            Point2dCollection points = new Point2dCollection(2);
            points.AddRange(corners);
            filters.SetAt(SpatialKey, new SpatialFilter { Definition = new SpatialFilterDefinition(points, Vector3d.ZAxis, 0, 0, 0, true) });
        }

        internal static void Save(Database db, string path)
        {
            List<string> lines = new List<string>();
            foreach (DBObject o in db.Objects)
            {
                Entity e = o as Entity;
                string layer = e == null ? "" : e.Layer + " ";
                if (o is Line) lines.Add("LINE " + layer + Text(((Line)o).StartPoint) + " " + Text(((Line)o).EndPoint));
                else if (o is Arc)
                {
                    Arc a = (Arc)o;
                    lines.Add("ARC " + layer + string.Join(" ", Text(a.Center), Text(a.Radius), Text(a.StartAngle), Text(a.EndAngle)));
                }
                else if (o is Circle) lines.Add("CIRCLE " + layer + Text(((Circle)o).Center) + " " + Text(((Circle)o).Radius));
                else if (o is Polyline) lines.Add("LWPOLYLINE " + layer + string.Join(" ", ((Polyline)o).Vertices.Select(v => Text(v.X) + "," + Text(v.Y))));
                else if (o is Polyline3d) lines.Add("POLYLINE " + layer + string.Join(" ", ((Polyline3d)o).Vertices.Select(v => Text(v.Position))));
                else if (o is BlockReference)
                {
                    BlockReference b = (BlockReference)o;
                    lines.Add("INSERT " + layer + string.Join(" ", b.Name, Text(b.Position), Text(b.ScaleFactor), Text(b.Rotation)));
                }
                else if (o is TinVolumeSurface)
                {
                    TinVolumeSurface v = (TinVolumeSurface)o;
                    lines.Add("TINVOLUMESURFACE " + v.Name + " " + ((Surface)v.BaseSurfaceId.GetObject(OpenMode.ForRead)).Name + " "
                              + ((Surface)v.ComparisonSurfaceId.GetObject(OpenMode.ForRead)).Name + " "
                              + Text(v.GetVolumeProperties().CutFactor) + " " + Text(v.GetVolumeProperties().FillFactor));
                }
                else if (o is TinSurface) lines.Add(string.Join(" ", new[] { "TINSURFACE", ((TinSurface)o).Name }.Concat(((TinSurface)o).Points.Select(Text))));
                else if (o is Alignment) lines.Add("ALIGNMENT " + ((Alignment)o).Name);
                else if (o is Site) lines.Add("SITE " + ((Site)o).Name);
                if (e == null) continue;
                if (e.ColorIndex != 256) lines.Add("  COLOR " + e.ColorIndex);
                lines.AddRange(e.XDataApplications.Select(a => "  XDATA " + a));
                SpatialFilter clip = ClipOf(e);
                if (clip != null) lines.Add("  CLIP " + string.Join(" ", clip.Definition.Points.Select(p => Text(p.X) + "," + Text(p.Y))));
            }
            File.WriteAllLines(path, lines);
        }

        private static SpatialFilter ClipOf(Entity e)
        {
            if (e.ExtensionDictionary.IsNull) return null;
            DBDictionary extension = (DBDictionary)e.ExtensionDictionary.GetObject(OpenMode.ForRead);
            if (!extension.Contains(FilterDictionary)) return null;
            DBDictionary filters = (DBDictionary)extension.GetAt(FilterDictionary).GetObject(OpenMode.ForRead);
            return filters.Contains(SpatialKey) ? filters.GetAt(SpatialKey).GetObject(OpenMode.ForRead) as SpatialFilter : null;
        }

        internal static bool TryParsePoint(string text, out Point3d point)
        {
            point = new Point3d();
            string[] c = text.Split(',');
            double[] v = new double[3];
            if (c.Length < 2 || c.Length > 3) return false;
            for (int i = 0; i < c.Length; i++)
                if (!double.TryParse(c[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v[i])) return false;
            point = new Point3d(v[0], v[1], v[2]);
            return true;
        }

        private static Point3d Point(string text)
        {
            Point3d p;
            if (!TryParsePoint(text, out p)) throw new FormatException("Not a point: " + text);
            return p;
        }

        private static Point2d Point2(string text) { Point3d p = Point(text); return new Point2d(p.X, p.Y); }
        private static double Number(string text) { return double.Parse(text, CultureInfo.InvariantCulture); }
        private static string Text(double d) { return d.ToString("G15", CultureInfo.InvariantCulture); }
        private static string Text(Point3d p) { return Text(p.X) + "," + Text(p.Y) + "," + Text(p.Z); }
    }
}
