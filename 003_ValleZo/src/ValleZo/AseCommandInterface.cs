/*
 * Exposes the add-in's entry points to AutoCAD: command methods that open Windows Forms dialogs or
 * call AseSurfaces, LISP functions that unpack ResultBuffer arguments, call AseSurfaces and hand
 * one text value back, and plain static methods with no attribute that queue LISP expressions or
 * command names on the active document with SendStringToExecute. The chosen base surface name is
 * shared through the static AseSurfaces.sSurfaceEG, which EgSurfaceModify20121102, EgSurfaceModify
 * and the surface list dialog all write. Almost every method looks up the active document at the
 * moment it runs, so it acts on whichever drawing is current then. Queued strings execute only
 * after the calling code returns control to AutoCAD.
 */
using System;
using System.Collections.Generic;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;

namespace ValleZo
{
    /// <summary>
    /// Mixes static and instance members; for instance command and LISP methods AutoCAD creates one
    /// instance of the class per document, so the count fields below are kept per document while
    /// the static fields are shared by all open documents.
    /// </summary>
    public class AseCommandInterface
    {
        //Class Variable declaration
        public int iAlignmentsCount;
        /// <summary>
        /// The three counts are zero until set; acCivil3dInfo overwrites all of them together each
        /// time it runs on this instance.
        /// </summary>
        public int iSitesCount;
        public int iSurfacesCount;

        //simple messages for testing
        public string sMessage001 = "This method or operation has not yet been implemented.";
        public string sMessage002 = "\nHello World!\n";
        public string sMessage003 = "\nCivil 3D DotNet interface now available!\n";
        /// <summary>
        /// Static, so one value is shared across every open document rather than held per drawing.
        /// </summary>
        public static string sPavingFeatureAlignment;
        public static string sPavingFeatureType;
        public static string sPavingFeatureComponent;
        public static string sPavingFeatureMode;
 
        /// <summary>
        /// Initialized when the instance is constructed, so it refers to the editor of the document
        /// active at that moment; the methods below fetch the editor afresh when they run instead.
        /// </summary>
        Editor acEditor =
            Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;

        public void Initialize()
        {
        }

        //=======================================
        //                             COMMAND Section
        //
        // Add commands for acad command promp access
        //
        //=======================================
        [CommandMethod("AseSurfaceMgt")]
        public static
          void AseSurfaceMgt()
        {
            // Shown modeless, so the command ends at once and the palette stays open while the
            // user keeps working in the drawing.
            System.Windows.Forms.Form SurfaceOptionsMgt = new AseDesign();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModelessDialog(SurfaceOptionsMgt);
        }
        //======================================================
        [CommandMethod("AboutAse12")]
        public static
          void AboutAse12()
        {
            System.Windows.Forms.Form acAbout = new AboutAse12();
            // Each run builds a new form, so repeating the command opens another About window next
            // to any still open.
            Application.ShowModelessDialog(acAbout);
        }
        //===================================================================
        //                                    CIVIL3D SURFACE MANAGEMENT
        //   
        //          Command Interface for valleZo .cs interface 7.20.2009
        //
        //===================================================================
        [CommandMethod("AseSurfaceBuild")]
        public static void AseSurfaceBuild()
        {
            // Delegates the whole build to AseSurfaces.aseSurfaceFgBuild; this command adds no
            // prompts, arguments or checks of its own.
            AseSurfaces.aseSurfaceFgBuild();
        }

        [CommandMethod("BasinModifySpecsNet")]
        public static void BasinModifySpecsNet()
        {
            // Each modal command here creates a fresh form per run, so no form state carries over
            // from an earlier run.
            System.Windows.Forms.Form acBasinsMod = new AseBasins();

            // Modal: the command waits on this call until the basins form is closed.
            Application.ShowModalDialog(acBasinsMod);
        }

        [CommandMethod("BasinOverridesAddDialog")]
        public static void BasinOverridesAddDialog()
        {
            System.Windows.Forms.Form acBasinsOverrides = new BasinOverrides();

            Application.ShowModalDialog(acBasinsOverrides);
        }

