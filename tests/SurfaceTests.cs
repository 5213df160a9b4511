/*
 * 003 ValleZo and 001 AseSurfaceManager: surfaces, volumes and selection, run from their starts in
 * the host, and ValleZo's public calls for .NET callers.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.Land.DatabaseServices;
using Microsoft.Win32;
using ValleZo;
using Xunit;

namespace Tests
{
    public class SurfaceTests : HostTest
    {
        private const string Surfaces = "TINSURFACE Zeta 0,0,1 1,0,1 0,1,1\nTINSURFACE EG 0,0,100 100,0,100 100,100,100 0,100,100\n";
        private const string Pad = "POLYLINE _ASE-Design-Pads-Polylines 0,0,101 100,0,101 100,100,101 0,100,101 0,0,101\n";
        private string BaseSurfaceFile { get { return Path.Combine(Folder, "AseVolumesBaseSurface.txt"); } }

        /// <summary>Picks the name in the open surface list and presses its button; notes what it listed.</summary>
        private void WhenSurfaceListShown(string pick, List<string> listed = null)
        {
            WhenShown("AseSurfacesLibrary", form =>
            {
                ListBox names = Find<ListBox>(form, "lbxSurfaceNames");
                if (listed != null) listed.AddRange(names.Items.Cast<string>());
                names.SelectedItem = pick;
                Find<Button>(form, "btnSurfaceListOK").PerformClick();
            });
        }

        private TinSurface Surface(string name)
        {
            return CivilApplication.ActiveDocument.GetSurfaceIds().Cast<ObjectId>()
                .Select(id => id.GetObject(OpenMode.ForRead)).OfType<TinSurface>().SingleOrDefault(s => s.Name == name);
        }

        [Fact]
        public void AseSurfaceManagerListsTheSurfacesSorted()
        {
            Open(Surfaces, "AseSurfaceManager");
            string[] listed = null;
            WhenShown("AseSurfacesLibrary", form =>
            {
                listed = Find<ListBox>(form, "lbxSurfaceNames").Items.Cast<string>().ToArray();
                form.Close();
            });
            Type("aseSelectSurfaceEG");
            Assert.Equal(new[] { "EG", "Zeta" }, listed);
        }

        [Fact]
        public void ValleZoSurfaceListPickBecomesTheBaseSurface()
        {
            Open(Surfaces, "ValleZo");
            AseSurfaces.aSurfacesCollection[2] = "Left by an earlier drawing";
            List<string> listed = new List<string>();
            WhenSurfaceListShown("Zeta", listed);
            Type("aseSelectSurfaceEG");
            Assert.Equal(new[] { "EG", "Zeta" }, listed);
            Assert.Equal("Zeta", AseSurfaces.sSurfaceEG);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Name == "AseSurfacesLibrary");
        }

        [Fact]
        public void SurfaceLispFunctionsCheckAndCreate()
        {
            Open(Surfaces, "ValleZo");
            Assert.Contains("\"Surface is Defined!\"", Type("(CheckForSurfaceDefinition \"EG\")"));
            Assert.Contains("\"Could not find surface.\"", Type("(CheckForSurfaceDefinition \"eg\")"));
            Assert.Contains("New TIN surface defined", Type("(CreateEmptySurface \"S1\")"));
            Assert.Contains("\n\"\"", Type("(CreateEmptySurface \"S1\")"));
            Assert.Contains("\"ASE FG TIN surface created.\"", Type("(CreateAseTinSurface)"));
            Assert.Contains("ASE Finished surface already exists!", Type("(CreateAseTinSurface)"));
            Assert.Equal(new[] { "TINSURFACE S1", "TINSURFACE AseFG.TIN" }, Saved().Skip(2));
        }

        [Fact]
        public void EgSurfaceSet2ReadsTheStoredBaseSurface()
        {
            Open(Surfaces, "ValleZo");
            File.WriteAllText(BaseSurfaceFile, "EG\n");
            Assert.Contains("\n\"EG\"", Type("(EgSurfaceSet2 0 \"" + Folder + "\")"));
            Assert.Equal("EG", AseSurfaces.sSurfaceEG);
        }

        [Fact]
        public void EgSurfaceSet2AsksAgainForAStaleOrMissingName()
        {
            Open(Surfaces, "ValleZo");
            File.WriteAllText(BaseSurfaceFile, "Zeta\n");
            Assert.Contains("\n\"Zeta\"", Type("(EgSurfaceSet2 0 \"" + Folder + "\")"));
            Surface("Zeta").Name = "Gone";
            string message = null;
            WhenMessage(text => { message = text; WhenSurfaceListShown("Gone"); });
            Type("(EgSurfaceSet2 0 \"" + Folder + "\")");
            Assert.Contains("INVALID", message);
            Assert.Equal("Gone", File.ReadAllLines(BaseSurfaceFile)[0]);

            File.Delete(BaseSurfaceFile);
            WhenSurfaceListShown("EG");
            Assert.Contains("File not found", Type("(EgSurfaceSet2 0 \"" + Folder + "\")"));
            Assert.Equal("EG", File.ReadAllLines(BaseSurfaceFile)[0]);

            Assert.Contains("The specified data path is INVALID!", Type("(EgSurfaceSet2 0 \"" + Folder + "/none\")"));
        }

        [Fact]
        public void EgSurfaceModifyAsksSavesAndReturnsThePick()
        {
            Open(Surfaces, "ValleZo");
            WhenSurfaceListShown("Zeta");
            Assert.Contains("\n\"Zeta\"", Type("(EgSurfaceModify20121102 0 \"" + Folder + "\")"));
            Assert.Equal("Zeta", File.ReadAllLines(BaseSurfaceFile)[0]);
        }

        [Fact]
        public void AseSurfaceBuildMakesTheFinishedGradeFromTheDesignLayers()
        {
            Open("POLYLINE _ASE-Design-Pads-Ties 0,0,100 200,0,100 200,200,100 0,200,100 0,0,100\n" +
                 "POLYLINE MyLayer 50,100,103 150,100,103\nTINSURFACE EG 0,0,100 200,0,100 200,200,100 0,200,100\n", "ValleZo");
            AseSurfaces.sSurfaceEG = "EG";
            try
            {
                Assert.DoesNotContain("Adding user's gradings", Type("AseSurfaceBuild"));
                AseSurfaces.aseSurfaceVolumeUpdate();
                Assert.Equal("0", AseSurfaces.sVolumeResultsUnadjustedFill);
                Assert.Contains("\nnil", Type("(SelectUserLayerObjects \"MyLayer\")"));
                string shown = Type("AseSurfaceBuild");
                Assert.Contains("[ASE: Adding user's gradings to FG surface...]", shown);
                Assert.Contains("[ASE: Surface management  complete!]", shown);
                Assert.Contains("Command: ( BasinFrameWorkOff )", shown);
                Assert.Equal(2, Surface("AseFG.TIN").BreaklinesDefinition.Count);
                AseSurfaces.aseSurfaceVolumeUpdate();
                Assert.Equal("0", AseSurfaces.sVolumeResultsUnadjustedCut);
                Assert.True(double.Parse(AseSurfaces.sVolumeResultsUnadjustedFill) > 0, AseSurfaces.sVolumeResultsUnadjustedFill);
            }
            finally
            {
                AseSurfaces.arlUserBreaklineLayers.Clear();
            }
        }

        [Fact]
        public void VolumeUpdateComputesCutFillAndNetInCubicYards()
        {
            Open(Surfaces + Pad, "ValleZo");
            AseSurfaces.sSurfaceEG = "EG";
            AseSurfaces.aseSurfaceVolumeUpdate();
            Assert.Equal(new[] { "0", "370", "-370" }, new[]
            {
                AseSurfaces.sVolumeResultsUnadjustedCut, AseSurfaces.sVolumeResultsUnadjustedFill, AseSurfaces.sVolumeResultsUnadjustedNet
            });
            Assert.Contains("TINVOLUMESURFACE AseVolume.TIN EG AseFG.TIN 1 1", Saved());

            Open(Surfaces + Pad + "TINSURFACE AseFG.TIN\nTINVOLUMESURFACE AseVolume.TIN EG AseFG.TIN 1.25 0.8\n", "ValleZo");
            AseSurfaces.aseSurfaceVolumeUpdate();
            Assert.Equal(new[] { "0", "370", "-370", "0", "296", "-296" }, new[]
            {
                AseSurfaces.sVolumeResultsUnadjustedCut, AseSurfaces.sVolumeResultsUnadjustedFill, AseSurfaces.sVolumeResultsUnadjustedNet,
                AseSurfaces.sVolumeResultsAdjustedCut, AseSurfaces.sVolumeResultsAdjustedFill, AseSurfaces.sVolumeResultsAdjustedNet
            });
        }

        [Fact]
        public void VolumeSurfaceNeedsABaseSurface()
        {
            Open(Surfaces + Pad, "ValleZo");
            AseSurfaces.sSurfaceEG = "---";
            string message = null;
            WhenMessage(text => message = text);
            AseSurfaces.aseDesignCreateVolumeSurface();
            Assert.Contains("\"Base Surface\" must be established", message);
            Assert.Null(Surface("AseVolume.TIN"));
        }

        [Fact]
        public void InformationAndTestCommands()
        {
            Open(Surfaces + "ALIGNMENT A\nALIGNMENT B\nSITE S\n", "ValleZo");
            Assert.Contains("This drawing contains 2 alignments, 1 sites and 2 surfaces.", Type("acCivil3dInfo"));
            Assert.Contains("Hello World!", Type("helloworld"));
            Assert.DoesNotContain("error", Type("ProtoType"));
            int boxes = 0;
            WhenMessage(text => { boxes++; WhenMessage(t => { boxes++; WhenMessage(u => boxes++); }); });
            Assert.Contains("\n(1 \"a\")", Type("(getArg 1 \"a\")"));
            Assert.Equal(3, boxes);
        }
    }
}
