/*
 * 003 CS.CsSelection: the selection commands typed in the host, and the public filters that
 * ValleZo's surface build rests on.
 */
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using CS;
using Xunit;

namespace Tests
{
    public class SelectionTests : HostTest
    {
        private const string Drawing =
            "LINE C-WATR-PIPE 0,0,0 1,0,0\n  XDATA MY_APP\n" +           // 1
            "ARC C-WATR-PIPE 0,0,0 1 0 1\n" +                             // 2
            "LWPOLYLINE C-WATR-PIPE 0,0 1,1\n  XDATA MY_APP\n" +          // 3
            "POLYLINE C-GRADE 0,0,0 1,1,1\n" +                            // 4
            "LINE 0 0,0,0 2,2,0\n" +                                      // 5
            "CIRCLE _ASE-Design-Pads-Ties 0,0,0 1\n" +                    // 6
            "LINE _ASE-Design-Basins-FrameWork 0,0,0 3,3,0\n" +           // 7
            "LINE OTHER 0,0,0 4,4,0\n";                                   // 8

        public SelectionTests() { Open(Drawing, "ValleZo"); }

        private static long[] Handles(SelectionSet set)
        {
            return set == null ? new long[0] : set.GetObjectIds().Select(id => long.Parse(id.ToString().Trim('(', ')'))).ToArray();
        }

        [Fact]
        public void SelectObjectsOnscreenColoursThePicks()
        {
            Type("SelectObjectsOnscreen", "2 5");
            Type("SelectObjectsOnscreen", "");
            string[] saved = Saved();
            Assert.Equal("  COLOR 3", saved[3]);
            Assert.Equal(new[] { "LINE 0 0,0,0 2,2,0", "  COLOR 3" }, saved.Skip(7).Take(2));
            Assert.Equal(2, saved.Count(l => l.Contains("COLOR")));
        }

        [Fact]
        public void FilterXdataCountsPipesWithExtendedData()
        {
            string message = null;
            WhenMessage(text => message = text);
            Type("FilterXdata", "1 2 3 5");
            Assert.Equal("Number of objects selected: 2", message);
            WhenMessage(text => message = text);
            Type("FilterXdata", "2 5");
            Assert.Equal("Number of objects selected: 0", message);
        }

        [Fact]
        public void FiltersSelectWhatTheyName()
        {
            Assert.Equal(new long[] { 1, 2 }, Handles(CsSelection.FilterSelectionSet()));
            Assert.Equal(new long[] { 1, 4 }, Handles(CsSelection.FilterSelectionUserLayer20121102("C-*")));
            Assert.Empty(Handles(CsSelection.FilterSelectionUserLayer20121102("0")));
            Assert.Equal(new long[] { 5 }, Handles(CsSelection.FilterSelectionUserLayer("0")));
            Assert.Equal(new long[] { 6, 7 }, Handles(CsSelection.FilterSelectionAseLayers()));
            Assert.Equal(new long[] { 6 }, Handles(CsSelection.FilterSelectionAseLayers20121118()));
        }

        [Fact]
        public void GetLayerNamesScreenSelectionsGivesLayersInPickOrder()
        {
            Host.Feed("8 1 6");
            Assert.Equal(new object[] { "OTHER", "C-WATR-PIPE", "_ASE-Design-Pads-Ties" }, CsSelection.GetLayerNamesScreenSelections().ToArray());
        }
    }
}
