/*
 * Stand-in for the host (AutoCAD): the LISP of its command line, as far as the parts' functions
 * are called from it: calls of registered functions, nested; (list ...), quote, strings, integers,
 * reals, T, nil; an unbound symbol is nil. Arguments reach a function as AutoCAD passes them: none
 * gives a null ResultBuffer, an integer is Int16 (Int32 when large), a list of two or three numbers
 * is one point, any other list is ListBegin, its items, ListEnd.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace AcadStandIn
{
    internal static class Lisp
    {
        internal sealed class Symbol
        {
            internal readonly string Name;
            internal Symbol(string name) { Name = name; }
        }

        internal static readonly object T = new Symbol("T");

        internal static List<object> Read(string text)
        {
            int i = 0;
            List<object> expressions = new List<object>();
            while (true)
            {
                SkipSpace(text, ref i);
                if (i >= text.Length) return expressions;
                expressions.Add(ReadOne(text, ref i));
            }
        }

        private static void SkipSpace(string text, ref int i)
        {
            while (i < text.Length && char.IsWhiteSpace(text[i])) i++;
        }

        private static object ReadOne(string text, ref int i)
        {
            SkipSpace(text, ref i);
            if (i >= text.Length) throw new LispException("malformed list on input");
            char c = text[i];
            if (c == '(')
            {
                i++;
                List<object> list = new List<object>();
                while (true)
                {
                    SkipSpace(text, ref i);
                    if (i >= text.Length) throw new LispException("malformed list on input");
                    if (text[i] == ')') { i++; return list; }
                    list.Add(ReadOne(text, ref i));
                }
            }
            if (c == ')') throw new LispException("extra right paren on input");
            if (c == '\'')
            {
                i++;
                return new List<object> { new Symbol("quote"), ReadOne(text, ref i) };
            }
            if (c == '"')
            {
                StringBuilder s = new StringBuilder();
                for (i++; i < text.Length && text[i] != '"'; i++)
                {
                    // Only \n and \t are translated, and any other escaped character stands for
                    // itself, while AutoLISP also reads escapes such as \r, \e and octal codes.
                    if (text[i] == '\\' && i + 1 < text.Length)
                    {
                        i++;
                        s.Append(text[i] == 'n' ? '\n' : text[i] == 't' ? '\t' : text[i]);
                    }
                    else s.Append(text[i]);
                }
                i++;
                return s.ToString();
            }
            int start = i;
            while (i < text.Length && !char.IsWhiteSpace(text[i]) && text[i] != '(' && text[i] != ')') i++;
            string atom = text.Substring(start, i - start);
            long integer;
            double real;
            if (long.TryParse(atom, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out integer))
                return integer >= short.MinValue && integer <= short.MaxValue ? (object)(short)integer : (int)integer;
            if (double.TryParse(atom, NumberStyles.Float, CultureInfo.InvariantCulture, out real))
                return real;
            return new Symbol(atom);
        }

        internal static object Eval(object expression, Host host)
        {
            Symbol symbol = expression as Symbol;
            if (symbol != null) return symbol.Name.Equals("T", StringComparison.OrdinalIgnoreCase) ? T : null;
            List<object> form = expression as List<object>;
            if (form == null) return expression;
            if (form.Count == 0) return null;
            Symbol head = form[0] as Symbol;
            if (head == null) throw new LispException("bad function: " + Print(Eval(form[0], host)));
            List<object> arguments = form.Skip(1).ToList();
            switch (head.Name.ToLowerInvariant())
            {
                case "quote": return arguments.Count == 0 ? null : Datum(arguments[0]);
                case "list": return Nil(arguments.Select(a => Eval(a, host)).ToList());
            }
            // Apart from quote and list, the only functions known here are those the parts
            // register, so AutoLISP's own functions, such as car or +, fail with no function
            // definition.
            MethodInfo function = host.LispFunction(head.Name);
            if (function == null) throw new LispException("no function definition: " + head.Name.ToUpperInvariant());
            List<object> values = arguments.Select(a => Eval(a, host)).ToList();
            object result = host.Invoke(function, new object[] { values.Count == 0 ? null : ToBuffer(values) });
            return function.ReturnType == typeof(void) ? null : FromBuffer(result as ResultBuffer);
        }

        /// <summary>A quoted value: T, nil and lists as themselves, an empty list as nil.</summary>
        private static object Datum(object value)
        {
            Symbol symbol = value as Symbol;
            if (symbol != null)
            {
                if (symbol.Name.Equals("T", StringComparison.OrdinalIgnoreCase)) return T;
                if (symbol.Name.Equals("nil", StringComparison.OrdinalIgnoreCase)) return null;
                return symbol;
            }
            List<object> list = value as List<object>;
            return list == null ? value : Nil(list.Select(Datum).ToList());
        }

        private static object Nil(List<object> list) { return list.Count == 0 ? null : list; }

        private static bool IsNumber(object value) { return value is short || value is int || value is double; }

        private static ResultBuffer ToBuffer(List<object> values)
        {
            ResultBuffer buffer = new ResultBuffer();
            foreach (object value in values) Add(buffer, value);
            return buffer;
        }

        private static void Add(ResultBuffer buffer, object value)
        {
            List<object> list = value as List<object>;
            if (value == null) buffer.Add(new TypedValue((int)LispDataType.Nil));
            else if (value == T) buffer.Add(new TypedValue((int)LispDataType.T_atom));
            else if (value is string) buffer.Add(new TypedValue((int)LispDataType.Text, value));
            else if (value is short) buffer.Add(new TypedValue((int)LispDataType.Int16, value));
            else if (value is int) buffer.Add(new TypedValue((int)LispDataType.Int32, value));
            else if (value is double) buffer.Add(new TypedValue((int)LispDataType.Double, value));
            else if (value is ObjectId) buffer.Add(new TypedValue((int)LispDataType.ObjectId, value));
            else if (value is Symbol) buffer.Add(new TypedValue((int)LispDataType.Text, ((Symbol)value).Name));
            else if ((list.Count == 2 || list.Count == 3) && list.All(IsNumber))
            {
                double[] c = list.Select(v => Convert.ToDouble(v, CultureInfo.InvariantCulture)).ToArray();
                buffer.Add(c.Length == 2
                    ? new TypedValue((int)LispDataType.Point2d, new Point2d(c[0], c[1]))
                    : new TypedValue((int)LispDataType.Point3d, new Point3d(c[0], c[1], c[2])));
            }
            else
            {
                buffer.Add(new TypedValue((int)LispDataType.ListBegin));
                foreach (object item in list) Add(buffer, item);
                buffer.Add(new TypedValue((int)LispDataType.ListEnd));
            }
        }

        /// <summary>One value as itself, several as a list, none as nil.</summary>
        private static object FromBuffer(ResultBuffer buffer)
        {
            if (buffer == null) return null;
            TypedValue[] values = buffer.AsArray();
            List<object> items = new List<object>();
            int i = 0;
            while (i < values.Length) items.Add(FromValue(values, ref i));
            return items.Count == 0 ? null : items.Count == 1 ? items[0] : items;
        }

        private static object FromValue(TypedValue[] values, ref int i)
        {
            TypedValue tv = values[i++];
            switch ((LispDataType)tv.TypeCode)
            {
                case LispDataType.ListBegin:
                    List<object> list = new List<object>();
                    while (i < values.Length && values[i].TypeCode != (int)LispDataType.ListEnd) list.Add(FromValue(values, ref i));
                    i++;
                    return Nil(list);
                case LispDataType.Point3d:
                    Point3d p = (Point3d)tv.Value;
                    return new List<object> { p.X, p.Y, p.Z };
                case LispDataType.Point2d:
                    Point2d q = (Point2d)tv.Value;
                    return new List<object> { q.X, q.Y };
                case LispDataType.T_atom: return T;
                case LispDataType.Nil: return null;
                default: return tv.Value;
            }
        }

        internal static string Print(object value)
        {
            if (value == null) return "nil";
            Symbol symbol = value as Symbol;
            if (symbol != null) return symbol.Name.ToUpperInvariant();
            string text = value as string;
            if (text != null) return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n") + "\"";
            if (value is double)
            {
                string real = ((double)value).ToString("G6", CultureInfo.InvariantCulture);
                return real.Contains(".") || real.Contains("E") || real.Contains("N") || real.Contains("I") ? real : real + ".0";
            }
            // This stub shows the entity's handle, whereas AutoCAD shows the entity name, which is
            // not the handle.
            if (value is ObjectId) return "<Entity name: " + ((ObjectId)value).Object.Handle + ">";
            List<object> list = value as List<object>;
            if (list != null) return "(" + string.Join(" ", list.Select(Print)) + ")";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
