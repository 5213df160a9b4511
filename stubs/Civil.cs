/*
 * Stand-in for the host's Civil 3D layer: the active drawing's surfaces, alignments and sites, and
 * two surface styles. A TIN surface triangulates (Delaunay, on x,y) its own points with the vertices
 * of its breakline entities; a TIN volume surface samples its base and comparison surfaces on a
 * grid over the area both cover: cut where the comparison lies below the base, fill where above.
 * Written from the parts' calls, not from the maker's code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Land.DatabaseServices;
using AcadStandIn;

namespace Autodesk.Civil.ApplicationServices
{
    public static class CivilApplication
    {
        public static CivilDocument ActiveDocument { get { return new CivilDocument(Host.Current.Database); } }
    }

    public class CivilDocument
    {
        private readonly Database database;
        internal CivilDocument(Database database) { this.database = database; }

        public StylesRoot Styles { get { return new StylesRoot(database); } }
        public ObjectIdCollection GetSurfaceIds() { return Ids<Surface>(); }
        public ObjectIdCollection GetAlignmentIds() { return Ids<Alignment>(); }
        public ObjectIdCollection GetSiteIds() { return Ids<Site>(); }

        private ObjectIdCollection Ids<T>()
        {
            return new ObjectIdCollection(database.Objects.OfType<T>().Cast<DBObject>().Select(o => o.ObjectId).ToArray());
        }
    }
}

namespace Autodesk.Civil.DatabaseServices
{
    public class Alignment : DBObject
    {
        internal Alignment(string name) { Name = name; }
        public string Name { get; }
    }

    public class Site : DBObject
    {
        internal Site(string name) { Name = name; }
        public string Name { get; }
    }

    public class SurfaceStyle : DBObject
    {
        internal SurfaceStyle(string name) { Name = name; }
        public string Name { get; }
    }

    public class StylesRoot
    {
        internal StylesRoot(Database database) { SurfaceStyles = new SurfaceStyleCollection(database); }
        public SurfaceStyleCollection SurfaceStyles { get; }
    }

    /// <summary>Two styles, made with the drawing.</summary>
    public class SurfaceStyleCollection
    {
        private static readonly Dictionary<Database, ObjectId[]> styles = new Dictionary<Database, ObjectId[]>();
        private readonly ObjectId[] ids;

        internal SurfaceStyleCollection(Database database)
        {
            if (!styles.TryGetValue(database, out ids))
                styles[database] = ids = new[] { "Standard", "Contours and Triangles" }
                    .Select(name => new SurfaceStyle(name) { Database = database }.ObjectId).ToArray();
        }
        /// <summary>
        /// The collection holds two fixed styles per drawing, made on first use, not the drawing's
        /// own style list; any index other than 0 or 1 throws IndexOutOfRangeException.
        /// </summary>
        public ObjectId this[int index] { get { return ids[index]; } }
    }
}

namespace Autodesk.Civil.Land.DatabaseServices
{
    public abstract class Surface : DBObject
    {
        internal Surface(string name) { Name = name; }
        public string Name { get; set; }
    }

    public class SurfaceDefinitionBreaklines
    {
        internal readonly List<ObjectId[]> Definitions = new List<ObjectId[]>();
        public int Count { get { return Definitions.Count; } }
        public void RemoveAt(int index) { Definitions.RemoveAt(index); }
        /// <summary>
        /// The four distance and angle arguments are ignored, and the entities are stored whole;
        /// Civil 3D uses these arguments to supplement and weed the breakline's vertices.
        /// </summary>
        public void AddStandardBreaklines(ObjectIdCollection entities, double maximumDistance, double weedingDistance,
                                          double weedingAngle, double maximumMidOrdinateDistance)
        {
            Definitions.Add(entities.ToArray());
        }
    }

    public class TinSurface : Surface
    {
        internal TinSurface(string name, IEnumerable<Point3d> points) : base(name)
        {
            Points = points.ToList();
            Triangles = Triangulation.Delaunay(Points);
        }

        /// <summary>The surface's own points, as the drawing file holds them.</summary>
        internal readonly List<Point3d> Points;
        internal List<Point3d[]> Triangles;
        public SurfaceDefinitionBreaklines BreaklinesDefinition { get; } = new SurfaceDefinitionBreaklines();

        /// <summary>
        /// The style id is ignored and no style is set on the surface, whereas Civil 3D's
        /// TinSurface.Create applies the given surface style.
        /// </summary>
        public static ObjectId Create(string surfaceName, ObjectId styleId)
        {
            return Host.Current.Database.Add(new TinSurface(surfaceName, new Point3d[0]));
        }

        /// <summary>Triangulates the surface's points with the vertices of its breakline entities.</summary>
        public void Rebuild()
        {
            IEnumerable<Point3d> vertices = BreaklinesDefinition.Definitions.SelectMany(ids => ids).SelectMany(id => Vertices(id.GetObject(OpenMode.ForRead)));
            Triangles = Triangulation.Delaunay(Points.Concat(vertices).ToList());
        }

        private static IEnumerable<Point3d> Vertices(DBObject entity)
        {
            if (entity is Line) return new[] { ((Line)entity).StartPoint, ((Line)entity).EndPoint };
            if (entity is Polyline3d) return ((Polyline3d)entity).Vertices.Select(v => v.Position);
            if (entity is Polyline) return ((Polyline)entity).Vertices.Select(v => new Point3d(v.X, v.Y, 0));
            return new Point3d[0];
        }
    }

    public class VolumeSurfaceProperties
    {
        public double UnadjustedCutVolume { get; internal set; }
        public double UnadjustedFillVolume { get; internal set; }
        public double UnadjustedNetVolume { get; internal set; }
        public double AdjustedCutVolume { get { return UnadjustedCutVolume * CutFactor; } }
        public double AdjustedFillVolume { get { return UnadjustedFillVolume * FillFactor; } }
        public double AdjustedNetVolume { get { return AdjustedCutVolume - AdjustedFillVolume; } }
        public double CutFactor { get; internal set; }
        public double FillFactor { get; internal set; }
    }

    public class TinVolumeSurface : Surface
    {
        private const int GridCells = 200;
        internal ObjectId BaseSurfaceId, ComparisonSurfaceId;
        internal VolumeSurfaceProperties properties = new VolumeSurfaceProperties { CutFactor = 1.0, FillFactor = 1.0 };

        internal TinVolumeSurface(string name, ObjectId baseSurface, ObjectId comparisonSurface) : base(name)
        {
            BaseSurfaceId = baseSurface;
            ComparisonSurfaceId = comparisonSurface;
        }

        public static ObjectId Create(string surfaceName, ObjectId baseSurface, ObjectId comparisonSurface)
        {
            TinVolumeSurface surface = new TinVolumeSurface(surfaceName, baseSurface, comparisonSurface);
            surface.Rebuild();
            return Host.Current.Database.Add(surface);
        }

        public VolumeSurfaceProperties GetVolumeProperties() { return properties; }

        /// <summary>Samples both surfaces at the centres of a grid over the area both cover.</summary>
        public void Rebuild()
        {
            List<Point3d[]> lower = ((TinSurface)BaseSurfaceId.GetObject(OpenMode.ForRead)).Triangles;
            List<Point3d[]> upper = ((TinSurface)ComparisonSurfaceId.GetObject(OpenMode.ForRead)).Triangles;
            double cut = 0, fill = 0;
            if (lower.Count > 0 && upper.Count > 0)
            {
                IEnumerable<Point3d> a = lower.SelectMany(t => t), b = upper.SelectMany(t => t);
                double minX = Math.Max(a.Min(p => p.X), b.Min(p => p.X)), maxX = Math.Min(a.Max(p => p.X), b.Max(p => p.X));
                double minY = Math.Max(a.Min(p => p.Y), b.Min(p => p.Y)), maxY = Math.Min(a.Max(p => p.Y), b.Max(p => p.Y));
                double dx = (maxX - minX) / GridCells, dy = (maxY - minY) / GridCells;
                // Volumes here are a midpoint sum over a 200 by 200 grid on the bounding box that
                // both surfaces' vertices share, and cells outside either surface's triangles add
                // nothing, so the result only approximates the volume Civil 3D computes from the
                // composite of the two TINs.
                for (int i = 0; i < GridCells && dx > 0 && dy > 0; i++)
                    for (int j = 0; j < GridCells; j++)
                    {
                        double x = minX + (i + 0.5) * dx, y = minY + (j + 0.5) * dy;
                        double? z0 = Triangulation.Elevation(lower, x, y), z1 = Triangulation.Elevation(upper, x, y);
                        if (z0 == null || z1 == null) continue;
                        double d = (z1.Value - z0.Value) * dx * dy;
                        if (d < 0) cut -= d; else fill += d;
                    }
            }
            properties = new VolumeSurfaceProperties
            {
                UnadjustedCutVolume = cut, UnadjustedFillVolume = fill, UnadjustedNetVolume = cut - fill,
                CutFactor = properties.CutFactor, FillFactor = properties.FillFactor
            };
        }
    }

    internal static class Triangulation
    {
        /// <summary>Bowyer-Watson Delaunay triangulation on x,y; a repeated x,y keeps its first z.</summary>
        internal static List<Point3d[]> Delaunay(List<Point3d> input)
        {
            List<Point3d> points = input.GroupBy(p => new { p.X, p.Y }).Select(g => g.First()).ToList();
            List<Point3d[]> triangles = new List<Point3d[]>();
            if (points.Count < 3) return triangles;
            double minX = points.Min(p => p.X), minY = points.Min(p => p.Y);
            double size = Math.Max(points.Max(p => p.X) - minX, points.Max(p => p.Y) - minY) + 1;
            Point3d[] super =
            {
                new Point3d(minX - 10 * size, minY - 10 * size, 0), new Point3d(minX + 20 * size, minY - 10 * size, 0),
                new Point3d(minX - 10 * size, minY + 20 * size, 0)
            };
            triangles.Add(super);
            foreach (Point3d p in points)
            {
                List<Point3d[]> bad = triangles.Where(t => InCircumcircle(t, p)).ToList();
                List<Point3d[]> edges = bad.SelectMany(t => new[] { new[] { t[0], t[1] }, new[] { t[1], t[2] }, new[] { t[2], t[0] } }).ToList();
                List<Point3d[]> boundary = edges.Where(e => edges.Count(f => SameEdge(e, f)) == 1).ToList();
                triangles.RemoveAll(bad.Contains);
                triangles.AddRange(boundary.Select(e => new[] { e[0], e[1], p }));
            }
            triangles.RemoveAll(t => t.Any(v => super.Contains(v)));
            return triangles;
        }

        private static bool SameEdge(Point3d[] e, Point3d[] f)
        {
            return (e[0].Equals(f[0]) && e[1].Equals(f[1])) || (e[0].Equals(f[1]) && e[1].Equals(f[0]));
        }

        private static bool InCircumcircle(Point3d[] t, Point3d p)
        {
            double ax = t[0].X - p.X, ay = t[0].Y - p.Y, bx = t[1].X - p.X, by = t[1].Y - p.Y, cx = t[2].X - p.X, cy = t[2].Y - p.Y;
            double det = (ax * ax + ay * ay) * (bx * cy - cx * by) - (bx * bx + by * by) * (ax * cy - cx * ay)
                       + (cx * cx + cy * cy) * (ax * by - bx * ay);
            double orientation = (t[1].X - t[0].X) * (t[2].Y - t[0].Y) - (t[2].X - t[0].X) * (t[1].Y - t[0].Y);
            return orientation > 0 ? det > 0 : det < 0;
        }

        /// <summary>The surface's z at x,y, or null outside its triangles.</summary>
        internal static double? Elevation(List<Point3d[]> triangles, double x, double y)
        {
            foreach (Point3d[] t in triangles)
            {
                double d = (t[1].Y - t[2].Y) * (t[0].X - t[2].X) + (t[2].X - t[1].X) * (t[0].Y - t[2].Y);
                if (Math.Abs(d) < 1e-12) continue;
                double a = ((t[1].Y - t[2].Y) * (x - t[2].X) + (t[2].X - t[1].X) * (y - t[2].Y)) / d;
                double b = ((t[2].Y - t[0].Y) * (x - t[2].X) + (t[0].X - t[2].X) * (y - t[2].Y)) / d;
                double c = 1 - a - b;
                if (a >= -1e-9 && b >= -1e-9 && c >= -1e-9) return a * t[0].Z + b * t[1].Z + c * t[2].Z;
            }
            return null;
        }
    }
}

namespace Autodesk.Civil
{
    /// <summary>Kept so that the parts' using directive for this namespace resolves.</summary>
    internal static class NamespaceAnchor { }
}

namespace Autodesk.Civil.Land
{
    /// <summary>Kept so that the parts' using directive for this namespace resolves.</summary>
    internal static class NamespaceAnchor { }
}

namespace Autodesk.Civil.Settings
{
    /// <summary>Kept so that the parts' using directive for this namespace resolves.</summary>
    internal static class NamespaceAnchor { }
}

namespace Autodesk.AutoCAD.Colors
{
    /// <summary>Kept so that the parts' using directive for this namespace resolves.</summary>
    internal static class NamespaceAnchor { }
}

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>Kept so that the parts' using directive for this namespace resolves.</summary>
    internal static class NamespaceAnchor { }
}
