/*
 * Builds selection filters from DXF-coded type-value pairs and runs them against the active
 * drawing, or prompts the user to pick objects. The static filter methods each build an array in
 * which top-level entries are combined with AND and bracketed operator entries group alternatives.
 * They call SelectAll and hand the raw set back to their callers. The command methods instead use
 * GetSelection inside a transaction to recolour picked entities, collect their layer names, or
 * count picks that carry a registered application's extended data. No state is shared between
 * methods; each reads the active document's editor when it is called.
 */
using System.Collections;

//Acad Application
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using acApp = Autodesk.AutoCAD.ApplicationServices.Application;

////Acad Database
using Autodesk.AutoCAD.DatabaseServices;

////Acad Geometry
using Autodesk.AutoCAD.Geometry;

////Acad Interface
using Autodesk.AutoCAD.EditorInput;

namespace CS
{
    /* 
    11/30/2012
    NEW filter selections
    1) FilterSelectionSet()   //base
    2) FilterSelectionUserLayer20121102()  //still base
    3) FilterSelectionUserLayer   //current
    4) FilterSelectionUserLayer20121026()
    5) FilterSelectionAseLayersFuture()
    6) FilterSelectionAseLayers()   //compiled
    7) FilterSelectionAseLayers20121118()
    8) SelectObjectsOnscreen()
    9) GetLayerNamesScreenSelections()
    10) FilterXdata()
    */

    public class CsSelection  //See line 1-4
    {
        public static SelectionSet FilterSelectionSet()
        {
            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
            TypedValue[] tv = new TypedValue[5];
            // The operator pair brackets the alternatives, while the layer entry after the closing
            // bracket sits at top level, so the filter means (LINE or ARC) and on layer
            // C-WATR-PIPE; a polyline on that layer is left out.
            tv.SetValue(new TypedValue((int)DxfCode.Operator, "<OR"), 0);
            tv.SetValue(new TypedValue((int)DxfCode.Start, "LINE"), 1);
            tv.SetValue(new TypedValue((int)DxfCode.Start, "ARC"), 2);
            tv.SetValue(new TypedValue((int)DxfCode.Operator, "OR>"), 3);
            tv.SetValue(new TypedValue((int)DxfCode.LayerName, "C-WATR-PIPE"), 4);
            SelectionFilter selFilter = new SelectionFilter(tv);
            PromptSelectionResult selRes = ed.SelectAll(selFilter);
            // When nothing matches, the status is not OK and Value is null, so callers get null
            // rather than an empty set.
            return selRes.Value;
        }

        //QUICK 12-11-21 FOR NEGATIVE LAYERS
        public static SelectionSet FilterSelectionUserLayer20121102(string sLayerName)
        {
            Editor edaF = Application.DocumentManager.MdiActiveDocument.Editor;
            TypedValue[] tvaF = new TypedValue[11];
            // The whole filter reads: not on layer 0, and of type POLYLINE, LINE or FEATURELINE,
            // and on sLayerName. Passing "0" therefore always returns nothing because the NOT
            // clause excludes it, while a wildcard such as "C-*" returns those types on every
            // layer whose name starts with C-.
            tvaF.SetValue(new TypedValue((int)DxfCode.Operator, "<AND"), 0);  //NEW
            tvaF.SetValue(new TypedValue((int)DxfCode.Operator, "<NOT"), 1);  //NEW
            tvaF.SetValue(new TypedValue((int)DxfCode.LayerName, "0"), 2);  //NEW
            tvaF.SetValue(new TypedValue((int)DxfCode.Operator, "NOT>"), 3);  //NEW
            tvaF.SetValue(new TypedValue((int)DxfCode.Operator, "<OR"), 4);
            // Type names match the DXF entity name exactly, so lightweight polylines (LWPOLYLINE)
            // are not matched by this entry.
            tvaF.SetValue(new TypedValue((int)DxfCode.Start, "POLYLINE"), 5);
            tvaF.SetValue(new TypedValue((int)DxfCode.Start, "LINE"), 6);
            tvaF.SetValue(new TypedValue((int)DxfCode.Start, "FEATURELINE"), 7);
            tvaF.SetValue(new TypedValue((int)DxfCode.Operator, "OR>"), 8);
            tvaF.SetValue(new TypedValue((int)DxfCode.LayerName, sLayerName), 9);  //NEW  sLayerName
            tvaF.SetValue(new TypedValue((int)DxfCode.Operator, "AND>"), 10);  //NEW
            SelectionFilter sfF = new SelectionFilter(tvaF);
            PromptSelectionResult srF = edaF.SelectAll(sfF);
            return srF.Value;
        }

