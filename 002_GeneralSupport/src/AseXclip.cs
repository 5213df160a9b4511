/*
 * Defines the 2DXCLIP command. It asks for a block reference and two corners, then clips the
 * block's display to that rectangle by storing a spatial filter on the block. The picked points go
 * into one transaction, where they are converted into the block's own coordinates and turned into
 * a rectangular filter definition. That definition is saved in the block's extension dictionary
 * under the filter and spatial keys, replacing any earlier spatial filter, and a regen afterwards
 * makes the clip visible.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices.Filters;
using ValleZo;

namespace GeneralSupport
{
    public class AseXclip
    {
        /// <summary>
        /// These are the dictionary keys under which AutoCAD keeps block clip boundaries, so the
        /// filter written here is read as a normal clip. The filter dictionary sits in the block
        /// reference's extension dictionary and holds the spatial filter under the second key.
        /// </summary>
        private const string filterDictName = "ACAD_FILTER";
        private const string spatialName = "SPATIAL";
        
        [CommandMethod("2DXCLIP")]
        public static void clipBlockTest()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            // Select block to clip

            PromptEntityOptions peo = new PromptEntityOptions(
              "\nSelect a block reference to clip:"
            );
            peo.AllowNone = false;
            peo.SetRejectMessage("\nNot a block reference.");
            // Passing false lets classes derived from BlockReference through as well, not only
            // exact block references.
            peo.AddAllowedClass(typeof(BlockReference), false);

            PromptEntityResult er = ed.GetEntity(peo);
            // Cancelling at any prompt returns before a transaction starts, so nothing in the
            // drawing is changed.
            if (er.Status != PromptStatus.OK)
                return;

            // Select first corner of clip area

            PromptPointOptions ppo1 = new PromptPointOptions(
              "\nSelect first clip corner: "
            );
            ppo1.AllowNone = false;

            PromptPointResult ppr = ed.GetPoint(ppo1);
            if (ppr.Status != PromptStatus.OK)
                return;

            Point3d p1 = ppr.Value;

            // Select second corner of clip area

            PromptCornerOptions ppo2 = new PromptCornerOptions(
              "\nSelect second clip corner: "
            , p1);

            // GetCorner draws a rubber-band rectangle from the first corner while the second
            // corner is picked.
            ppr = ed.GetCorner(ppo2);
            if (ppr.Status != PromptStatus.OK)
                return;

            Point3d p2 = ppr.Value;

            // Now start the new transaction as we're ready to do our work

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // Open our block reference for read
                // (filters are stored in extension dictionaries)

                BlockReference br =
                  (BlockReference)tr.GetObject(er.ObjectId, OpenMode.ForRead);

                // Transform our two points into the block's local coordinates

                p1 = p1.TransformBy(br.BlockTransform.Inverse());
                // Both picks are in world coordinates. The inverse block transform maps them into
                // the block definition's space, because the clip boundary is stored there and
                // follows the reference's position, rotation and scale.
                p2 = p2.TransformBy(br.BlockTransform.Inverse());

                // Create the rectangle corner points

                Point2d x1 =
                  new Point2d(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y));
                // Sorting each axis gives lower-left and upper-right corners whatever the pick
                // order. For example, local points (10,5) and (2,8) become (2,5) and (10,8), and
                // these two points define a rectangular boundary.
                Point2d x2 =
                  new Point2d(Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));

                // Create our collection to hold these coordinates

                Point2dCollection pts = new Point2dCollection(2);
                pts.Add(x1);
                pts.Add(x2);

                // Our clipping definition will be created from this

                SpatialFilterDefinition sfd =
                  new SpatialFilterDefinition(
                    pts, Vector3d.ZAxis, 0.0, 0.0, 0.0, true
                  );

                // Create our new spatial filter

                SpatialFilter sf = new SpatialFilter();
                // The definition uses the Z axis as the boundary normal, zero elevation and zero
                // front and back clip distances, and it is enabled.
                sf.Definition = sfd;

                // If our extension dictionary hasn't been created yet, we'll
                // need to open the block reference for write to do so

                if (br.ExtensionDictionary == ObjectId.Null)
                {
                    // The reference was opened for read, so it must be upgraded to create the
                    // dictionary and is then downgraded back to read.
                    br.UpgradeOpen();
                    br.CreateExtensionDictionary();
                    br.DowngradeOpen();
                }

                // Get our extension dictionary

                DBDictionary dict =
                  (DBDictionary)tr.GetObject(
                    br.ExtensionDictionary,
                    OpenMode.ForWrite
                  );

                // If a filter is already defined, get it and replace the old
                // filter with the new. Otherwise we'll be adding a sub-dictionary
                // and adding the new filter to that.

                if (dict.Contains(filterDictName))
                {
                    DBDictionary filterDict =
                      (DBDictionary)tr.GetObject(
                        dict.GetAt(filterDictName), OpenMode.ForWrite
                      );
                    if (filterDict.Contains(spatialName))
                    {
                        // The old spatial filter is removed first so that the new filter is the
                        // only entry under the key.
                        filterDict.Remove(spatialName);
                    }
                    filterDict.SetAt(spatialName, sf);
                }
                else
                {
                    DBDictionary filterDict = new DBDictionary();

                    dict.SetAt(
                      filterDictName, filterDict
                    );
                    // The new sub-dictionary is owned by the extension dictionary and registered
                    // with the transaction, so it is saved on commit.
                    tr.AddNewlyCreatedDBObject(filterDict, true);

                    filterDict.SetAt(spatialName, sf);
                }

                // The filter is registered once, after either branch has given it an owner, so it
                // is stored whether it replaced an old filter or went into a new sub-dictionary.
                tr.AddNewlyCreatedDBObject(sf, true);

                // Commit the transaction

                tr.Commit();
            }

            // Update the display using the 'slow' Regen

            ed.Regen();
        }
    }
}
