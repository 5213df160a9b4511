/*
 * Builds and measures earthwork surfaces in the active Civil 3D drawing, with all state held in
 * static fields that every caller shares. The finished-grade TIN named by sAseFgTinName is created
 * if missing. Its breakline definitions are then wiped and refilled from objects on the ASE
 * layers, objects on the user's extra layers are appended, and the surface is rebuilt. A TIN
 * volume surface compares that finished grade against the base surface named in sSurfaceEG; that
 * name is read from a one-line text file in the project data folder, and is chosen again and
 * written back when it is missing or stale. Volumes are divided by 27 and kept as whole-number
 * strings, and the steps must run in that order or the figures come from stale or absent surfaces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Land.DatabaseServices;
using Autodesk.Civil.Settings;
using ValleZo;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Surface = Autodesk.Civil.Land.DatabaseServices.Surface;


namespace ValleZo
{
    /// <summary>
    /// Holds only static members, so surface names, selection results and volume strings are shared
    /// by every command in the session and persist between calls until something overwrites them.
    /// </summary>
    public class AseSurfaces
    {
        /// <summary>
        /// Surface variables used by ASE program.
        ///  Use same names as used by the TIN plugin.
        /// </summary>
        public static string[] aSurfacesCollection = new string[100];
        /// <summary>
        /// Receives surface names from SurfacesGetDefined2, which clears it, refills it and returns
        /// this same list instance to its callers.
        /// </summary>
        public static ArrayList arlSurfaces = new ArrayList();
        /// <summary>
        /// Name of the existing-ground base surface. The initial "---" is one of the values, with
        /// "" and "-", that aseDesignCreateVolumeSurface treats as no base chosen;
        /// EgSurfaceLoadString sets it from the data file.
        /// </summary>
        public static string sSurfaceEG = "---";
        /// <summary>
        /// Name of the TIN volume surface that CreateEmptyTinVolumeSurface builds from the base and
        /// finished-grade surfaces and that ShowVolumeResults reads.
        /// </summary>
        public static string sSurfaceTinVolume = "AseVolume.TIN";
        /// <summary>
        /// Name of the finished-grade TIN that receives the breaklines; every build path creates it
        /// first if it is missing.
        /// </summary>
        public static string sAseFgTinName = "AseFG.TIN";
        /// <summary>
        /// Layer names whose objects are appended as extra breaklines. Selection runs only when the
        /// first entry has a non-space character; later entries are used as they stand.
        /// </summary>
        public static ArrayList arlUserBreaklineLayers = new ArrayList();
        /// <summary>
        /// Last ObjectId stored by SurfaceNameGetObjectId or VolumeSurfaceNameGetObjectId, and also
        /// their return value, so a lookup that matches nothing returns whatever an earlier lookup
        /// left here (ObjectId.Null before any match).
        /// </summary>
        public static ObjectId oSurfaceObjectId;
        /// <summary>
        /// Result field for GetSurfaceObjectId, kept apart from oSurfaceObjectId and with the same
        /// leftover value on a miss.
        /// </summary>
        public static ObjectId oidSurfaceFound;
        /// <summary>
        /// Objects on the ASE design layers, replaced on every SelectAseLayerObjects call; null or
        /// empty means SurfaceAddBreaklines leaves the finished grade untouched.
        /// </summary>
        public static SelectionSet ssAseBreaklineLayers;
        public static SelectionSet ssUserBreaklineLayers;
        /// <summary>
        /// Objects collected from arlUserBreaklineLayers; SelectUserLayerObjects replaces the whole
        /// collection each time it passes its guard.
        /// </summary>
        public static ObjectIdCollection oicUserBreaklineLayers;
        public static ObjectId[] AseObjectsSelected = new ObjectId[10000];

        /// <summary>
        /// Earthworks Volume Results
        /// 
        /// Note: the volume results are equal to the
        ///  surface volumes divided by 27 (cubic feet
        ///  per cubic yard)
        /// </summary>
        public static string sVolumeResultsUnadjustedCut = "0";
        public static string sVolumeResultsUnadjustedFill = "0";
        public static string sVolumeResultsUnadjustedNet = "0";
        /// <summary>
        /// ShowVolumeResults stores the cut and fill factors rounded to whole numbers.
        /// </summary>
        public static string sVolumeResultsFactorCut = "0";
        public static string sVolumeResultsFactorFill = "0";
        public static string sVolumeResultsAdjustedCut = "0";
        public static string sVolumeResultsAdjustedFill = "0";
        public static string sVolumeResultsAdjustedNet = "0";

        //------------ SURFACE OPERATIONS ----------------
        public static ArrayList SurfacesGetDefined2()
        {
            // Opens a transaction only so the surface objects can be read, and never commits it.
            // Each call clears the static arlSurfaces, adds every current surface name and returns
            // that list, so a surface deleted or renamed since an earlier call is not listed.
            // EgSurfaceLoadString only tests the list with Contains, which is an exact,
            // case-sensitive match.
            arlSurfaces.Clear();
            using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                CivilDocument doc = CivilApplication.ActiveDocument;
                ObjectIdCollection ids = doc.GetSurfaceIds();

                if (ids.Count > 0)
                {
                    foreach (ObjectId i in ids)
                    {
                        Surface acSurface;
                        acSurface = i.GetObject(OpenMode.ForRead) as Surface;
                        arlSurfaces.Add(acSurface.Name);
                    }
                }
                acTrans.Dispose();
            }
            return arlSurfaces;
        }

        /// <summary>
        /// Copies surface names into the static array (100 slots, replaced by a larger one when the
        /// drawing has 100 surfaces or more, so a null always follows the last name), starting at
        /// index 0 in the order GetSurfaceIds yields them, and returns that same array rather than
        /// a copy.
        /// </summary>
        public static string[] SurfacesGetDefined()
        {
            Array.Clear(aSurfacesCollection, 0, aSurfacesCollection.Length);
            using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                CivilDocument doc = CivilApplication.ActiveDocument;
                ObjectIdCollection ids = doc.GetSurfaceIds();

                if (ids.Count > 0)
                {
                    if (ids.Count >= aSurfacesCollection.Length)
                    {
                        aSurfacesCollection = new string[ids.Count + 1];
                    }
                    int j = 0;
                    foreach (ObjectId i in ids)
                    {
                        Surface acSurface;
                        acSurface = i.GetObject(OpenMode.ForRead) as Surface;
                        aSurfacesCollection[j] = acSurface.Name;
                        j++;
                    }
                }
                acTrans.Dispose();
            }
            return aSurfacesCollection;
        }

        /// <summary>
        /// Takes a ResultBuffer as passed from an AutoLISP call. The first value must be a surface
        /// name, and the result is a message string rather than a flag.
        /// </summary>
        public static string CheckForSurfaceDefinitionMethod(ResultBuffer Arguments)
        {
            Array aArguments = Arguments.AsArray();

            // The value is cast straight to string, so a non-string first value throws
            // InvalidCastException.
            string sSurfaceName = (string)((TypedValue)aArguments.GetValue(0)).Value;

            if (DoesSurfaceExist(sSurfaceName))
            {
                return "Surface is Defined!";
            }
            else
            {
                return "Could not find surface.";
            }
        }

        /// <summary>
        /// Scans every surface in the drawing and compares names with ==, an exact, case-sensitive
        /// match; the loop does not stop at the first hit. Example: asking for "aseFG.TIN" when
        /// only "AseFG.TIN" exists returns false.
        /// </summary>
        public static bool DoesSurfaceExist(string sSurfaceName)
        {
            bool Return = false;
            using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.
                Database.TransactionManager.StartTransaction())
            {
                CivilDocument doc = CivilApplication.ActiveDocument;
                ObjectIdCollection ids = doc.GetSurfaceIds();

                if (ids.Count > 0)
                {
                    foreach (ObjectId id in ids)
                    {
                        Surface acSurface;
                        acSurface = id.GetObject(OpenMode.ForRead) as Surface;

                        if (sSurfaceName == acSurface.Name)
                        {
                            Return = true;
                        }
                    }
                }
                acTrans.Dispose();
            }
            return Return;
        }
        //-------- end surface operations --------------
        public static void ShowVolumeResults()
        {
            // Creates the volume surface when the base and finished grade both exist, or rebuilds
            // it if it already exists, so the properties read below reflect the current surfaces.
            // If the volume surface still does not exist, the static result strings keep their
            // previous values.
            CreateEmptyTinVolumeSurface();
            using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {


                if (DoesSurfaceExist(sSurfaceTinVolume))
                {
                    ObjectId oidVolumeSurface = SurfaceNameGetObjectId(sSurfaceTinVolume);

                    // The as-cast yields null if the surface with this name is not a TIN volume
                    // surface.
                    TinVolumeSurface SurfaceVolume = oidVolumeSurface.GetObject(OpenMode.ForRead) as TinVolumeSurface;

                    // Dividing by 27 treats the drawing units as feet and turns cubic feet into
                    // cubic yards. Convert.ToInt64 rounds to the nearest whole number, sending
                    // halves to the even neighbour. Example: 2,713.5 cu ft / 27 = 100.5, stored as
                    // "100"; 2,740.5 / 27 = 101.5, stored as "102".
                    VolumeSurfaceProperties VolumeResults = SurfaceVolume.GetVolumeProperties();

                    // Unadjusted Cut
                    sVolumeResultsUnadjustedCut = Convert.ToInt64(VolumeResults.UnadjustedCutVolume / 27).ToString();

                    // Unadjusted Fill
                    sVolumeResultsUnadjustedFill = Convert.ToInt64(VolumeResults.UnadjustedFillVolume / 27).ToString();

                    // Unadjusted Net
                    sVolumeResultsUnadjustedNet = Convert.ToInt64(VolumeResults.UnadjustedNetVolume / 27).ToString();

                    // Adjusted Cut
                    sVolumeResultsAdjustedCut = Convert.ToInt64(VolumeResults.AdjustedCutVolume / 27).ToString();

                    // Adjusted Fill
                    sVolumeResultsAdjustedFill = Convert.ToInt64(VolumeResults.AdjustedFillVolume / 27).ToString();

                    // Adjusted Net
                    sVolumeResultsAdjustedNet = Convert.ToInt64(VolumeResults.AdjustedNetVolume / 27).ToString();

                    // Factor Cut
                    sVolumeResultsFactorCut = Convert.ToInt64(VolumeResults.CutFactor).ToString();

                    // Factor Fill
                    sVolumeResultsFactorFill = Convert.ToInt64(VolumeResults.FillFactor).ToString();
                }
                acTrans.Dispose();
            }
        }

        // Create the empty FG surface unless
        //  it already exists.
        public static string CreateAseTinSurfaceMethod()
        {
            // Returns a message for the caller to show. The create branch runs
            // CreateEmptySurfaceUnconditional and then falls through to the success message,
            // because only the existence check returns early.
            if (DoesSurfaceExist(sAseFgTinName))
                return "\nASE Finished surface already exists!\n";
            else
             CreateEmptySurfaceUnconditional(sAseFgTinName);
               
                return "ASE FG TIN surface created.";
        }

        /// <summary>
        /// Reads the surface name from the first ResultBuffer value and creates an empty TIN only
        /// when no surface has that name; if the name is taken it returns an empty string.
        /// </summary>
        public static string CreateEmptySurfaceMethod(ResultBuffer Arguments)
        {
            string Result = "";
            Array aArguments = Arguments.AsArray();

            string sSurfaceName;
            sSurfaceName = (string)((TypedValue)aArguments.GetValue(0)).Value;

            if (!DoesSurfaceExist(sSurfaceName))
            {
                using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    CivilDocument doc = CivilApplication.ActiveDocument;
                    ObjectIdCollection oidCollection = doc.GetSurfaceIds();

                    // Uses the first surface style in the drawing's surface style collection.
                    ObjectId oidSurfaceStyleBuildingBlueprint =
                        doc.Styles.SurfaceStyles[0];
                    ObjectId oidSurface = TinSurface.Create(
                        sSurfaceName,
                        oidSurfaceStyleBuildingBlueprint);
                    Surface acSurface;
                    acSurface = oidSurface.GetObject(OpenMode.ForWrite) as Surface;
                    Result = "\nNew TIN surface defined\n.";
                    // Commit is what keeps the new surface; disposing a transaction that was not
                    // committed rolls it back.
                    acTrans.Commit();
                    acTrans.Dispose();
                }
            }
            return Result;
        }
        /// <summary>
        /// Creates an empty TIN with the first surface style without checking the name, so callers
        /// such as CreateAseTinSurfaceMethod test DoesSurfaceExist first.
        /// </summary>
        public static void CreateEmptySurfaceUnconditional(string sSurfaceName)
        {

            using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                CivilDocument doc = CivilApplication.ActiveDocument;
                ObjectIdCollection oidCollection = doc.GetSurfaceIds();

                ObjectId oidSurfaceStyleBuildingBlueprint =
                    doc.Styles.SurfaceStyles[0];
                ObjectId oidSurface = TinSurface.Create(
                    sSurfaceName,
                    oidSurfaceStyleBuildingBlueprint);

                Surface acSurface;
                acSurface = oidSurface.GetObject(OpenMode.ForWrite) as Surface;

                acTrans.Commit();
                acTrans.Dispose();
            }
        }
        /// <summary>
        /// Same steps as CreateEmptySurfaceUnconditional.
        /// </summary>
        public static void CreateEmptySurfaceUnconditional1(string sSurfaceName)
        {

            using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                CivilDocument doc = CivilApplication.ActiveDocument;
                ObjectIdCollection oidCollection = doc.GetSurfaceIds();

                ObjectId oidSurfaceStyleBuildingBlueprint =
                    doc.Styles.SurfaceStyles[0];
                ObjectId oidSurface = TinSurface.Create(
                    sSurfaceName,
                    oidSurfaceStyleBuildingBlueprint);

                Surface acSurface;
                acSurface = oidSurface.GetObject(OpenMode.ForWrite) as Surface;

                acTrans.Commit();
                acTrans.Dispose();
            }
        }
        /// <summary>
        /// Keeps the volume surface in step with the base and finished-grade surfaces: it creates
        /// it the first time both exist and rebuilds it on later calls. If no volume surface exists
        /// and either input surface is missing, it does nothing and reports nothing.
        /// </summary>
        public static void CreateEmptyTinVolumeSurface()
        {
            // does the TinVolumeSurface already exist?
            if (!DoesSurfaceExist(sSurfaceTinVolume))
            {
                // are the the FG and EG surfaces defined?
                if (DoesSurfaceExist(sAseFgTinName) && DoesSurfaceExist(sSurfaceEG))
                {
                    // have to lock the document for the 2014 version
                    Document mdiAcadDocument = Application.DocumentManager.MdiActiveDocument;
                    using (mdiAcadDocument.LockDocument())
                    {
                        // define the TinVolumeSurface
                        using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                        {
                            CivilDocument doc = CivilApplication.ActiveDocument;
                            ObjectIdCollection oidCollection = doc.GetSurfaceIds();

                            ObjectId oidSurfaceStyleBuildingBlueprint =
                                doc.Styles.SurfaceStyles[0];

                            ObjectId oidSurfaceAseFgTinSurface =
                                SurfaceNameGetObjectId(sAseFgTinName);
                            ObjectId oidSurfaceEGSurface =
                                SurfaceNameGetObjectId(sSurfaceEG);
                            // The base (EG) surface is passed before the comparison (FG) surface,
                            // so cut is where finished grade lies below existing ground and fill
                            // is where it lies above; swapping the two would swap cut and fill.
                            ObjectId oidSurfaceTinVolumeSurface =
                                TinVolumeSurface.Create(sSurfaceTinVolume,
                                                        oidSurfaceEGSurface,
                                                        oidSurfaceAseFgTinSurface);

                            Surface acSurface;
                            acSurface = oidSurfaceTinVolumeSurface.GetObject(OpenMode.ForWrite) as Surface;

                            acTrans.Commit();
                            acTrans.Dispose();
                        }
                    }
                }
            }
            // if the ASE volumes surface already exists,
            //  refresh the ASE volumes surface
            else
            {
                // need to lock the document for the 2014 version
                Document mdiAcadDocument = Application.DocumentManager.MdiActiveDocument;
                using (mdiAcadDocument.LockDocument())
                {
                    using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                    {
                        CivilDocument doc = CivilApplication.ActiveDocument;
                        ObjectIdCollection oidCollection = doc.GetSurfaceIds();

                        ObjectId oidSurfaceTinVolumeSurface =
                            SurfaceNameGetObjectId(sSurfaceTinVolume);

                        TinVolumeSurface AseVolumeSurface =
                            oidSurfaceTinVolumeSurface.GetObject(OpenMode.ForWrite) as TinVolumeSurface;
                        // Rebuild recomputes the volume from the current state of both input
                        // surfaces, so the finished-grade surface must be rebuilt first for its
                        // new breaklines to count.
                        AseVolumeSurface.Rebuild();

                        acTrans.Commit();
                        acTrans.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Same create-or-rebuild logic as CreateEmptyTinVolumeSurface, but its transactions open
        /// without locking the document, so a caller running outside a command must already hold
        /// the lock.
        /// </summary>
        public static void CreateEmptyTinVolumeSurface20121103()
        {
            // does the TinVolumeSurface already exist?
            if (!DoesSurfaceExist(sSurfaceTinVolume))
            {
                // are the the FG and EG surfaces defined?
                if (DoesSurfaceExist(sAseFgTinName) && DoesSurfaceExist(sSurfaceEG))
                {
                    // define the TinVolumeSurface
                    using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                    {
                        CivilDocument doc = CivilApplication.ActiveDocument;
                        ObjectIdCollection oidCollection = doc.GetSurfaceIds();

                        ObjectId oidSurfaceStyleBuildingBlueprint =
                            doc.Styles.SurfaceStyles[0];

                        ObjectId oidSurfaceAseFgTinSurface =
                            SurfaceNameGetObjectId(sAseFgTinName);
                        ObjectId oidSurfaceEGSurface =
                            SurfaceNameGetObjectId(sSurfaceEG);
                        ObjectId oidSurfaceTinVolumeSurface =
                            TinVolumeSurface.Create(sSurfaceTinVolume,
                                                    oidSurfaceEGSurface,
                                                    oidSurfaceAseFgTinSurface);

                        Surface acSurface;
                        acSurface = oidSurfaceTinVolumeSurface.GetObject(OpenMode.ForWrite) as Surface;

                        acTrans.Commit();
                        acTrans.Dispose();
                    }
                }
            }
            // if the ASE volumes surface already exists,
            //  refresh the ASE volumes surface
            else
            {
                using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    CivilDocument doc = CivilApplication.ActiveDocument;
                    ObjectIdCollection oidCollection = doc.GetSurfaceIds();

                    ObjectId oidSurfaceTinVolumeSurface =
                        SurfaceNameGetObjectId(sSurfaceTinVolume);

                    TinVolumeSurface AseVolumeSurface =
                        oidSurfaceTinVolumeSurface.GetObject(OpenMode.ForWrite) as TinVolumeSurface;
                    AseVolumeSurface.Rebuild();

                    acTrans.Commit();
                    acTrans.Dispose();
                }
            }
        }

        /// <summary>
        /// Reads the new volume surface name and two existing surface names from ResultBuffer
        /// indexes 1, 2 and 3; index 0 is not read. Nothing is created if the new name is taken or
        /// either input surface is missing.
        /// </summary>
        public static void CreateEmptyTinVolumeSurfaceMethod_0(ResultBuffer Arguments)
        {
            Array aArguments = Arguments.AsArray();

            string NewSurfaceName = (string)((TypedValue)aArguments.GetValue(1)).Value;

            string OriginSurfaceName = (string)((TypedValue)aArguments.GetValue(2)).Value;

            string DestinationSurfaceName = (string)((TypedValue)aArguments.GetValue(3)).Value;

            if (!DoesSurfaceExist(NewSurfaceName)
            && DoesSurfaceExist(DestinationSurfaceName)
            && DoesSurfaceExist(OriginSurfaceName)
            )
            {
                using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    CivilDocument doc = CivilApplication.ActiveDocument;
                    ObjectIdCollection oidCollection = doc.GetSurfaceIds();

                    ObjectId oidSurfaceStyleBuildingBlueprint =
                        doc.Styles.SurfaceStyles[1];
                    // The surface named at index 3 goes into oidSurfaceOrigin and is passed
                    // second, as the comparison; the one named at index 2 is passed first, as the
                    // base. Example: values "Vol", "EG", "FG" at indexes 1 to 3 give a volume of
                    // FG measured against EG.
                    ObjectId oidSurfaceOrigin =
                        SurfaceNameGetObjectId(DestinationSurfaceName);
                    ObjectId oidSurfaceDestination =
                        SurfaceNameGetObjectId(OriginSurfaceName);
                    ObjectId oidVolumeSurfaceResults =
                        TinVolumeSurface.Create(NewSurfaceName,
                                                oidSurfaceDestination,
                                                oidSurfaceOrigin);

                    Surface acSurface;
                    acSurface = oidVolumeSurfaceResults.GetObject(OpenMode.ForWrite) as Surface;

                    acTrans.Commit();
                    acTrans.Dispose();
                }
            }
        }
        /// <summary>
        /// Same as CreateEmptyTinVolumeSurfaceMethod_0 except that it does not test whether the new
        /// surface name is already in use before calling TinVolumeSurface.Create.
        /// </summary>
        public static void CreateEmptyTinVolumeSurfaceMethod_01(ResultBuffer Arguments)
        {
            Array aArguments = Arguments.AsArray();

            string NewSurfaceName = (string)((TypedValue)aArguments.GetValue(1)).Value;

            string OriginSurfaceName = (string)((TypedValue)aArguments.GetValue(2)).Value;

            string DestinationSurfaceName = (string)((TypedValue)aArguments.GetValue(3)).Value;

            if (DoesSurfaceExist(DestinationSurfaceName)
            && DoesSurfaceExist(OriginSurfaceName)
            )
            {
                using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    CivilDocument doc = CivilApplication.ActiveDocument;
                    ObjectIdCollection oidCollection = doc.GetSurfaceIds();

                    ObjectId oidSurfaceStyleBuildingBlueprint =
                        doc.Styles.SurfaceStyles[1];
                    ObjectId oidSurfaceOrigin =
                        SurfaceNameGetObjectId(DestinationSurfaceName);
                    ObjectId oidSurfaceDestination =
                        SurfaceNameGetObjectId(OriginSurfaceName);
                    ObjectId oidVolumeSurfaceResults =
                        TinVolumeSurface.Create(NewSurfaceName,
                                                oidSurfaceDestination,
                                                oidSurfaceOrigin);

                    Surface acSurface;
                    acSurface = oidVolumeSurfaceResults.GetObject(OpenMode.ForWrite) as Surface;

                    acTrans.Commit();
                    acTrans.Dispose();
                }
            }
        }
        #region surface management
        /// <summary>
        /// Appends objects from the user's layers to the named TIN without clearing existing
        /// breaklines, so it must run after SurfaceAddBreaklines, which clears them;
        /// AddAseBreakLines keeps that order. The surface is rebuilt and committed only when both
        /// the layer list and the collected ids are present.
        /// </summary>
        public static void SurfaceAddUserBreaklines(string SurfaceName)
        {
            // first select the user breaklines
            SelectUserLayerObjects();
            if (arlUserBreaklineLayers != null && arlUserBreaklineLayers.Count > 0
                && oicUserBreaklineLayers != null)
            {
                Autodesk.AutoCAD.EditorInput.Editor oED =
                        Application.DocumentManager.MdiActiveDocument.Editor;
                oED.WriteMessage("\r\n" + "[ASE: Adding user's gradings to FG surface...]");

                // The callers pass sAseFgTinName, which CreateAseTinSurfaceMethod has just made
                // sure exists, so the shared id here points at the finished-grade TIN.
                oSurfaceObjectId = AseSurfaces.SurfaceNameGetObjectId(SurfaceName);
                using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    
                    TinSurface acTinSurface = oSurfaceObjectId.GetObject(OpenMode.ForWrite) as TinSurface;
            
                    // Uses the same four distance and angle values as the ASE breaklines, so both
                    // sets are added with identical settings.
                    acTinSurface.BreaklinesDefinition.AddStandardBreaklines(
                        oicUserBreaklineLayers, 10.0, 5.0, 5.0, 0.0);
                    acTinSurface.Rebuild();
                    acTrans.Commit();
                }
            }
        }

        /// <summary>
        /// Replaces all breakline definitions on the named TIN with the objects on the ASE layers
        /// and rebuilds it. If the ASE selection is null or empty, the surface is left as it was,
        /// including any breaklines from an earlier run.
        /// </summary>
        public static void SurfaceAddBreaklines(string SurfaceName)
        {
            SelectAseLayerObjects();
            Autodesk.AutoCAD.EditorInput.Editor ed =
                        Application.DocumentManager.MdiActiveDocument.Editor;
            if (ssAseBreaklineLayers != null && ssAseBreaklineLayers.Count > 0)
            {
                
                ed.WriteMessage("\r\n" + "[ASE: Adding RD MODELS, BASINS, PADS and TIES (as breaklines) to FG surface...]");

                oSurfaceObjectId = AseSurfaces.SurfaceNameGetObjectId(SurfaceName);
              using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    TinSurface acTinSurface = oSurfaceObjectId.GetObject(OpenMode.ForWrite) as TinSurface;
                    //  there may already be one (or more) sets of "user added
                    //  breaklines" as per the ".AsBreaklines.d" file -- note this method of
                    //  adding breaklines occurs AFTER the initial ASE breaklines (mostly because
                    //  the end of the ASE breaklines had to be the definition of the ASE FG surface.
                    //  I have not found a way to tell the method accepting the new ASE breaklines
                    //  to append to the existing ASE breaklines, rather than first deleting them
                    //  and the defining the breaklines.
                    while (acTinSurface.BreaklinesDefinition.Count > 0)
                    {
                        // Removing index 0 until Count reaches zero clears every definition,
                        // including user-layer breaklines from a previous build, which
                        // AddAseBreakLines then adds back.
                        acTinSurface.BreaklinesDefinition.RemoveAt(0);
                    }
                    acTinSurface.BreaklinesDefinition.AddStandardBreaklines(
                        new ObjectIdCollection(ssAseBreaklineLayers.GetObjectIds()),
                        10.0, 5.0, 5.0, 0.0);

                    // Rebuild is what makes the new breaklines change the triangulation; the
                    // commit keeps both the new definitions and the rebuilt surface.
                    acTinSurface.Rebuild();
                    
                    acTrans.Commit();
                }
            }
        }

        /// <summary>
        /// Same clear-and-replace steps as SurfaceAddBreaklines, but it runs whether or not the ASE
        /// selection holds objects, and it writes a progress message just before the rebuild.
        /// </summary>
        public static void SurfaceAddBreaklines20121026(string SurfaceName)
        {
            SelectAseLayerObjects();
            Autodesk.AutoCAD.EditorInput.Editor ed =
                        Application.DocumentManager.MdiActiveDocument.Editor;
            oSurfaceObjectId = AseSurfaces.SurfaceNameGetObjectId(SurfaceName);
            using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                TinSurface acTinSurface = oSurfaceObjectId.GetObject(OpenMode.ForWrite) as TinSurface;

                //  there may already be one (or more) sets of "user added
                //  breaklines" as per the ".AsBreaklines.d" file -- note this method of
                //  adding breaklines occurs AFTER the inital ASE breaklines (mostly because
                //  the end of the ASE breaklines had to be the definition of the ASE FG surface.
                //  I have not found a way to tell the method accepting the new ASE breaklines
                //  to append to the existing ASE breaklines, rather than first deleting them
                //  and the defining the breaklines.
                while (acTinSurface.BreaklinesDefinition.Count > 0)
                {
                    acTinSurface.BreaklinesDefinition.RemoveAt(0);
                }
                acTinSurface.BreaklinesDefinition.AddStandardBreaklines(
                    new ObjectIdCollection(ssAseBreaklineLayers.GetObjectIds()),
                    10.0, 5.0, 5.0, 0.0);
                ed.WriteMessage("\r\n" + "[ASE: Building FG TIN surface... PLEASE WAIT!...]");
                acTinSurface.Rebuild();
                acTrans.Commit();
            }
        }

        /// <summary>
        /// Collects ids from every layer in arlUserBreaklineLayers into a new collection. It shows
        /// two message boxes per layer and writes a command-line message per object, so the user is
        /// stopped twice for each layer.
        /// </summary>
        public static void SelectUserLayerObjects20121102()
        {
            if (arlUserBreaklineLayers != null
            && arlUserBreaklineLayers.Count > 0
            && arlUserBreaklineLayers[0].ToString().Length > 0
            && arlUserBreaklineLayers[0].ToString().Replace(" ", "").Length > 0)
            {
                Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
                Autodesk.AutoCAD.EditorInput.SelectionSet selSet;
                ObjectIdCollection oicLayerObjects = new ObjectIdCollection();
                foreach (string sLayerName in arlUserBreaklineLayers)
                {
                    MessageBox.Show("Selecting object on layer = " + sLayerName);
                    selSet = CS.CsSelection.FilterSelectionUserLayer(sLayerName); // by layer
                    MessageBox.Show("User layer objects count = " + selSet.Count.ToString());
                    foreach (ObjectId id in selSet.GetObjectIds())
                    {
                        ed.WriteMessage("Object type = " + id.GetType().ToString() + "\r\n");
                        oicLayerObjects.Add(id);
                    }
                }
                oicUserBreaklineLayers = oicLayerObjects;
            }
        }

        /// <summary>
        /// Collects ids from every listed layer into a fresh collection with no prompts, using each
        /// selection set without testing it first.
        /// </summary>
        public static void SelectUserLayerObjects20121026()
        {
            if (arlUserBreaklineLayers.Count > 0
            && arlUserBreaklineLayers[0].ToString().Length > 0
            && arlUserBreaklineLayers[0].ToString().Replace(" ", "").Length > 0)
            {
                Autodesk.AutoCAD.EditorInput.SelectionSet selSet;
                ObjectIdCollection oicLayerObjects = new ObjectIdCollection();

                foreach (string sLayerName in arlUserBreaklineLayers)
                {
                    selSet = CS.CsSelection.FilterSelectionUserLayer(sLayerName); // by layer
                    foreach (ObjectId id in selSet.GetObjectIds())
                    {
                        oicLayerObjects.Add(id);
                    }
                }
                oicUserBreaklineLayers = oicLayerObjects;
            }
        }

        /// <summary>
        /// Builds a fresh ObjectIdCollection from the objects on all listed layers and assigns it
        /// only after the loop. A run therefore either replaces oicUserBreaklineLayers entirely or,
        /// when the guard fails, leaves it as it was. The guard checks only the first entry: "  "
        /// strips to length 0 and skips everything, while a blank later entry is still passed to
        /// the layer filter.
        /// </summary>
        public static void SelectUserLayerObjects()
        {
            if (arlUserBreaklineLayers != null
            && arlUserBreaklineLayers.Count > 0
            && arlUserBreaklineLayers[0].ToString().Length > 0
            && arlUserBreaklineLayers[0].ToString().Replace(" ", "").Length > 0)
            {
                Autodesk.AutoCAD.EditorInput.SelectionSet selSet;
                ObjectIdCollection oicLayerObjects = new ObjectIdCollection();

                foreach (string sLayerName in arlUserBreaklineLayers)
                {
                    selSet = CS.CsSelection.FilterSelectionUserLayer(sLayerName); // by layer
                    // A layer with no objects, or a filter that returns null, adds nothing and
                    // does not end the loop; a layer listed twice adds its objects twice.
                    if (selSet != null && selSet.Count > 0)
                    {
                        foreach (ObjectId id in selSet.GetObjectIds())
                        {
                            oicLayerObjects.Add(id);
                        }
                    }
                }
              oicUserBreaklineLayers = oicLayerObjects;
            }
        }


        /// <summary>
        /// Replaces the ASE selection with whatever the layer filter returns, including null, which
        /// SurfaceAddBreaklines checks for.
        /// </summary>
        public static void SelectAseLayerObjects()
        {
            ssAseBreaklineLayers = CS.CsSelection.FilterSelectionAseLayers();
        }
        #endregion 

        /// <summary>
        /// Returns the id of the surface whose name matches exactly, keeping the last match in
        /// GetSurfaceIds order. The id is stored in the shared oSurfaceObjectId and returned from
        /// there, so with no match the caller gets whatever an earlier lookup left. Callers here
        /// either check DoesSurfaceExist first or run after the surface has been created.
        /// </summary>
        public static ObjectId SurfaceNameGetObjectId(string SurfaceName)
        {
            using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                CivilDocument doc = CivilApplication.ActiveDocument;
                ObjectIdCollection ids = doc.GetSurfaceIds();

                if (ids.Count > 0)
                {
                    foreach (ObjectId i in ids)
                    {
                        Surface acSurface;
                        acSurface = i.GetObject(OpenMode.ForRead) as Surface;
                        if (acSurface.Name == SurfaceName)
                        {
                            oSurfaceObjectId = i;
                        }
                    }
                }
                acTrans.Dispose();
            }
            return oSurfaceObjectId;
        }

        /// <summary>
        /// Like SurfaceNameGetObjectId, but only TIN volume surfaces can match, because other
        /// surface kinds cast to null and are skipped. It writes the same shared oSurfaceObjectId,
        /// so a miss returns the last id found by either method.
        /// </summary>
        public static ObjectId VolumeSurfaceNameGetObjectId(string SurfaceName)
        {
            using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                CivilDocument doc = CivilApplication.ActiveDocument;
                ObjectIdCollection ids = doc.GetSurfaceIds();

                if (ids.Count > 0)
                {
                    foreach (ObjectId i in ids)
                    {
                        TinVolumeSurface acSurface;
                        acSurface = i.GetObject(OpenMode.ForRead) as TinVolumeSurface;
                        if (acSurface != null && acSurface.Name == SurfaceName)
                        {
                            oSurfaceObjectId = i;
                        }
                    }
                }
                acTrans.Dispose();
            }
            return oSurfaceObjectId;
        }

        /// <summary>
        ///  Get a surface's ObjectId using its name.
        /// </summary>
        public static ObjectId GetSurfaceObjectId(string sSurfaceName)
        {
            // Same exact-name scan as SurfaceNameGetObjectId, but the result goes to
            // oidSurfaceFound, so this lookup and the other two do not overwrite each other's
            // result.
            using (Transaction acTrans = Application.DocumentManager.MdiActiveDocument.
                Database.TransactionManager.StartTransaction())
            {
                CivilDocument doc = CivilApplication.ActiveDocument;
                ObjectIdCollection ids = doc.GetSurfaceIds();

                if (ids.Count > 0)
                {
                    foreach (ObjectId id in ids)
                    {
                        Surface acSurface;
                        acSurface = id.GetObject(OpenMode.ForRead) as Surface;

                        if (sSurfaceName == acSurface.Name)
                        {
                            oidSurfaceFound = acSurface.ObjectId;
                        }
                    }
                }
                acTrans.Dispose();
            }
            return oidSurfaceFound;
        }

        //---- ASE data operations ------------------------
        /// <summary>
        /// Load the ASE EG surface name stored in the ASE data folder
        ///  and check that it is still valid.
        /// </summary>
        public static string EgSurfaceLoadString(ResultBuffer Arguments)
        {
            // prepare a return value in case the operations fails at some point
            string sReturn = " ";
            // Holds the first line read from the data file; the method returns that name only when
            // it matches an existing surface.
            string sStoredSurfaceName = "";

            // get the incoming argurment from the AutoLisp caller
            Array aArguments = Arguments.AsArray();
           
            // extract the second argument which is supposed to be the path to the ASE data folder
            string CivilDataPath = System.Convert.ToString(((TypedValue)aArguments.GetValue(1)).Value);
           
            // Return values by case: a missing folder gives the INVALID message; a stored name
            // that exists gives the name itself and sets sSurfaceEG; a missing file gives "File
            // not found"; a stored name with no matching surface gives "PathOK" after the user
            // picks a new base. Example: a first line "EG" with a surface "EG" in the drawing
            // returns "EG".
            if (Directory.Exists(CivilDataPath)) // make sure the ASE data exists - it should
            {
                sReturn = "\nPathOK\n";
                if (File.Exists(CivilDataPath + @"\AseVolumesBaseSurface.txt")) // ASE data file exists
                {
                    

                    sStoredSurfaceName = AseFoldersFiles.aseReadFileFirstLine(CivilDataPath + @"\AseVolumesBaseSurface.txt");
                    ArrayList arlExistingSurfaces = SurfacesGetDefined2();
                    // The match is exact and case-sensitive against the current surface names, so
                    // a file holding "eg" does not match a surface named "EG" and sends the user
                    // to the selection dialog.
                    if (arlExistingSurfaces.Contains(sStoredSurfaceName))
                    {
                        sReturn = sStoredSurfaceName;
                        sSurfaceEG = sStoredSurfaceName;
                    }
                    else
                    {
                        MessageBox.Show("The surface name stored in the ASE data folder is INVALID! Please select an 'EG' surface from the following dialog...");
                        AseCommandInterface.aseSelectSurfaceEG();
                        // Writes whatever sSurfaceEG holds once the dialog returns, under the same
                        // base name and extension that the read above looks for, so the next load
                        // finds the chosen name.
                        AseFoldersFiles.AseFileWriterSingleLine(CivilDataPath, "AseVolumesBaseSurface", ".txt", sSurfaceEG);
                    }
                }
                else
                {
                    sReturn = "\nFile not found\n";
                    AseCommandInterface.aseSelectSurfaceEG();
                    AseFoldersFiles.AseFileWriterSingleLine(CivilDataPath, "AseVolumesBaseSurface", ".txt",sSurfaceEG);

                }
            }
            else
            {
                sReturn = "\nThe specified data path is INVALID!\nPlease create and/or specify a valid ASE DATA PATH";
            }

            return sReturn;
        }

        /// <summary>
        /// Overload for .NET callers: same checks and file handling as the ResultBuffer version,
        /// but results are reported through message boxes and sSurfaceEG, with no return value.
        /// </summary>
        public static void EgSurfaceLoadString(string sAseDataPath)
        {
            string sFileReadData = "";
            if (Directory.Exists(sAseDataPath)) // make sure the ASE data exists - it should
            {
                
                if (File.Exists(sAseDataPath + @"\AseVolumesBaseSurface.txt")) // ASE data file exists
                {
                    sFileReadData = AseFoldersFiles.aseReadFileFirstLine(sAseDataPath + @"\AseVolumesBaseSurface.txt");
                    ArrayList arlExistingSurfaces = SurfacesGetDefined2();
                    if (arlExistingSurfaces.Contains(sFileReadData))
                    {
                        sSurfaceEG = sFileReadData;
                    }
                    else
                    {
                        MessageBox.Show("The surface name stored in the ASE data folder is INVALID! Please select an 'EG' surface from the following dialog...");
                        AseCommandInterface.aseSelectSurfaceEG();
                        AseFoldersFiles.AseFileWriterSingleLine(sAseDataPath, "AseVolumesBaseSurface", ".txt", sSurfaceEG);
                    }
                }
                else
                {
                    // inform user the BASE surface has not been designated yet
                    MessageBox.Show("The earthworks volumes \'BASE\' surface has not yet been designated. Please select an 'EG' surface from the following dialog...");
                    // No file yet means no base has been chosen, so the user picks one and the
                    // file is created holding that name.
                    AseCommandInterface.aseSelectSurfaceEG();
                    AseFoldersFiles.AseFileWriterSingleLine(sAseDataPath , "AseVolumesBaseSurface", ".txt", sSurfaceEG);

                }
            }
            else
            {
                MessageBox.Show("The specified data path is INVALID! Please create and/or specify a valid ASE DATA PATH");
            }
        }

        /// <summary>
        /// When the folder exists, always asks the user for a new base surface, whatever the file
        /// holds, and saves the choice. Returns sSurfaceEG, which stays unchanged when the folder
        /// is missing.
        /// </summary>
        public static string EgSurfaceManager(string sAseDataPath)
        {
            if (Directory.Exists(sAseDataPath)) // make sure the ASE data exists - it should
            {
                AseCommandInterface.aseSelectSurfaceEG();
                AseFoldersFiles.AseFileWriterSingleLine(sAseDataPath, "AseVolumesBaseSurface", ".txt", sSurfaceEG);


            }
            else
            {
                MessageBox.Show("The specified data path is INVALID! Please create and/or specify a valid ASE DATA PATH");
            }

            return sSurfaceEG;
        }

        /// <summary>
        /// ASE surface management routine
        /// </summary>
        public static void aseSurfaceFgBuild()
        {
            // Locks the document because the steps below write to the drawing database and this
            // may run outside a command, for example from a form. The lock is released when the
            // using block ends, after the message is written.
            Document mdiAcadDocument = Application.DocumentManager.MdiActiveDocument;
            using (mdiAcadDocument.LockDocument())
            {
                // The finished-grade TIN must exist before its breaklines are replaced; the
                // returned message is not shown.
                CreateAseTinSurfaceMethod();
                AddAseBreakLines();
                AseCommandInterface.aseBasinFrameWorkOff();

                Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
                ed.WriteMessage("\r\n" + "[ASE: Surface management  complete!]" + "\r\n" + "\r\n" + "<Press any key to continue AutoCAD>");
            }
        }

        /// <summary>
        /// Full refresh in dependency order: make sure the finished-grade TIN exists, reload its
        /// breaklines and rebuild it, then create or rebuild the volume surface and read the
        /// figures into the static result strings.
        /// </summary>
        public static void aseSurfaceVolumeUpdate()
        {
            Document mdiAcadDocument = Application.DocumentManager.MdiActiveDocument;
            using (mdiAcadDocument.LockDocument())
            {
                CreateAseTinSurfaceMethod();
                AddAseBreakLines();

                // ShowVolumeResults also calls CreateEmptyTinVolumeSurface before reading, so the
                // volume surface is created or rebuilt here and then rebuilt again there.
                CreateEmptyTinVolumeSurface();

                // update the volume results
                ShowVolumeResults();

                Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
                ed.WriteMessage("\r\n" + "[ASE: Surface management  complete!]" + "\r\n" + "\r\n" + "<Press any key to continue AutoCAD>");
            }
        }


        /// <summary>
        /// Clears and reloads the ASE breaklines first, because SurfaceAddBreaklines removes every
        /// definition; the user-layer breaklines go on afterwards so they survive. Running the two
        /// calls in the other order would drop the user breaklines.
        /// </summary>
        public static void AddAseBreakLines()
        {
            // create ASE breakline additions to FG surface ...
            SurfaceAddBreaklines(sAseFgTinName); // now this version selects common objects that have breakline capability

            // ASE app users can also provide additional
            //  breaklines using a post linetype / layer file.
            if (arlUserBreaklineLayers != null && arlUserBreaklineLayers.Count > 0)
            {
                SurfaceAddUserBreaklines(sAseFgTinName);
            }
        }

        /// <summary>
        /// Creates or rebuilds the volume surface only when a base surface name is set; "---" is
        /// the initial value of sSurfaceEG and, with "" and "-", counts as not set.
        /// CreateEmptyTinVolumeSurface checks again that the named surfaces exist.
        /// </summary>
        public static void aseDesignCreateVolumeSurface()
        {
            // Check if ASE EG Surface Model is defined
            if (sSurfaceEG != "---" && sSurfaceEG != "" && sSurfaceEG != "-")
            {
                CreateEmptyTinVolumeSurface();
            }
            else
            {
                MessageBox.Show("The \"Base Surface\" must be established before earthworks volumes can be calculated.");
            }
        }

        /// <summary>
        /// Instead of calling the .NET method directly, queues an AutoLISP call on the command
        /// line. SendStringToExecute runs it after the current command ends, not before this method
        /// returns.
        /// </summary>
        public static void aseDesignCreateVolumeSurface_02()
        {
            // Check if ASE EG Surface Model is defined
            if (sSurfaceEG != "---" && sSurfaceEG != "" && sSurfaceEG != "-")
            {
                // This is used to debug why the Three.d Volume
                // Surface is failing to build
                Document mdiAcadDocument = Application.DocumentManager.MdiActiveDocument;
                using (mdiAcadDocument.LockDocument())
                {
                    // The base name is escaped backslashes first and then double quotes, so it
                    // stays a single LISP string; escaping quotes first would double the
                    // backslashes added for them. Example: a name My"EG is sent as My\"EG.
                    mdiAcadDocument.SendStringToExecute(
                        "( CreateEmptyTinVolumeSurface " +
                        "( List " + "\"" +
                        sSurfaceTinVolume + "\"" + "\"" +
                        sSurfaceEG.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"" + "\"" +
                        sAseFgTinName + "\"" + ")) ",
                        true, // activate the document
                        false, // don't wrap up an inactive document
                        false // don't echo the command
                        );
                }
            }
            else
            {
                MessageBox.Show("Base surface must be set before calculating earthworks volumes");
            }

        }
    }
}