        [CommandMethod("DIALOG_DEFINITION_DisplaySettings")]
        public static void DIALOG_DEFINITION_DisplaySettings()
        {
            // Opens the same form as ProtoTypeDialog, so the two commands behave identically.
            System.Windows.Forms.Form acDisplaySettings = new AseDisplaySettings();

            Application.ShowModalDialog(acDisplaySettings);
        }
        //
        // SurfaceList dialog without ActiveDocument Selction
        //
        [CommandMethod("aseSelectSurfaceEG")]
        public static void aseSelectSurfaceEG()
        {
            using (System.Windows.Forms.Form acSurfaceNamesLib = new AseSurfacesLibrary())
            {
                // Modal, so when this command returns AseSurfaces.sSurfaceEG holds the last name
                // picked in the list, or its earlier value if nothing was picked.
                Application.ShowModalDialog(acSurfaceNamesLib);
            }
        }
        //===========================================
        // Ase Surface Methods  (LispFunction) //
        //==============================================
        [LispFunction("CheckForSurfaceDefinition")]
        public ResultBuffer
            CheckForSurfaceDefinition
            (ResultBuffer Arguments)
        {
            string rtnValue;        //  returned value
            
            // The raw buffer is passed on unchanged, so checking the count and types of the
            // arguments is left to CheckForSurfaceDefinitionMethod; the string it returns reaches
            // LISP as a text value.
            rtnValue = AseSurfaces.CheckForSurfaceDefinitionMethod(Arguments);

            return new ResultBuffer(new TypedValue((Int32)LispDataType.Text, rtnValue));
        }
        //==========================================================================================
        [LispFunction("SelectUserLayerObjects")]

