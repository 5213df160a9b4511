/*
 * Stand-in for the host (AutoCAD): the drawing database as the parts use it. A Database holds the
 * drawing's objects in file order; transactions read and write it directly (Commit keeps, there is
 * no undo). Written from the parts' calls, not from the maker's code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode { ForRead = 0, ForWrite = 1, ForNotify = 2 }

    public enum LispDataType
    {
        None = 5000, Double = 5001, Point2d = 5002, Int16 = 5003, Angle = 5004, Text = 5005,
        ObjectId = 5006, SelectionSet = 5007, Orientation = 5008, Point3d = 5009, Int32 = 5010,
        Void = 5014, ListBegin = 5016, ListEnd = 5017, DottedPair = 5018, Nil = 5019, T_atom = 5021
    }

    public enum DxfCode { Operator = -4, Start = 0, LayerName = 8, ExtendedDataRegAppName = 1001 }

    public struct TypedValue
    {
        public TypedValue(int typeCode) : this(typeCode, null) { }
        public TypedValue(int typeCode, object value) { TypeCode = (short)typeCode; Value = value; }
        public short TypeCode { get; }
        public object Value { get; }
        public override string ToString() { return "(" + TypeCode + "," + Value + ")"; }
    }

    public class ResultBuffer : IDisposable
    {
        private readonly List<TypedValue> values = new List<TypedValue>();
        public ResultBuffer() { }
        public ResultBuffer(params TypedValue[] values) { this.values.AddRange(values); }
        public void Add(TypedValue value) { values.Add(value); }
        public TypedValue[] AsArray() { return values.ToArray(); }
        public void Dispose() { }
    }

    public struct ObjectId
    {
        internal readonly DBObject Object;
        internal ObjectId(DBObject obj) { Object = obj; }
        public static ObjectId Null { get { return new ObjectId(); } }
        public bool IsNull { get { return Object == null; } }
        /// <summary>
        /// The open mode is ignored and no transaction is needed here, whereas AutoCAD's
        /// ObjectId.GetObject opens the object in the top transaction and throws when none is
        /// active.
        /// </summary>
        public DBObject GetObject(OpenMode mode) { return Object; }
        public static bool operator ==(ObjectId a, ObjectId b) { return a.Object == b.Object; }
        public static bool operator !=(ObjectId a, ObjectId b) { return a.Object != b.Object; }
        public override bool Equals(object obj) { return obj is ObjectId && ((ObjectId)obj).Object == Object; }
        public override int GetHashCode() { return Object == null ? 0 : Object.GetHashCode(); }
        public override string ToString() { return "(" + (Object == null ? 0 : Object.Handle) + ")"; }
    }

    public class ObjectIdCollection : System.Collections.ObjectModel.Collection<ObjectId>
    {
        public ObjectIdCollection() { }
        public ObjectIdCollection(ObjectId[] ids) : base(new List<ObjectId>(ids)) { }
    }

    public class DBObject : IDisposable
    {
        internal long Handle;
        internal Database Database;
        public ObjectId ObjectId { get { return Database == null ? ObjectId.Null : new ObjectId(this); } }
        public ObjectId ExtensionDictionary { get; private set; }

        public void CreateExtensionDictionary()
        {
            if (ExtensionDictionary.IsNull)
                ExtensionDictionary = Database.Register(new DBDictionary());
        }
        /// <summary>
        /// UpgradeOpen and DowngradeOpen do nothing here, whereas AutoCAD switches the object's
        /// open mode.
        /// </summary>
        public void UpgradeOpen() { }
        public void DowngradeOpen() { }
        public void Dispose() { }
    }

    public abstract class Entity : DBObject
    {
        public string Layer { get; set; } = "0";
        public int ColorIndex { get; set; } = 256;
        internal List<string> XDataApplications = new List<string>();
        internal abstract string DxfName { get; }
        /// <summary>
        /// Layer "0" and ByLayer colour are fixed here, whereas AutoCAD takes the database's
        /// current layer, colour and other settings.
        /// </summary>
        public void SetDatabaseDefaults() { Layer = "0"; ColorIndex = 256; }
    }

    public class Line : Entity
    {
        public Line(Point3d start, Point3d end) { StartPoint = start; EndPoint = end; }
        public Point3d StartPoint { get; set; }
        public Point3d EndPoint { get; set; }
        internal override string DxfName { get { return "LINE"; } }
    }

    public class Arc : Entity
    {
        public Arc(Point3d center, double radius, double startAngle, double endAngle)
        {
            Center = center; Radius = radius; StartAngle = startAngle; EndAngle = endAngle;
        }
        public Point3d Center { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        internal override string DxfName { get { return "ARC"; } }
    }

    public class Circle : Entity
    {
        public Point3d Center { get; set; }
        public double Radius { get; set; }
        internal override string DxfName { get { return "CIRCLE"; } }
    }

    /// <summary>The lightweight (2D) polyline.</summary>
    public class Polyline : Entity
    {
        internal readonly List<Point2d> Vertices = new List<Point2d>();
        /// <summary>
        /// The bulge and the two widths are dropped, so every segment is straight and has no width,
        /// unlike AutoCAD, which stores them with the vertex.
        /// </summary>
        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth)
        {
            Vertices.Insert(index, pt);
        }
        internal override string DxfName { get { return "LWPOLYLINE"; } }
    }

    public class Polyline3d : Entity
    {
        internal readonly List<PolylineVertex3d> Vertices = new List<PolylineVertex3d>();
        public ObjectId AppendVertex(PolylineVertex3d vertex)
        {
            Vertices.Add(vertex);
            return Database.Register(vertex);
        }
        internal override string DxfName { get { return "POLYLINE"; } }
    }

    public class PolylineVertex3d : DBObject
    {
        public PolylineVertex3d(Point3d position) { Position = position; }
        public Point3d Position { get; set; }
    }

    public class BlockReference : Entity
    {
        internal BlockReference(string name, Point3d position, double scale, double rotation)
        {
            Name = name; Position = position; ScaleFactor = scale; Rotation = rotation;
        }
        public string Name { get; }
        public Point3d Position { get; set; }
        internal double ScaleFactor;
        public double Rotation { get; set; }
        public Matrix3d BlockTransform { get { return Matrix3d.ScaleRotateMove(ScaleFactor, Rotation, Position); } }
        internal override string DxfName { get { return "INSERT"; } }
    }

    public class BlockTable : DBObject
    {
        internal ObjectId ModelSpaceId;
        public ObjectId this[string name]
        {
            get
            {
                // Only model space resolves here, and any other block name throws, even when an
                // INSERT refers to that block.
                if (string.Equals(name, BlockTableRecord.ModelSpace, StringComparison.OrdinalIgnoreCase)) return ModelSpaceId;
                throw new ArgumentException("Block not found: " + name);
            }
        }
    }

    public class BlockTableRecord : DBObject
    {
        public const string ModelSpace = "*Model_Space";
        public ObjectId AppendEntity(Entity entity) { return Database.Add(entity); }
    }

    public class DBDictionary : DBObject
    {
        private readonly Dictionary<string, ObjectId> entries = new Dictionary<string, ObjectId>(StringComparer.OrdinalIgnoreCase);
        public bool Contains(string key) { return entries.ContainsKey(key); }
        public ObjectId GetAt(string key) { return entries[key]; }
        public ObjectId SetAt(string key, DBObject value)
        {
            entries[key] = value.Database == null ? Database.Register(value) : value.ObjectId;
            return entries[key];
        }
        public ObjectId Remove(string key)
        {
            ObjectId id = entries[key];
            entries.Remove(key);
            return id;
        }
    }

    public class Database
    {
        /// <summary>The drawing's objects, one a line of the drawing file, in file order.</summary>
        internal readonly List<DBObject> Objects = new List<DBObject>();
        private long nextHandle = 1;

        public Database()
        {
            // The block table and model space are no lines of the drawing file and take no handle.
            BlockTable table = new BlockTable { Database = this };
            table.ModelSpaceId = new BlockTableRecord { Database = this }.ObjectId;
            BlockTableId = table.ObjectId;
        }

        public ObjectId BlockTableId { get; }
        public TransactionManager TransactionManager { get { return new TransactionManager(); } }
        internal IEnumerable<Entity> Entities { get { return Objects.OfType<Entity>(); } }

        /// <summary>Gives an object that is not a line of its own (a dictionary, a vertex) its id.</summary>
        internal ObjectId Register(DBObject obj)
        {
            obj.Database = this;
            obj.Handle = nextHandle++;
            return obj.ObjectId;
        }

        /// <summary>Adds an object that the drawing file holds as a line of its own.</summary>
        internal ObjectId Add(DBObject obj)
        {
            Objects.Add(obj);
            return Register(obj);
        }

        internal DBObject FromHandle(long handle)
        {
            return Objects.FirstOrDefault(o => o.Handle == handle);
        }
    }

    public class TransactionManager
    {
        public Transaction StartTransaction() { return new Transaction(); }
    }

    /// <summary>
    /// Commit does nothing, and disposing without Commit keeps every change, whereas AutoCAD aborts
    /// an uncommitted transaction and undoes its changes.
    /// </summary>
    public class Transaction : IDisposable
    {
        public DBObject GetObject(ObjectId id, OpenMode mode) { return id.GetObject(mode); }
        /// <summary>
        /// The object is not added to any transaction here, because the stub's transactions track
        /// nothing.
        /// </summary>
        public void AddNewlyCreatedDBObject(DBObject obj, bool add) { }
        public void Commit() { }
        public void Dispose() { }
    }
}

namespace Autodesk.AutoCAD.DatabaseServices.Filters
{
    public class SpatialFilterDefinition
    {
        /// <summary>
        /// The normal, elevation and front and back clip distances are ignored; only the boundary
        /// points and the enabled flag are kept.
        /// </summary>
        public SpatialFilterDefinition(Point2dCollection points, Vector3d normal, double elevation,
                                       double frontClip, double backClip, bool enabled)
        {
            Points = new List<Point2d>(points);
            Enabled = enabled;
        }
        internal List<Point2d> Points;
        internal bool Enabled;
    }

    public class SpatialFilter : DBObject
    {
        public SpatialFilterDefinition Definition { get; set; }
    }
}
