/*
 * Reads and writes plain text files, building each path from a folder, a base name and an
 * extension joined with a backslash. The writers replace any existing file. One reader returns
 * only the first line. The other returns every line and turns a missing file into a placeholder
 * entry instead of an exception.
 */
using System.Collections;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using System.IO;



namespace ValleZo
{
    public class AseFoldersFiles
    {
        /// AseFileWriterSingleLine
        /// <summary> writes a single line to a file</summary>
        /// <param name="sPath">export folder path</param>
        /// <param name="sFileName">export filename, without extension</param>
        /// <param name="sExtension">export filename extension</param>
        /// <param name="sFileContents">line to be written to the file</param>
        /// <returns>none</returns>
        /// <remarks>call to create new files</remarks>
        /// ------------------------------------------------------------------------
        public static void AseFileWriterSingleLine(string sPath, 
                                                   string sFileName, 
                                                   string sExtension, 
                                                   string sFileContents)
        {
            // The extension is appended with no dot, so it must include its own. For example,
            // ("C:/Temp", "log", ".txt") writes C:/Temp\log.txt. StreamWriter replaces an existing
            // file and writes UTF-8.
            // Leaving the using block flushes the buffered line to disk and releases the file, also
            // when the write fails.
            using (StreamWriter writer = new StreamWriter(sPath + "\\" + sFileName + sExtension))
            {
                writer.WriteLine(sFileContents);
            }
        }
        ///-------------------------------------------------------------------------
        /// AseFileWriterMultiLine
        /// <summary> 
        /// <para>writes lines from an arraylist to a file</para>
        /// </summary>
        /// <param name="sPath">export folder path</param>
        /// <param name="sFileName">export filename, without extension</param>
        /// <param name="sExtension">export filename extension</param>
        /// <param name="arlFileContents">lines to be written to the file</param>
        /// <returns>none</returns>
        /// <remarks>
        /// <para>shared for creating files from an arraylist
        ///       typically large quantities of information</para>
        /// </remarks>
        /// ------------------------------------------------------------------------
        public static void AseFileWriterMultiLine(string sPath,
                                                  string sFileName,
                                                  string sExtension,
                                                  ArrayList arlFileContents)
        {
            // Unlike the single-line writer, this one inserts a dot, so the extension is passed
            // without one. "txt" gives name.txt, while ".txt" gives name..txt.
            // Each element is cast to string as it is read, so a non-string element throws
            // InvalidCastException; the using block still closes the file. Lines are written in
            // list order.
            using (StreamWriter writer = new StreamWriter(sPath + @"\" + sFileName + "."
                                                       + sExtension))
            {
                foreach (string sLine in arlFileContents)
                {
                    writer.WriteLine(sLine);
                }
            }
        }

        public static string aseReadFileFirstLine(string sFilePathName)
        {
            string first = "";
            using (System.IO.StreamReader sr = new System.IO.StreamReader(sFilePathName))
            {
                // ReadLine returns null for an empty file, so the caller can receive null. A
                // missing file throws FileNotFoundException from the StreamReader constructor,
                // before this line runs.
                first = sr.ReadLine();
            }
            return first;
        }

        public static ArrayList AseFileReadLines(string sPath,
                                                 string sFileName,
                                                 string sExtension)
        {
            ArrayList arlReadFile = new ArrayList();

            // Builds the path the same way as the multi-line writer, with a dot inserted, so a
            // file it wrote can be read back with the same three arguments.
            string sFilePathName = (sPath + @"\" + sFileName + "." + sExtension);
    
            // A missing file gives a one-entry list holding "<File not found>" rather than an
            // exception. A caller cannot tell this apart from a file whose only line is that text.
            // An existing empty file gives an empty list.
            if (File.Exists(sFilePathName))
            {
                StreamReader reader = new StreamReader(sFilePathName);
                string sLineToRead = reader.ReadLine();
                // The loop ends at the null that ReadLine returns at end of file; a blank line is
                // read as "" and kept.
                while (sLineToRead != null)
                {
                    arlReadFile.Add(sLineToRead);
                    sLineToRead = reader.ReadLine(); 
                }
                reader.Close();
                reader.Dispose();
            }
            else
            {
                arlReadFile.Add("<File not found>");
            }

            return arlReadFile;
        }
    }
}
