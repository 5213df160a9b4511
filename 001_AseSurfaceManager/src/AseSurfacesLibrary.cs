/*
 * Fills the dialog's sorted list box with surface names when the form loads, reading the shared
 * array that AseSurfaces.SurfacesGetDefined refreshes from the active drawing.
 */
using System;
using System.Windows.Forms;

namespace AseSurfaceManager
{
    /// <summary>
    /// Lists the surfaces defined in the opened Civil 3d file
    /// </summary>
    public  partial class AseSurfacesLibrary : System.Windows.Forms.Form
    {
        #region EventHandlers
        public AseSurfacesLibrary()
        {
            InitializeComponent();
        }
        private void AseSurfacesLibrary_Load(object sender, EventArgs e)
        {
            SurfaceNamesLoad();
        }
        #endregion
        #region Methods
        private void SurfaceNamesLoad()
        {
            string[] aSurfacesDisplayList = AseSurfaces.SurfacesGetDefined();            
            int i = 0;
            string s = aSurfacesDisplayList[i];
            // Stops at the first null slot or at the array's end; names are stored from index 0
            // and unused slots are nulled, so the first null marks the last name.
            while ( s != null )
            {
                lbxSurfaceNames.Items.Add(s);
                i++;
                s = i < aSurfacesDisplayList.Length ? aSurfacesDisplayList[i] : null;
            }
        }
        #endregion
    }
}
