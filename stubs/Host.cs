/*
 * Stand-in for the host program (acad.exe of AutoCAD Civil 3D). It opens a drawing file, reads the
 * command line from standard input and writes it to standard output. NETLOAD registers the
 * [CommandMethod] and [LispFunction] methods of an assembly's exported types; a line that starts
 * with ( is a LISP expression, else its first word is a command. Text queued by
 * SendStringToExecute runs as an input line once the running command or handler has returned.
 * Tests run the same host in-process: Type feeds input lines, Out collects the command line.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace AcadStandIn
{
    public class Host
    {
        public static Host Current { get; private set; }

        private readonly Dictionary<string, MethodInfo> commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, MethodInfo> lispFunctions = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();
        private readonly Queue<string> queued = new Queue<string>();
        private readonly Queue<string> typed = new Queue<string>();
        private readonly Queue<string> answers = new Queue<string>();
        private bool quit;

        /// <summary>Reads the next input line; true when the command line waits for a command. Null ends the input.</summary>
        internal Func<bool, string> ReadLine;
        internal static readonly string QueuedText = new string('\0', 1);

        public Host(string drawingPath, TextWriter output)
        {
            Current = this;
            Out = output;
            ReadLine = commandLevel => typed.Count > 0 ? typed.Dequeue() : null;
            DrawingPath = Path.GetFullPath(drawingPath ?? "Drawing1.txt");
            Database = File.Exists(DrawingPath) ? DrawingFile.Load(DrawingPath) : new Database();
            Document = new Document(this, Database);
            MainForm = new Form { Text = "AutoCAD Civil 3D (stand-in) - " + Path.GetFileName(DrawingPath), Size = new System.Drawing.Size(800, 600) };
            MainForm.Show();
        }

        public TextWriter Out { get; }
        public string DrawingPath { get; }
        public Database Database { get; }
        public Document Document { get; }
        public Form MainForm { get; }

        /// <summary>Types the lines at the command line and runs until they and the queued text are used up.</summary>
        public void Type(params string[] lines)
        {
            Feed(lines);
            Run();
        }

        /// <summary>Queues lines of input for the prompts of a call that is not typed.</summary>
        public void Feed(params string[] lines)
        {
            foreach (string line in lines) typed.Enqueue(line);
        }

        public void Run()
        {
            while (!quit)
            {
                string line = NextCommandLine();
                if (line == null) break;
                Execute(line);
                answers.Clear();
            }
        }

        internal void Queue(string text) { queued.Enqueue(text); }

        internal string Prompt(string message)
        {
            Out.Write(message);
            string line = answers.Count > 0 ? answers.Dequeue() : ReadLine(false);
            if (line != null) Out.WriteLine(line);
            return line;
        }

        private string NextCommandLine()
        {
            Out.Write("\nCommand: ");
            while (true)
            {
                if (queued.Count > 0)
                {
                    string text = queued.Dequeue();
                    Out.WriteLine(text);
                    return text;
                }
                string line = ReadLine(true);
                if (line == QueuedText) continue;
                if (line != null) Out.WriteLine(line);
                return line;
            }
        }

        public void Execute(string line)
        {
            string text = line.Trim();
            if (text.Length == 0) return;
            try
            {
                if (text.StartsWith("("))
                {
                    foreach (object expression in Lisp.Read(text))
                        Out.WriteLine(Lisp.Print(Lisp.Eval(expression, this)));
                    return;
                }
                string[] words = text.Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length > 1) answers.Enqueue(words[1].Trim());
                MethodInfo method;
                if (commands.TryGetValue(words[0], out method))
                    Invoke(method, new object[0]);
                else if (lispFunctions.TryGetValue("c:" + words[0], out method))
                    Invoke(method, new object[] { null });
                else
                    switch (words[0].ToUpperInvariant())
                    {
                        case "NETLOAD": Netload(Prompt("Assembly file name: ")); break;
                        case "QSAVE": DrawingFile.Save(Database, DrawingPath); break;
                        case "QUIT": quit = true; break;
                        default: Out.WriteLine("Unknown command \"" + words[0].ToUpperInvariant() + "\"."); break;
                    }
            }
            catch (LispException e)
            {
                Out.WriteLine("; error: " + e.Message);
            }
        }

        private void Netload(string path)
        {
            if (string.IsNullOrWhiteSpace(path)) return;
            Assembly assembly;
            try
            {
                assembly = Assembly.LoadFrom(Path.GetFullPath(path.Trim().Trim('"')));
            }
            catch (System.Exception e)
            {
                Out.WriteLine("Cannot load assembly. Error details: " + e.Message);
                return;
            }
            foreach (Type type in assembly.GetExportedTypes())
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    foreach (CommandMethodAttribute attribute in method.GetCustomAttributes(typeof(CommandMethodAttribute), false))
                        Register(commands, attribute.GlobalName, method);
                    foreach (LispFunctionAttribute attribute in method.GetCustomAttributes(typeof(LispFunctionAttribute), false))
                        Register(lispFunctions, attribute.GlobalName, method);
                }
        }

        private void Register(Dictionary<string, MethodInfo> names, string name, MethodInfo method)
        {
            if (names.ContainsKey(name))
                Out.WriteLine(name.ToUpperInvariant() + " is already defined; its first definition is kept.");
            else
                names[name] = method;
        }

        internal MethodInfo LispFunction(string name)
        {
            MethodInfo method;
            return lispFunctions.TryGetValue(name, out method) ? method : null;
        }

        /// <summary>Runs a part's method; instance methods run on one instance of their class, made on first use.</summary>
        internal object Invoke(MethodInfo method, object[] arguments)
        {
            try
            {
                object target = null;
                if (!method.IsStatic && !instances.TryGetValue(method.DeclaringType, out target))
                    instances[method.DeclaringType] = target = Activator.CreateInstance(method.DeclaringType);
                return method.Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                throw new LispException(e.InnerException.Message);
            }
        }

        [STAThread]
        public static void Main(string[] args)
        {
            Host host = new Host(args.Length > 0 ? args[0] : null, Console.Out);
            BlockingCollection<string> lines = new BlockingCollection<string>();
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null) lines.Add(line);
                lines.CompleteAdding();
            }) { IsBackground = true };
            reader.Start();
            // Windows Forms messages keep flowing while the command line waits, so modeless forms answer clicks.
            host.ReadLine = commandLevel =>
            {
                while (true)
                {
                    string line;
                    if (lines.TryTake(out line, 20)) return line;
                    if (lines.IsCompleted) return null;
                    System.Windows.Forms.Application.DoEvents();
                    if (commandLevel && host.queued.Count > 0) return QueuedText;
                }
            };
            host.Run();
        }
    }

    public class LispException : System.Exception
    {
        public LispException(string message) : base(message) { }
    }
}