        public static void
            SelectUserLayerObjects
            (ResultBuffer Arguments)
        {
            Array argArray = Arguments.AsArray();
            // Only the first argument is read and it must be a text value, or the cast throws
            // InvalidCastException; any further arguments are ignored.
            string userLayerName =
                (string)((TypedValue)argArray.GetValue(0)).Value;

            // The layer joins the user's breakline layers that AseSurfaceBuild adds to AseFG.TIN;
            // nothing is returned to the LISP caller.
            AseSurfaces.arlUserBreaklineLayers.Add(userLayerName);
        }
        //===============================
        [LispFunction("EgSurfaceSet2")]
        public static
          ResultBuffer
          EgSurfaceSet2(ResultBuffer Arguments)
        {
            string rtnSurfaceName;        //  returned value

            // The whole argument buffer is handed over; the surface name EgSurfaceLoadString
            // returns is sent back to LISP as text.
            rtnSurfaceName = AseSurfaces.EgSurfaceLoadString(Arguments);

            return new ResultBuffer
                (new TypedValue((Int32)LispDataType.Text, rtnSurfaceName));
        }
        //===========================================
        // Method for lisp function call 'EgSurfaceModify20121102'
        //===========================================
        [LispFunction("EgSurfaceModify20121102")]
        public ResultBuffer
            EgSurfaceModify20121102(ResultBuffer Arguments)
        {
            string rtnValue = "";
            string acPath;

            Array argArray = Arguments.AsArray();

            // Index 1 is read, so the caller must pass at least two arguments or GetValue throws
            // IndexOutOfRangeException; the first argument is ignored. For
            // (EgSurfaceModify20121102 1 "abc") acPath becomes "abc", and Convert.ToString also
            // turns a numeric second argument into its text.
            acPath = System.Convert.ToString(
              ((TypedValue)argArray.GetValue(1)).Value);

            rtnValue = AseSurfaces.EgSurfaceManager(acPath);

            // Storing the result in the shared static makes the chosen surface visible to other
            // code through AseSurfaces.sSurfaceEG, the same field the surface list dialog writes;
            // the same string is also returned to LISP.
            AseSurfaces.sSurfaceEG = rtnValue;

            return new ResultBuffer(new TypedValue((Int32)LispDataType.Text, rtnValue));
        }
        //=====================================================
        public static void EgSurfaceModify()
        {
            // Follows the same flow as EgSurfaceModify20121102, but the data path comes from
            // AseDesign.aseRefreshDataPath instead of a LISP argument, and the result is only
            // stored in AseSurfaces.sSurfaceEG, not returned.
            string rtnValue = "";
            string acPath;

            acPath = AseDesign.aseRefreshDataPath();

            rtnValue = AseSurfaces.EgSurfaceManager(acPath);

            AseSurfaces.sSurfaceEG = rtnValue;
        }
        //=====================================================
        //===========================================
        //      Method Set for 'AseSurfaces.cs'  7.21.2009
        //===========================================
        [LispFunction("CreateAseTinSurface")]
        public ResultBuffer
            CreateAseTinSurface(ResultBuffer Arguments)
        {
            string rtnValue;        //  returned value

            // Arguments is not passed on, so any values the LISP caller supplies have no effect on
            // the surface created.
            rtnValue = AseSurfaces.CreateAseTinSurfaceMethod();

            return new ResultBuffer(new TypedValue((Int32)LispDataType.Text, rtnValue));
        }
        //===========================================
        [LispFunction("CreateEmptySurface")]
        public ResultBuffer
            CreateEmptySurface(ResultBuffer Arguments)
        {
            string rtnValue;        //  returned value

            // Unlike CreateAseTinSurface, the argument buffer is forwarded, so
            // CreateEmptySurfaceMethod decides which arguments the empty surface needs.
            rtnValue = AseSurfaces.CreateEmptySurfaceMethod(Arguments);

            return new ResultBuffer(new TypedValue((Int32)LispDataType.Text, rtnValue));
        }
        //===========================================
        public static void AddAseBreakLines_0()
        {
        }
        //===========================================
        public void CreateEmptyTinVolumeSurface_0(ResultBuffer Arguments)
        {
        }
        //===========================================
        //      Method Set for 'AseCommandInterface.cs'
        //            7.21.2009 to 10.6.2013
        //===========================================
        //___________________________________________________________
        //
        // Hello test
        //
        [LispFunction("c:helloworld")]
        public void hw(ResultBuffer args)
        {
            // The editor is looked up at call time, so the message goes to the drawing active when
            // the function is invoked.
            Editor acDocEd =
                Application.DocumentManager.MdiActiveDocument.Editor;
            acDocEd.WriteMessage("\n" + "Hello World!" + "\n");
        }
        //_______________________________________________________
        //
        //          testing method passing  TypedValue   
        //
        [LispFunction("getArg")]
        public ResultBuffer
           dNetLispDemo02(ResultBuffer myLispArgs)
        {
            Editor pEd =
              Application.DocumentManager.MdiActiveDocument.Editor;

            // A null buffer is reported here instead of calling AsArray on it, and the same null
            // is returned below.
            if (myLispArgs == null)
                System.Windows.Forms.MessageBox.Show(
                 "No Arguments passed to the .NET function!");
            else
            {
                Array arrayLispArgs = myLispArgs.AsArray();
                TypedValue value = new TypedValue();
                // For (getArg 1 "a") the count is 2 and the loop shows arguments 0 and 1.
                int argsCount = arrayLispArgs.Length;
                System.Windows.Forms.MessageBox.Show(
                  "'" + argsCount.ToString() + "'" +
                  " arguments were passed to the .NET method." + "\n");
                for (int ctr = 0; ctr < argsCount; ctr++)
                {
                    // Each argument gets its own message box showing its TypeCode and value text,
                    // so a call with many arguments means many boxes to dismiss one after another.
                    value = (TypedValue)arrayLispArgs.GetValue(ctr);
                    System.Windows.Forms.MessageBox.Show(
                     "TypeCode of argument #'" +
                       ctr.ToString() + "' = " +
                         value.TypeCode.ToString() +
                          "\nValue of argument = " +
                            value.Value.ToString());
                }
            }

            // The buffer is returned unchanged, so the LISP caller gets back exactly the arguments
            // it passed.
            return myLispArgs;
        }
        //___________________________________________________________
        //
        // ACommand to demonstrate access to document
        // information using the .NET API
        //
        [CommandMethod("acCivil3dInfo", CommandFlags.Modal)]
        public void acCivil3dInfo()
        {
            // Each id collection is read once and its Count used both for the message and for the
            // fields. With 3 alignments, 1 site and 2 surfaces the command line shows "This
            // drawing contains 3 alignments, 1 sites and 2 surfaces." and the fields receive 3, 1
            // and 2.
            CivilDocument acCivDoc = CivilApplication.ActiveDocument;

            //Extract the Info
            ObjectIdCollection pAlignmentIds = acCivDoc.GetAlignmentIds();
            ObjectIdCollection pSiteIds = acCivDoc.GetSiteIds();
            ObjectIdCollection pSurfaceIds = acCivDoc.GetSurfaceIds();

            //Print the Info
            string acInfoMessage = string.Format(
                "\nThis drawing contains {0} alignments, {1} sites and {2} surfaces.\n"
                , pAlignmentIds.Count, pSiteIds.Count, pSurfaceIds.Count);

            //Provide the count to class accessors (testing accessor ,etc.)
            iAlignmentsCount = pAlignmentIds.Count;
            iSitesCount = pSiteIds.Count;
            iSurfacesCount = pSurfaceIds.Count;

            //write the output string to the command line
            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            Editor acEditorCase = acDoc.Editor;

            acEditorCase.WriteMessage(acInfoMessage);
            //______________________________________________________

        }
        //===========================================
        [CommandMethod("ProtoType")]
        public static void
          ProtoType()
        {
            int alphaInt = 0;
            alphaInt = alphaInt + 1;
        }
        //===========================================
        [CommandMethod("ProtoTypeDialog")]
        public static void
          ProtoTypeDialog()
        {
            System.Windows.Forms.Form acDisplaySettings = new AseDisplaySettings();

            Application.ShowModalDialog(acDisplaySettings);
        }
        //==========================================================
        //                 Design options --  
        //    Design Environment Managment .cs
        //---------------------------------------------------------
        public static void
            aseAuthorize()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            // Queued text runs only after this method returns, so the registry read below takes
            // place before check_auth is evaluated; the lock is held only while the string is
            // queued and ends with the using block.
            using (acDoc.LockDocument())
            {
                // The parentheses make AutoCAD evaluate the text as a LISP expression and the
                // trailing space acts as Enter; the flags activate the document, do not wrap up an
                // inactive document and do not echo the text.
                acDoc.SendStringToExecute("( check_auth ) ", true, false, false);
            }

