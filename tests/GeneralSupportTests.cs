/*
 * 002 GeneralSupport: 2DXCLIP, the main window's layout commands, its LISP echo, its message and
 * the paving reference dialog, run from their starts in the host.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the GeneralSupport commands in a host opened on a two-object drawing and checks their
    /// effects. Each test types command lines and their answers, then checks the saved drawing
    /// lines, the printed command line, registry values or the controls of a shown form.
    /// </summary>
    public class GeneralSupportTests : HostTest
    {
        private const string WindowKey = @"HKEY_CURRENT_USER\Software\MellaRix\AutoCAD\Window";
        private const string Variables = @"HKEY_CURRENT_USER\Software\PrideRa\ApplicationVariables";
        /// <summary>
        /// Handle 1 is the TITLE block reference at 10,10,0 with scale 2 on layer 0, and handle 2
        /// is a line; the reference saves back with rotation 0 appended, as the expected lines
        /// show.
        /// </summary>
        private const string Drawing = "INSERT 0 TITLE 10,10,0 2\nLINE 0 0,0,0 1,1,0\n";

        public GeneralSupportTests() { Open(Drawing, "GeneralSupport"); }

        [Fact]
        public void TwoDXclipClipsInBlockCoordinatesAndReplacesTheOldClip()
        {
            // Picking world corners 12,12 and 20,16 on handle 1 gives block coordinates by taking
            // off the insertion point and dividing by scale 2: (12-10)/2 = 1 and (12-10)/2 = 1,
            // then (20-10)/2 = 5 and (16-10)/2 = 3.
            Type("2DXCLIP", "1", "12,12", "20,16");
            Assert.Equal(new[] { "INSERT 0 TITLE 10,10,0 2 0", "  CLIP 1,1 5,3", "LINE 0 0,0,0 1,1,0" }, Saved());
            // A second clip on the same reference still leaves a single CLIP line, with 10,10
            // mapped to 0,0 and 14,18 to 2,4.
            Type("2DXCLIP", "1", "10,10", "14,18");
            Assert.Equal(new[] { "INSERT 0 TITLE 10,10,0 2 0", "  CLIP 0,0 2,4", "LINE 0 0,0,0 1,1,0" }, Saved());
        }

        [Fact]
        public void TwoDXclipRefusesALineAndAnEmptyAnswerChangesNothing()
        {
            // Three runs: handle 2 names the line and is refused, then the repeated prompt gets an
            // empty answer; the second run stops at an empty first corner, the third at an empty
            // second corner, so the drawing saves unchanged.
            string shown = Type("2DXCLIP", "2", "", "2DXCLIP", "1", "", "2DXCLIP", "1", "12,12", "");
            Assert.Contains("2\n\nNot a block reference.\nSelect a block reference to clip:", shown);
            Assert.Equal(new[] { "INSERT 0 TITLE 10,10,0 2 0", "LINE 0 0,0,0 1,1,0" }, Saved());
        }

        [Fact]
        public void WindowLayoutIsStoredAndTheStoredOneTaken()
        {
            Point location = Host.MainForm.Location;
            Size size = Host.MainForm.Size;
            Type("WindowPositionStore", "WindowSizeStore");
            Assert.Equal(new object[] { location.X, location.Y, size.Width, size.Height, "Maximized" },
                         new[] { "PositionX", "PositionY", "Width", "Height", "State" }.Select(v => Registry.GetValue(WindowKey, v, null)));
            // The full key path must be used as a path, not created as a subkey literally named
            // HKEY_CURRENT_USER, and the values must sit on the Window key itself rather than in
            // subkeys below it.
            Assert.Null(Registry.CurrentUser.OpenSubKey("HKEY_CURRENT_USER"));
            Assert.Empty(Registry.CurrentUser.OpenSubKey(@"Software\MellaRix\AutoCAD\Window").GetSubKeyNames());

            Registry.SetValue(WindowKey, "PositionX", 30);
            Registry.SetValue(WindowKey, "PositionY", 40);
            Registry.SetValue(WindowKey, "Width", 640);
            Registry.SetValue(WindowKey, "Height", 480);
            // With all four values stored, WindowResizeForTep sets exactly those bounds and
            // records the state as Normal.
            Type("WindowResizeForTep");
            Assert.Equal(new Rectangle(30, 40, 640, 480), Host.MainForm.Bounds);
            Assert.Equal("Normal", Registry.GetValue(WindowKey, "State", null));
        }

        [Fact]
        public void WindowResizeForTepWithNothingStoredSaysSo()
        {
            string message = null;
            // The callback keeps the text of the message box, which here must say that no layout
            // has been stored.
            WhenMessage(text => message = text);
            Type("WindowResizeForTep");
            Assert.Contains("have not been stored", message);
        }

        [Fact]
        public void WindowStateRestoreMaximisesOnlyForAStoredMaximized()
        {
            Rectangle bounds = Host.MainForm.Bounds;
            Registry.SetValue(WindowKey, "State", "Normal");
            // A stored Normal leaves the bounds as they were, while a stored Maximized makes them
            // the screen's working area.
            Type("WindowStateRestore");
            Assert.Equal(bounds, Host.MainForm.Bounds);
            Registry.SetValue(WindowKey, "State", "Maximized");
            Type("WindowStateRestore");
            Assert.Equal(Screen.FromControl(Host.MainForm).WorkingArea, Host.MainForm.Bounds);
        }

        [Fact]
        public void NetProjectSplashWindowReturnsItsArguments()
        {
            // The printed result, a list of the two arguments, ends the output of the call.
            Assert.EndsWith("(1 \"a\")", Type("(NetProjectSplashWindow 1 \"a\")").Trim());
        }

        [Fact]
        public void AcHelloWorldShowsItsMessage()
        {
            string message = null;
            WhenMessage(text => message = text);
            Type("acHelloWorld");
            Assert.Contains("Sam added a new public method", message);
        }

        [Fact]
        public void PavingReferenceListsTheDataFilesAndAppliesBothChoices()
        {
            File.WriteAllLines(Path.Combine(Folder, "AlignmentNamesInMarkers.txt"), new[] { "Main St", "Oak Ave" });
            File.WriteAllLines(Path.Combine(Folder, "AlignmentNamesInCivil3D.txt"), new[] { "CL-1", "CL-2" });
            // ActiveDataPath points the dialog at the folder holding the two name files, whose
            // lines become the items of the two lists.
            Registry.SetValue(Variables, "ActiveDataPath", Folder);
            string[][] lists = null;
            bool[] enabled = new bool[2];
            WhenShown("PavingReference", form =>
            {
                ComboBox current = Find<ComboBox>(form, "cboCurrentReference"), next = Find<ComboBox>(form, "cboNewReference");
                Button apply = Find<Button>(form, "btnApply");
                lists = new[] { current, next }.Select(c => c.Items.Cast<string>().ToArray()).ToArray();
                current.SelectedIndex = 1;
                // Apply stays disabled while only the current reference is chosen and enables once
                // the new one is chosen too; clicking it stores item 1 of the first list and item
                // 0 of the second.
                enabled[0] = apply.Enabled;
                next.SelectedIndex = 0;
                enabled[1] = apply.Enabled;
                apply.PerformClick();
            });
            Type("PavingReferenceSelectNet");
            Assert.Equal(new[] { new[] { "Main St", "Oak Ave" }, new[] { "CL-1", "CL-2" } }, lists);
            Assert.Equal(new[] { false, true }, enabled);
            Assert.Equal("Oak Ave", Registry.GetValue(Variables, "AlignmentNameInMarkers", null));
            Assert.Equal("CL-1", Registry.GetValue(Variables, "AlignmentNameInCivil3D", null));
        }

        [Fact]
        public void PavingReferenceListsAMissingFileAsNotFound()
        {
            Registry.SetValue(Variables, "ActiveDataPath", Folder);
            string[] listed = null;
            WhenShown("PavingReference", form =>
            {
                listed = Find<ComboBox>(form, "cboCurrentReference").Items.Cast<string>().ToArray();
                form.Close();
            });
            Type("PavingReferenceSelectNet");
            // With AlignmentNamesInMarkers.txt missing from the folder, the first list holds a
            // single placeholder entry; closing the form leaves it without applying anything.
            Assert.Equal(new[] { "<File not found>" }, listed);
        }
    }
}
