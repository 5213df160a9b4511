/*
 * 003 ValleZo and 001 AseSurfaceManager: surfaces, volumes and selection, run from their starts in
 * the host.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class SurfaceTests : HostTest
    {
        private const string Surfaces = "TINSURFACE Zeta 0,0,1 1,0,1 0,1,1\nTINSURFACE EG 0,0,100 100,0,100 100,100,100 0,100,100\n";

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
    }
}