            // refresh data path registry lookup
            AseDesign.sDataPath = AseRegistry.RegKeyActiveDataPathGet();
        } // End aseAuthorize

        public static void aseBasinFrameWorkOff()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                // Same lock-and-queue pattern as aseAuthorize, here evaluating the
                // BasinFrameWorkOff LISP function.
                acDoc.SendStringToExecute("( BasinFrameWorkOff ) ", true, false, false);
            }
        }

        //===========================================
        //   Pass on old EG surface selection dialog
        //===========================================
        public static void
            aseSurfaceSelectEg()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            // The text is a LISP call passing a one-item list built from the LISP variable
            // data_path, so its value is whatever that variable holds in the drawing's LISP
            // session when the queued text runs.
            acDoc.SendStringToExecute("( EgSurfaceModify( List data_path ) ) ", true, false, false);
        } // End aseSurfaceSelectEg
        //===========================================
        public static void aseDesignPreferencesMarkers()
        {
            // The aseDesignPreferences methods below share one shape: fetch the active document
            // and queue a single command name that opens a dialog.
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            // Without parentheses the text is entered as a command name, so DIALOG_DESIGN_MARKERS
            // must be defined as a command in the drawing when the text runs; the trailing space
            // ends the input.
            acDoc.SendStringToExecute("DIALOG_DESIGN_MARKERS ", true, false, false);

        } // End aseDesignPreferencesMarkers
        //===========================================
        public static void aseDesignPreferencesFlowLabels()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            acDoc.SendStringToExecute("DIALOG_FLOW_LABELS ", true, false, false);

        } // End aseDesignPreferencesFlowLabels
        //===========================================
        public static void aseDesignPreferencesLinks()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            acDoc.SendStringToExecute("DIALOG_LINKS_CONNECTIONS ", true, false, false);

        } // End aseDesignPreferencesLinks
        //===========================================
        public static void aseDesignPreferencesPadDesign()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            acDoc.SendStringToExecute("DIALOG_FINISHED_FLOORS ", true, false, false);

        } // End aseDesignPreferencesPadDesign
        //===========================================
        public static void aseDesignPreferencesPadLabels()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            acDoc.SendStringToExecute("DIALOG_FINISHED_FLOOR_LABEL_FORMAT ", true, false, false);

        } // End aseDesignPreferencesPadLabels
        //===========================================
        public static void aseDesignPreferencesPadTies()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            acDoc.SendStringToExecute("DIALOG_PAD_TIES ", true, false, false);

        } // End aseDesignPreferencesPadTies
        //===========================================
        public static void aseDesignPreferencesWalls()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            acDoc.SendStringToExecute("DIALOG_RETAINING_WALLS ", true, false, false);

        } // End aseDesignPreferencesWalls
        //===========================================
        public static void aseDesignPreferencesRoadModels()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            acDoc.SendStringToExecute("DIALOG_3DRM_PREFS_SITE ", true, false, false);

        } // End aseDesignPreferencesRoadModels

        public static void aseDesignSurfaceModifyEg()
        {
            // Delegates to EgSurfaceModify, so the data path comes from
            // AseDesign.aseRefreshDataPath and the result lands in AseSurfaces.sSurfaceEG.
            EgSurfaceModify();

        } // End aseDesignSurfaceModifyEg
        //===========================================
        public static void aseDesignAlignmentFeatures()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            // Queued as a command name like the preference dialogs, with the same trailing space
            // to end input.
            acDoc.SendStringToExecute("DIALOG_ALIGNMENT_FEATURES ", true, false, false);

        }
        //===========================================
        public static void aseDesignProjectParameters()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            acDoc.SendStringToExecute("EDIT_PROJECT_PARAMETERS ", true, false, false);

        }// End aseDesignProjectParameters
        //===========================================
        public static void aseDesignAudit()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                // The audit dialog is queued under a document lock, the same pattern every paving
                // feature method below uses.
                acDoc.SendStringToExecute("DIALOG_MANUAL_AUDITING ", true, false, false);
            }
        }
        //===========================================
        public static void asePavingFeaturesEdit()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                acDoc.SendStringToExecute("DATA_EDIT_BC-HT ", true, false, false);
            }
        }
        //===========================================
        public static void asePavingFeaturesPurgeAll()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                acDoc.SendStringToExecute("FEAT_DEFS_PURGE ", true, false, false);
            }

        }
        //===========================================
        public static void
          PavingFeaturesGradeBreakDefineCL()
        {
            // The ten grade-break define and undefine methods below differ only in the queued
            // command name, one each for CL, L1, R1, L2 and R2. Define commands use the
            // DATA_DEFINE_GB_xx-IB form while undefine and display use DATA_..._GRADE-BREAK_xx, so
            // a new side needs a name in each form.
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                //     grade break
                //       define  CL
                acDoc.SendStringToExecute("DATA_DEFINE_GB_CL-IB ", true, false, false);

            }
        }
        //===========================================
        public static void
          PavingFeaturesGradeBreakDefineL1()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                //     grade break
                //       define  L1
                acDoc.SendStringToExecute("DATA_DEFINE_GB_L1-IB ", true, false, false);
            }
        }
        //===========================================
        public static void
          PavingFeaturesGradeBreakDefineR1()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                //     grade break
                //       define  R1
                acDoc.SendStringToExecute("DATA_DEFINE_GB_R1-IB ", true, false, false);
            }
        }
        //===========================================
        public static void
          PavingFeaturesGradeBreakDefineL2()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                //     grade break
                //       define  L2
                acDoc.SendStringToExecute("DATA_DEFINE_GB_L2-IB ", true, false, false);
            }

        }
        //===========================================
        public static void
          PavingFeaturesGradeBreakDefineR2()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                //     grade break
                //       define  R2
                acDoc.SendStringToExecute("DATA_DEFINE_GB_R2-IB ", true, false, false);
            }

        }
        //===========================================
        public static void
          PavingFeaturesGradeBreakUndefineCL()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                //     grade break
                //       undefine  CL
                acDoc.SendStringToExecute("DATA_UNDEFINE_GRADE-BREAK_CL ", true, false, false);
            }
        }
        //===========================================
        public static void
          PavingFeaturesGradeBreakUndefineL1()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                //     grade break
                //       undefine L1
                acDoc.SendStringToExecute("DATA_UNDEFINE_GRADE-BREAK_L1 ", true, false, false);
            }
        }
        //===========================================
        public static void
          PavingFeaturesGradeBreakUndefineR1()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                //     grade break
                //       undefine  R1
                acDoc.SendStringToExecute("DATA_UNDEFINE_GRADE-BREAK_R1 ", true, false, false);
            }
        }
        //===========================================
        public static void
          PavingFeaturesGradeBreakUndefineL2()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            using (acDoc.LockDocument())
            {
                //     grade break
                //       undefine  L2
                acDoc.SendStringToExecute("DATA_UNDEFINE_GRADE-BREAK_L2 ", true, false, false);
            }
        }
        //===========================================
        public static void
          PavingFeaturesGradeBreakUndefineR2()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                //     grade break
                //       undefine  R2
                acDoc.SendStringToExecute("DATA_UNDEFINE_GRADE-BREAK_R2 ", true, false, false);
            }
        }
        //===========================================
        //
        //  new display grade breaks options
        //    7.27.2009
        //===========================================
        public static void
          PavingFeaturesGradeBreakDisplayCL()
        {
            // The display methods mirror the undefine set, with DISPLAY in place of UNDEFINE in
            // the queued command name.
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                //     grade break
                //       display  CL
                acDoc.SendStringToExecute("DATA_DISPLAY_GRADE-BREAK_CL ", true, false, false);
            }
        }
        //===========================================
        public static void
          PavingFeaturesGradeBreakDisplayL1()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                //     grade break
                //       display  L1
                acDoc.SendStringToExecute("DATA_DISPLAY_GRADE-BREAK_L1 ", true, false, false);
            }
        }
        //===========================================
        public static void
          PavingFeaturesGradeBreakDisplayR1()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                //     grade break
                //       display  R1
                acDoc.SendStringToExecute("DATA_DISPLAY_GRADE-BREAK_R1 ", true, false, false);

            }
        }
        //===========================================
        public static void
          PavingFeaturesGradeBreakDisplayL2()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                //     grade break
                //       display  L2
                acDoc.SendStringToExecute("DATA_DISPLAY_GRADE-BREAK_L2 ", true, false, false);
            }
        }
        //===========================================
        public static void
          PavingFeaturesGradeBreakDisplayR2()
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                //     grade break
                //       display  R2
                acDoc.SendStringToExecute("DATA_DISPLAY_GRADE-BREAK_R2 ", true, false, false);
            }
        }      
        //===========================================
        public static void
        aseDesignCreateVolumeSurface0()
        {
        }
        //===========================================
        public static void
        aseDesignSurfaceVolumeUpdate_0()
        {
        }
        //===========================================
        public static void AseDataPathEnsureRecord()

        {
            // Queues the DATA_PATH_IDENTIFY LISP expression under a lock; as with aseAuthorize,
            // anything it sets becomes available only after the caller returns and the queued text
            // has run.
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                acDoc.SendStringToExecute("( DATA_PATH_IDENTIFY ) ", true, false, false);
            }

        }
    }
}//END NAMESPACE
