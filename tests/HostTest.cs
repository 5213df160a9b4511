/*
 * Runs the stand-in host in-process as a user runs it: open a drawing, NETLOAD the parts, type
 * command lines and LISP calls, act on the dialogs that open, read the command line, the saved
 * drawing and the registry.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AcadStandIn;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public abstract class HostTest : IDisposable
    {
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "acad-test-" + Guid.NewGuid().ToString("N"));
        protected readonly StringWriter Output = new StringWriter();
        protected Host Host;
        protected string DrawingPath;

        protected HostTest()
        {
            Directory.CreateDirectory(Folder);
            foreach (string key in new[] { @"Software\PrideRa", @"Software\MellaRix" })
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
        }

        /// <summary>Opens the drawing text in the host and NETLOADs the named parts.</summary>
        protected void Open(string drawing, params string[] parts)
        {
            DrawingPath = Path.Combine(Folder, "drawing.txt");
            File.WriteAllText(DrawingPath, drawing);
            Host = new Host(DrawingPath, Output);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string part in parts) Host.Type("NETLOAD " + Path.Combine(bin, part + ".dll"));
        }

        /// <summary>Types the lines and returns what the command line shows meanwhile.</summary>
        protected string Type(params string[] lines)
        {
            int start = Output.ToString().Length;
            Host.Type(lines);
            string shown = Output.ToString().Substring(start);
            return shown.EndsWith("\nCommand: ") ? shown.Substring(0, shown.Length - "\nCommand: ".Length) : shown;
        }

        protected string[] Saved()
        {
            Type("QSAVE");
            return File.ReadAllLines(DrawingPath);
        }

        /// <summary>Once a form of the type (by name) is shown, even in a modal loop, acts on it.</summary>
        protected void WhenShown(string typeName, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>Notes the text of the next message box and closes it.</summary>
        protected void WhenMessage(Action<string> act)
        {
            WhenShown("MessageBoxForm", box =>
            {
                act((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            });
        }

        protected static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
            Directory.Delete(Folder, true);
        }
    }
}
