/*
 * Registers the aseSelectSurfaceEG command, which shows the surface list dialog modally inside
 * AutoCAD. While that dialog loads, it calls SurfacesGetDefined, which clears a shared static
 * array and refills it from index 0 with the name of every surface in the active Civil 3D
 * document, read inside a transaction.
 */
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Civil.Land.DatabaseServices;
using Autodesk.Civil.Land;
using Autodesk.Civil.DatabaseServices;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace AseSurfaceManager
{
    public class AseSurfaces
    {       
        /// <summary>
        /// Starts with 100 slots, shared by every call; SurfacesGetDefined replaces it with a larger
        /// array for a drawing with more surfaces. Slots beyond the last surface stay null.
        /// </summary>
        public static string[] aSurfacesCollection = new string[100];
        
        [CommandMethod("aseSelectSurfaceEG")]
        public static void aseSelectSurfaceEG()
        {
            using (Form AseSurfacesDialog = new AseSurfacesLibrary())
            {
                AcadApp.ShowModalDialog(AseSurfacesDialog);
            }
        }
        #region Methods
        public static string[] SurfacesGetDefined()
        {
            // Clears names left by an earlier call, so a drawing with fewer surfaces leaves no
            // stale entries ahead of the first null.
            Array.Clear(aSurfacesCollection, 0, aSurfacesCollection.Length);
            using (Transaction tr = AcadApp.DocumentManager.MdiActiveDocument.Database.
                TransactionManager.StartTransaction())
            {
                CivilDocument civDoc = CivilApplication.ActiveDocument;
                ObjectIdCollection surfaceIds = civDoc.GetSurfaceIds();
                if (surfaceIds.Count > 0)
                {
                    if (surfaceIds.Count > aSurfacesCollection.Length)
                    {
                        aSurfacesCollection = new string[surfaceIds.Count];
                    }
                    int i = 0;
                    foreach (ObjectId id in surfaceIds)
                    {
                        Autodesk.Civil.Land.DatabaseServices.Surface surface =
                            id.GetObject(OpenMode.ForRead) as Autodesk.Civil.Land.DatabaseServices.Surface ;
                        aSurfacesCollection[i] = surface.Name;
                        i++;
                    }
                }
            }
            // Returns the shared array itself, with unused slots left null.
            return aSurfacesCollection;
        }
        #endregion        
    }
}