        //QUICK 12-10-26
        public static SelectionSet FilterSelectionUserLayer(string sLayerName)
        {
            Editor edF = Application.DocumentManager.MdiActiveDocument.Editor;
            TypedValue[] tvF = new TypedValue[1];
            // Only the layer is tested, so every object type on sLayerName is returned, and unlike
            // the method above, layer 0 can be returned.
            tvF.SetValue(new TypedValue((int)DxfCode.LayerName, sLayerName), 0);  //NEW  sLayerName
            SelectionFilter sfF = new SelectionFilter(tvF);
            return edF.SelectAll(sfF).Value;
        }

        //QUICK 12-10-26
        public static SelectionSet FilterSelectionUserLayer20121026(string sLayerName)
        {
            Editor edaF = Application.DocumentManager.MdiActiveDocument.Editor;
            TypedValue[] tvaF = new TypedValue[1];
            // Same single-entry layer filter as FilterSelectionUserLayer.
            tvaF.SetValue(new TypedValue((int)DxfCode.LayerName, sLayerName), 0);
            SelectionFilter sfF = new SelectionFilter(tvaF);
            PromptSelectionResult srF = edaF.SelectAll(sfF);
            return srF.Value;
        }

        //QUICK
        public static SelectionSet FilterSelectionAseLayersFuture()
        {
            Editor edF = Application.DocumentManager.MdiActiveDocument.Editor;
            TypedValue[] tvF = new TypedValue[9];
            // Reads: on any of the four design layers, and of type POLYLINE. The explicit AND
            // wrapper gives the same result as the implicit top-level AND.
            tvF.SetValue(new TypedValue((int)DxfCode.Operator, "<AND"), 0);
            tvF.SetValue(new TypedValue((int)DxfCode.Operator, "<OR"), 1);
            tvF.SetValue(new TypedValue((int)DxfCode.LayerName, "_ASE-Design-Pads-Polylines"), 2);
            tvF.SetValue(new TypedValue((int)DxfCode.LayerName, "_ASE-Design-Pads-Ties"), 3);
            tvF.SetValue(new TypedValue((int)DxfCode.LayerName, "_ASE-Design-RoadSurfaceModels"), 4);
            tvF.SetValue(new TypedValue((int)DxfCode.LayerName, "_ASE-Design-Basins-FrameWork"), 5);
            tvF.SetValue(new TypedValue((int)DxfCode.Operator, "OR>"), 6);
            tvF.SetValue(new TypedValue((int)DxfCode.Start, "POLYLINE"), 7);
            tvF.SetValue(new TypedValue((int)DxfCode.Operator, "AND>"), 8);
            SelectionFilter sfF = new SelectionFilter(tvF);
            return edF.SelectAll(sfF).Value;
        }

        //QUICK
        public static SelectionSet FilterSelectionAseLayers()
        {
            Editor edF = Application.DocumentManager.MdiActiveDocument.Editor;
            TypedValue[] tvF = new TypedValue[6];
            // Any object type on any of these four layers is returned, with no type restriction.
            tvF.SetValue(new TypedValue((int)DxfCode.Operator, "<OR"), 0);
            tvF.SetValue(new TypedValue((int)DxfCode.LayerName, "_ASE-Design-Pads-Polylines"), 1);
            tvF.SetValue(new TypedValue((int)DxfCode.LayerName, "_ASE-Design-Pads-Ties"), 2);
            tvF.SetValue(new TypedValue((int)DxfCode.LayerName, "_ASE-Design-RoadSurfaceModels"), 3);
            tvF.SetValue(new TypedValue((int)DxfCode.LayerName, "_ASE-Design-Basins-FrameWork"), 4);
            tvF.SetValue(new TypedValue((int)DxfCode.Operator, "OR>"), 5);
            SelectionFilter sfF = new SelectionFilter(tvF);
            return edF.SelectAll(sfF).Value;
        }


        public static SelectionSet FilterSelectionAseLayers20121118()
        {
            Editor edF = Application.DocumentManager.MdiActiveDocument.Editor;
            TypedValue[] tvF = new TypedValue[5];
            // Like FilterSelectionAseLayers but without the basins framework layer, so objects
            // that are only on that layer are not returned.
            tvF.SetValue(new TypedValue((int)DxfCode.Operator, "<OR"), 0);
            tvF.SetValue(new TypedValue((int)DxfCode.LayerName, "_ASE-Design-Pads-Polylines"), 1);
            tvF.SetValue(new TypedValue((int)DxfCode.LayerName, "_ASE-Design-Pads-Ties"), 2);
            tvF.SetValue(new TypedValue((int)DxfCode.LayerName, "_ASE-Design-RoadSurfaceModels"), 3);
            tvF.SetValue(new TypedValue((int)DxfCode.Operator, "OR>"), 4);
            SelectionFilter sfF = new SelectionFilter(tvF);
            return edF.SelectAll(sfF).Value;
        }

