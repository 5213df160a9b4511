/*
 * Stand-in for the host (AutoCAD): the editor's prompts and selections. Each prompt prints its
 * message and reads the next input line of the host's command line: a point is x,y or x,y,z, an
 * entity its handle, a selection handles separated by spaces or ALL; an empty line or *Cancel*
 * cancels. Selection filters are applied for real. Written from the parts' calls, not from the
 * maker's code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using AcadStandIn;

namespace Autodesk.AutoCAD.EditorInput
{
    /// <summary>
    /// Only four statuses are defined here, where the AutoCAD enum has more, such as Keyword.
    /// </summary>
    public enum PromptStatus { None = 5000, OK = 5100, Cancel = -5002, Error = -5001 }

    public class PromptEntityOptions
    {
        internal readonly List<KeyValuePair<Type, bool>> AllowedClasses = new List<KeyValuePair<Type, bool>>();
        internal string RejectMessage = "";
        public PromptEntityOptions(string message) { Message = message; }
        public string Message { get; set; }
        public bool AllowNone { get; set; }
        public void SetRejectMessage(string message) { RejectMessage = message; }
        /// <summary>
        /// This stub adds the class without any check, while AutoCAD throws when SetRejectMessage
        /// has not been called before AddAllowedClass.
        /// </summary>
        public void AddAllowedClass(Type type, bool match) { AllowedClasses.Add(new KeyValuePair<Type, bool>(type, match)); }
    }

    public class PromptPointOptions
    {
        public PromptPointOptions(string message) { Message = message; }
        public string Message { get; set; }
        public bool AllowNone { get; set; }
    }

    public class PromptCornerOptions
    {
        public PromptCornerOptions(string message, Point3d basePoint) { Message = message; BasePoint = basePoint; }
        public string Message { get; set; }
        public Point3d BasePoint { get; set; }
    }

    public class PromptEntityResult
    {
        internal PromptEntityResult(PromptStatus status, ObjectId id) { Status = status; ObjectId = id; }
        public PromptStatus Status { get; }
        public ObjectId ObjectId { get; }
    }

    public class PromptPointResult
    {
        internal PromptPointResult(PromptStatus status, Point3d value) { Status = status; Value = value; }
        public PromptStatus Status { get; }
        public Point3d Value { get; }
    }

    public class PromptSelectionResult
    {
        internal PromptSelectionResult(SelectionSet value)
        {
            Status = value == null ? PromptStatus.Error : PromptStatus.OK;
            Value = value;
        }
        internal PromptSelectionResult(PromptStatus status) { Status = status; }
        public PromptStatus Status { get; }
        public SelectionSet Value { get; }
    }

    public class SelectedObject
    {
        internal SelectedObject(ObjectId id) { ObjectId = id; }
        public ObjectId ObjectId { get; }
    }

    public class SelectionSet : IEnumerable
    {
        private readonly List<ObjectId> ids;
        internal SelectionSet(IEnumerable<ObjectId> ids) { this.ids = ids.ToList(); }
        public int Count { get { return ids.Count; } }
        public ObjectId[] GetObjectIds() { return ids.ToArray(); }
        public IEnumerator GetEnumerator() { return ids.Select(id => new SelectedObject(id)).GetEnumerator(); }
    }

    /// <summary>
    /// A filter of DXF-coded values: an implicit AND at the top level, groups bracketed by the
    /// operators &lt;AND AND&gt;, &lt;OR OR&gt; and &lt;NOT NOT&gt;; entity type, layer (with * and ?
    /// wildcards and comma lists, case-insensitive) and extended data by application name.
    /// </summary>
    public class SelectionFilter
    {
        private readonly TypedValue[] values;
        public SelectionFilter(TypedValue[] value) { values = value; }

        internal bool Matches(Entity entity)
        {
            int index = 0;
            return Group(entity, ref index, "AND", null);
        }

        private bool Group(Entity entity, ref int index, string op, string closing)
        {
            List<bool> results = new List<bool>();
            while (index < values.Length)
            {
                TypedValue tv = values[index++];
                if (tv.TypeCode == (int)DxfCode.Operator)
                {
                    string text = ((string)tv.Value).Trim().ToUpperInvariant();
                    if (text == closing) break;
                    if (!text.StartsWith("<")) throw new ArgumentException("Unexpected operator " + text);
                    string inner = text.Substring(1);
                    results.Add(Group(entity, ref index, inner, inner + ">"));
                }
                else
                {
                    results.Add(Test(entity, tv));
                }
            }
            switch (op)
            {
                case "OR": return results.Any(r => r);
                case "NOT": return !results.All(r => r);
                default: return results.All(r => r);
            }
        }

        private static bool Test(Entity entity, TypedValue tv)
        {
            string pattern = Convert.ToString(tv.Value, CultureInfo.InvariantCulture);
            switch ((DxfCode)tv.TypeCode)
            {
                case DxfCode.Start: return WildcardMatch(entity.DxfName, pattern);
                case DxfCode.LayerName: return WildcardMatch(entity.Layer, pattern);
                case DxfCode.ExtendedDataRegAppName: return entity.XDataApplications.Any(a => WildcardMatch(a, pattern));
                // Any other code throws in this stub, while AutoCAD filters on many more DXF
                // codes, such as colour or text values.
                default: throw new NotSupportedException("Filter code " + tv.TypeCode + " is not supported here.");
            }
        }

        internal static bool WildcardMatch(string text, string pattern)
        {
            return pattern.Split(',').Any(p => Regex.IsMatch(text, "^" + Regex.Escape(p).Replace(@"\*", ".*").Replace(@"\?", ".") + "$",
                                                             RegexOptions.IgnoreCase));
        }
    }

    public class Editor
    {
        private readonly Host host;
        internal Editor(Host host) { this.host = host; }

        public void WriteMessage(string message, params object[] parameter)
        {
            host.Out.Write(parameter.Length == 0 ? message : string.Format(message, parameter));
        }

        public PromptEntityResult GetEntity(PromptEntityOptions options)
        {
            while (true)
            {
                string line = host.Prompt(options.Message);
                // In this stub an empty line gives Cancel even when AllowNone is set, whereas
                // AutoCAD then returns PromptStatus.None.
                if (IsCancel(line)) return new PromptEntityResult(PromptStatus.Cancel, ObjectId.Null);
                Entity entity = Pick(line.Trim());
                if (entity == null)
                {
                    host.Out.Write("\n*Invalid selection*");
                    continue;
                }
                if (options.AllowedClasses.Count > 0 && !options.AllowedClasses.Any(
                        c => c.Value ? entity.GetType() == c.Key : c.Key.IsInstanceOfType(entity)))
                {
                    host.Out.Write(options.RejectMessage);
                    continue;
                }
                return new PromptEntityResult(PromptStatus.OK, entity.ObjectId);
            }
        }

        public PromptPointResult GetPoint(PromptPointOptions options) { return ReadPoint(options.Message); }
        public PromptPointResult GetCorner(PromptCornerOptions options) { return ReadPoint(options.Message); }

        public PromptSelectionResult GetSelection() { return GetSelection(null); }

        public PromptSelectionResult GetSelection(SelectionFilter filter)
        {
            string line = host.Prompt("\nSelect objects: ");
            if (IsCancel(line)) return new PromptSelectionResult(PromptStatus.Cancel);
            IEnumerable<Entity> picked = line.Trim().Equals("ALL", StringComparison.OrdinalIgnoreCase)
                ? host.Database.Entities
                : line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(Pick).Where(e => e != null).Distinct();
            return Result(picked, filter);
        }

        public PromptSelectionResult SelectAll(SelectionFilter filter) { return Result(host.Database.Entities, filter); }

        public void Regen() { host.Out.Write("\nRegenerating model."); }

        private static PromptSelectionResult Result(IEnumerable<Entity> entities, SelectionFilter filter)
        {
            List<ObjectId> ids = entities.Where(e => filter == null || filter.Matches(e)).Select(e => e.ObjectId).ToList();
            return new PromptSelectionResult(ids.Count == 0 ? null : new SelectionSet(ids));
        }

        private Entity Pick(string handle)
        {
            long h;
            return long.TryParse(handle, out h) ? host.Database.FromHandle(h) as Entity : null;
        }

        private PromptPointResult ReadPoint(string message)
        {
            while (true)
            {
                string line = host.Prompt(message);
                // As in GetEntity, AllowNone is ignored here: an empty line cancels, where AutoCAD
                // gives PromptStatus.None to a prompt that allows none.
                if (IsCancel(line)) return new PromptPointResult(PromptStatus.Cancel, new Point3d());
                Point3d point;
                if (DrawingFile.TryParsePoint(line.Trim(), out point)) return new PromptPointResult(PromptStatus.OK, point);
                host.Out.Write("\nInvalid point.");
            }
        }

        private static bool IsCancel(string line)
        {
            return line == null || line.Trim().Length == 0 || line.Trim() == "*Cancel*";
        }
    }
}
