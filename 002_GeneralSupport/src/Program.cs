/*
 * Commands that save the main AutoCAD window's position, size and state under one per-user
 * registry key and later put the window back from those values. Position and size are taken by
 * parsing the text form of the window's Point and Size and are stored as integers. The position
 * command first writes the state as Maximized, and the resize command overwrites it with the real
 * state. WindowResizeForTep needs all four numbers, so WindowPositionStore and WindowSizeStore
 * must run first, and WindowStateRestore acts only when the stored state is Maximized.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

namespace GeneralSupport
{
    public class Program
    {
        [CommandMethod("WindowPositionStore")]
        public static void WindowPositionStore()
        {
            System.Drawing.Point appLocation = Autodesk.AutoCAD.ApplicationServices.Application.MainWindow.Location;

            // Point.ToString gives text such as {X=-8,Y=-8}, with X at index 1 and the comma at
            // index 5. The X value starts two characters after X and runs to the comma, giving -8,
            // and the Y value runs from two characters past Y up to the closing brace.
            string stringLocation = appLocation.ToString();
            int indexOfX, indexOfY, indexOfEnd, indexOfComma;
            string stringPositionX, stringPositionY;
            
            indexOfX = stringLocation.IndexOf("X");
            indexOfY = stringLocation.IndexOf("Y");
            indexOfEnd = stringLocation.IndexOf("}");
            indexOfComma = stringLocation.IndexOf(",");

            stringPositionX = stringLocation.Substring(indexOfX + 2, indexOfComma - (indexOfX + 2));
            stringPositionY = stringLocation.Substring(indexOfY + 2, indexOfEnd - (indexOfY + 2));

            // Convert.ToInt32 throws a FormatException if the cut text is not a whole number, and
            // the command then ends before anything is stored.
            int posX = Convert.ToInt32(stringPositionX);
            int posY = Convert.ToInt32(stringPositionY);


            // Store the values in the Windows registry

            if (Registry.GetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "PositionX", null) == null)
            {
                Registry.CurrentUser.CreateSubKey("Software\\MellaRix\\AutoCAD\\Window").Close();
            }
            if (Registry.GetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "PositionY", null) == null)
            {
                Registry.CurrentUser.CreateSubKey("Software\\MellaRix\\AutoCAD\\Window").Close();
            }
            Registry.CurrentUser.CreateSubKey("Software\\MellaRix\\AutoCAD\\Window").Close();

            // SetValue with an int writes a DWORD, which WindowResizeForTep later casts straight
            // back to int.
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "PositionX", posX);
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "PositionY", posY);
            // The state is written as Maximized here whatever the window's current state;
            // WindowStateStore later replaces it with the real state.
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "State", "Maximized");
        }

        [CommandMethod("WindowSizeStore")]
        public static void WindowSizeStore()
        {
            System.Drawing.Size appSize = Autodesk.AutoCAD.ApplicationServices.Application.MainWindow.Size;

            // Size.ToString gives text such as {Width=1920, Height=1080}. The width starts six
            // characters after W, skipping Width=, at index 7 and runs to the comma at index 11,
            // giving 1920. The first e is the one in Height, so six characters past it skips
            // eight= and runs to the closing brace, giving 1080.
            string stringSize = appSize.ToString();
            int indexOfW, indexOfH, indexOfE, indexOfEnd, indexOfComma;
            string stringWidth, stringHeight;

            indexOfW = stringSize.IndexOf("W");
            indexOfH = stringSize.IndexOf("H");
            indexOfE = stringSize.IndexOf("e");
            indexOfEnd = stringSize.IndexOf("}");
            indexOfComma = stringSize.IndexOf(",");

            stringWidth = stringSize.Substring(indexOfW + 6, indexOfComma - (indexOfW + 6));
            stringHeight = stringSize.Substring(indexOfE + 6, indexOfEnd - (indexOfE + 6));

            int width = Convert.ToInt32(stringWidth);
            int height = Convert.ToInt32(stringHeight);


            // Store the values in the Windows registry

            if (Registry.GetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "Width", null) == null)
            {
                Registry.CurrentUser.CreateSubKey("Software\\MellaRix\\AutoCAD\\Window").Close();
            }
            if (Registry.GetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "Height", null) == null)
            {
                Registry.CurrentUser.CreateSubKey("Software\\MellaRix\\AutoCAD\\Window").Close();
            }

            Registry.SetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "Width", width);
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "Height", height);
        }

        public static void WindowStateStore()
        {
            // Stores the name of the window state value, such as Normal or Maximized, which
            // WindowStateRestore compares against Maximized.
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "State", Autodesk.AutoCAD.ApplicationServices.Application.MainWindow.WindowState.ToString());
        }

        [CommandMethod("WindowStateRestore")]
        public static void WindowStateRestore()
        {
            // A missing value reads as null and any other state fails the comparison, so in both
            // cases the window is left alone.
            if ((string)Registry.GetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "State", null) == "Maximized")
            {
                // By restoring the state first and then changing to maximized, we don't have the AutoCAD program resizing down a bit before
                // going full size after loading.

                Autodesk.AutoCAD.ApplicationServices.Application.MainWindow.WindowState
                = Autodesk.AutoCAD.Windows.Window.State.Normal;
                Autodesk.AutoCAD.ApplicationServices.Application.MainWindow.WindowState
                = Autodesk.AutoCAD.Windows.Window.State.Maximized;
            }
        }

        [CommandMethod("WindowResizeForTep")]
        public static void WindowResizeForTep()
        {
            // This may be overkill.  If one exists, they probably all exist...

            if (
                
                (Registry.GetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "PositionX", null) != null)
                &&
                (Registry.GetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "PositionY", null) != null)
                &&
                (Registry.GetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "Width", null) != null)
                &&
                (Registry.GetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "Height", null) != null)

               )
            {
                // The current state is recorded before the window is moved and resized, so it
                // reflects the window as it was beforehand.
                WindowStateStore();

                // Each cast to int relies on the value being the DWORD written by the store
                // commands.
                int posX = (int)Registry.GetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "PositionX", null);
                int posY = (int)Registry.GetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "PositionY", null);
                int width = (int)Registry.GetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "Width", null);
                int height = (int)Registry.GetValue("HKEY_CURRENT_USER\\Software\\MellaRix\\AutoCAD\\Window", "Height", null);

                System.Drawing.Size size = new System.Drawing.Size(width, height);
                System.Drawing.Point position = new System.Drawing.Point(posX, posY);

                // Location is set before Size, so the window is moved to the stored top-left
                // corner and then resized from there.
                Autodesk.AutoCAD.ApplicationServices.Application.MainWindow.Location = position;
                Autodesk.AutoCAD.ApplicationServices.Application.MainWindow.Size = size;  
            }
            else
            {
                MessageBox.Show("AutoCAD window 'location', 'size' and 'active state' values have not been stored.");
            }
        }

        [LispFunction("NetProjectSplashWindow")]
        public ResultBuffer NetProjectSplashWindow(ResultBuffer LispArguments)
        {
            // Returns the Lisp arguments unchanged, so the Lisp caller gets back exactly the list
            // it passed.
            return LispArguments;
        }

        [CommandMethod("acHelloWorld")]
        public void HelloWorld2()
        {
            System.Windows.Forms.MessageBox.Show("Sam added a new public method to the 'GeneralSupport' namespace class 'Class1'");
        }

        [CommandMethod("PavingReferenceSelectNet")]
        public void PavingReferenceSelectNet()
        {
            using (Form PavingReferenceSelect = new PavingReference())
            {
                // ShowModalDialog blocks until the dialog closes, and the dialog's Apply button
                // writes the chosen references to the registry itself.
                Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(PavingReferenceSelect);
            }
        }
    }
}