        /// <summary>
        /// Registered as a drawing command; it prompts the user to pick objects and sets every
        /// picked entity to colour index 3, which is green in the AutoCAD Color Index.
        /// </summary>
        [CommandMethod("SelectObjectsOnscreen")]
        public static void SelectObjectsOnscreen()
        {
            Document acDoc = acApp.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;
            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                PromptSelectionResult acSSPrompt = acDoc.Editor.GetSelection();
                if (acSSPrompt.Status == PromptStatus.OK)
                {
                    SelectionSet acSSet = acSSPrompt.Value;
                    foreach (SelectedObject acSSObj in acSSet)
                    {
                        if (acSSObj != null)
                        {
                            // ForWrite is needed to change the colour; the as-cast yields null for
                            // anything that is not an Entity, and the check below skips it.
                            Entity acEnt = acTrans.GetObject(acSSObj.ObjectId,
                                                             OpenMode.ForWrite) as Entity;
                            if (acEnt != null)
                            {
                                acEnt.ColorIndex = 3;
                            }
                        }
                    }
                    // The commit is reached only after a successful pick; on cancel the
                    // transaction is disposed uncommitted, so no colour change is kept.
                    acTrans.Commit();
                }
            }
        }

        /// <summary>
        /// Prompts the user for a selection and returns the layer name of each picked entity in
        /// pick order. Duplicates are kept, so three objects on one layer give three equal entries.
        /// Cancelling returns an empty list.
        /// </summary>
        public static System.Collections.ArrayList GetLayerNamesScreenSelections()
        {
            System.Collections.ArrayList returnLayerList = new System.Collections.ArrayList();
            Document acDoc = acApp.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;
            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                PromptSelectionResult acSSPrompt = acDoc.Editor.GetSelection();
                if (acSSPrompt.Status == PromptStatus.OK)
                {
                    SelectionSet acSSet = acSSPrompt.Value;
                    foreach (SelectedObject acSSObj in acSSet)
                    {
                        if (acSSObj != null)
                        {
                            // Opening ForRead is enough here; the transaction is never committed
                            // because nothing is modified.
                            Entity acEnt = acTrans.GetObject(acSSObj.ObjectId,
                                                             OpenMode.ForRead) as Entity;
                            if (acEnt != null)
                            {
                                returnLayerList.Add(acEnt.Layer);
                            }
                        }
                    }
                }
            }
            return returnLayerList; 
        }

        //working
        [CommandMethod("FilterXdata")]
        public static void FilterXdata()
        {
            // Counts the objects the user picks that pass the filter and reports the count in an
            // alert dialog.
            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;
            Editor acEd = Application.DocumentManager.MdiActiveDocument.Editor;
            TypedValue[] acTypeValArray = new TypedValue[2]; //initialize typed value array
            // Index 0 is written four times and only the last write stays, so the Start entry does
            // not take part in the final filter. The filter ends as layer C-WATR-PIPE and extended
            // data registered under MY_APP, and these two are combined with AND.
            acTypeValArray.SetValue(new TypedValue((int)DxfCode.Start, "C-WATR-PIPE"), 0);
            acTypeValArray.SetValue(new TypedValue((int)DxfCode.LayerName, "C-WATR-PIPE"), 0); // on C-WATR-PIPE layer
            acTypeValArray.SetValue(new TypedValue((int)DxfCode.ExtendedDataRegAppName, "MY_APP"), 1); // With xdata of MY_APP
            acTypeValArray.SetValue(new TypedValue((int)DxfCode.LayerName, "C-WATR-PIPE"), 0); // on C-WATR-PIPE layer
            acTypeValArray.SetValue(new TypedValue((int)DxfCode.LayerName, "C-WATR-PIPE"), 0); // on C-WATR-PIPE layer
            SelectionFilter acSelect = new SelectionFilter(acTypeValArray); //initialize selection filter with typedvalue array
            // A filtered GetSelection lets the user pick freely but keeps only matching objects;
            // picks without that application's extended data are dropped without any message.
            PromptSelectionResult acSSPrompt = acEd.GetSelection(acSelect); //get selection set with filter
            if (acSSPrompt.Status == PromptStatus.OK)
            {
                SelectionSet acSSet = acSSPrompt.Value;
                acApp.ShowAlertDialog("Number of objects selected: "
                   + acSSet.Count.ToString());
            }
            else
            {
                // Reached on cancel and also when no picked object passes the filter, because an
                // empty filtered pick does not return OK.
                acApp.ShowAlertDialog("Number of objects selected: 0");
            }
        }

    }
}
