/*
 * Stand-in for the host (AutoCAD): the application, its documents and its main window as the
 * parts use them. The active document is the one the host program has open. Written from the
 * parts' calls, not from the maker's code.
 */
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using AcadStandIn;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get { return new DocumentCollection(); } }
        public static Autodesk.AutoCAD.Windows.Window MainWindow { get { return new Autodesk.AutoCAD.Windows.Window(Host.Current.MainForm); } }

        public static DialogResult ShowModalDialog(Form formToShow) { return formToShow.ShowDialog(Host.Current.MainForm); }
        public static void ShowModelessDialog(Form formToShow) { formToShow.Show(Host.Current.MainForm); }
        public static void ShowAlertDialog(string message) { MessageBox.Show(message, "AutoCAD"); }
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get { return Host.Current.Document; } }
    }

    public class Document
    {
        private readonly Host host;
        internal Document(Host host, Database database)
        {
            this.host = host;
            Database = database;
            Editor = new Editor(host);
        }
        public Database Database { get; }
        public Editor Editor { get; }
        public DocumentLock LockDocument() { return new DocumentLock(); }

        /// <summary>Queues the text; it runs as an input line once the running command or handler has returned.</summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            host.Queue(command);
        }
    }

    public class DocumentLock : IDisposable
    {
        public void Dispose() { }
    }
}

namespace Autodesk.AutoCAD.Windows
{
    /// <summary>
    /// The host's main window, over the host program's real main form. Under X without a window
    /// manager (Xvfb) nothing maximises the form and Mono keeps reporting Normal: the window then
    /// fills the screen's working area itself, and a Normal form that fills it reads as Maximized.
    /// </summary>
    public class Window
    {
        public enum State { Normal = 0, Minimized = 1, Maximized = 2 }

        private readonly System.Windows.Forms.Form form;
        internal Window(System.Windows.Forms.Form form) { this.form = form; }

        public System.Drawing.Point Location { get { return form.Location; } set { form.Location = value; } }
        public System.Drawing.Size Size { get { return form.Size; } set { form.Size = value; } }
        public State WindowState
        {
            get
            {
                if (form.WindowState == FormWindowState.Normal && form.Bounds == Screen.FromControl(form).WorkingArea) return State.Maximized;
                return (State)Enum.Parse(typeof(State), form.WindowState.ToString());
            }
            set
            {
                form.WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), value.ToString());
                if (value == State.Maximized && form.WindowState != FormWindowState.Maximized) form.Bounds = Screen.FromControl(form).WorkingArea;
            }
        }
    }
}
