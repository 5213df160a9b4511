/*
 * Stores and reads per-user settings in the Windows registry, seeding a default whenever a value
 * is missing so every getter returns something usable. Writes go through Registry.SetValue with a
 * full key path, which creates the key if needed and picks the stored kind from the runtime type:
 * int becomes a DWORD, string a String, string[] a MultiString, and double or bool is stored as
 * its ToString text. Each getter reads the value and, if it gets null, writes its default through
 * one of the store methods and reads it again. As a result, the first call on a fresh profile
 * saves the default for good. The getters depend on the key path fields at the end of the class,
 * which name keys under HKEY_CURRENT_USER.
 */
using System;
using System.Security.AccessControl;
using Microsoft.Win32;
using System.IO;

namespace ValleZo
{
    /// <summary>
    /// Every member is static, and all state lives either in the registry or in the public path
    /// fields, so nothing here needs an instance.
    /// </summary>
    public class AseRegistry   // convenience methods for use of Windows Registry
    {
        public static void RegistryRecordStringArray(string KeyName,
                                                     string SubKeyName,
                                                     string[] StringArray)
        {
            // Writes the value SubKeyName under the full key path KeyName, where
            // RegKeyStringArrayGet reads it. The array is stored as a MultiString.
            Microsoft.Win32.Registry.SetValue(KeyName, SubKeyName, StringArray);
        }

        public static void RegKeyStoreInt(string KeyName,
                                          string SubKeyName,
                                          int iValue)
        {
            // iValue is boxed as an int, so SetValue stores a DWORD. RegKeyIntegerGet depends on
            // this, because it reads the value back with a direct int cast.
            Microsoft.Win32.Registry.SetValue(KeyName, SubKeyName, iValue);
        }
        public static void RegKeyStoreDouble(string KeyName,
                                             string SubKeyName,
                                             double dblValue)
        {
            Microsoft.Win32.Registry.SetValue(KeyName, SubKeyName, dblValue);
        }
        public static void RegKeyStoreString(string KeyName,
                                             string SubKeyName,
                                             string String)
        {
            // Always stored as a String value, which the string getters read back with a direct
            // cast.
            Microsoft.Win32.Registry.SetValue(KeyName, SubKeyName, String);
        }
        public static void RegKeyStoreStringArray(string KeyName,
                                                  string SubKeyName,
                                                  string[] StringArray)
        {
            // Stored as a MultiString, the only kind that RegKeyStringArrayGet's string[] cast
            // accepts.
            Microsoft.Win32.Registry.SetValue(KeyName, SubKeyName, StringArray);
        }
        public static void RegKeyStoreBool(string KeyName,
                                           string SubKeyName,
                                           bool BoolValue)
        {
            // Stored as the text "True" or "False", which Convert.ToBoolean in RegKeyBoolGet
            // parses back.
            Microsoft.Win32.Registry.SetValue(KeyName, SubKeyName, BoolValue);
        }
        public static double RegKeyDoubleGet(string KeyName, string SubKeyName)
        {
            // GetValue returns null both when the key is missing and when the value is missing,
            // because null is passed as the default, so either case falls to the seeding branch.
            if (Microsoft.Win32.Registry.GetValue(KeyName, SubKeyName, null) != null)
            {
                return Convert.ToDouble(Microsoft.Win32.Registry.GetValue(KeyName, SubKeyName, null));
            }
            else
            {
                // Seeds 1, which is stored as the text "1" and read back as 1.0.
                RegKeyStoreDouble(KeyName, SubKeyName, 1);
                return Convert.ToDouble(Microsoft.Win32.Registry.GetValue(KeyName, SubKeyName, null));
            }
        }
        public static int RegKeyIntegerGet(string KeyName, string SubKeyName)
        {
            if (Microsoft.Win32.Registry.GetValue(KeyName, SubKeyName, null) != null)
            {
                // The direct cast only succeeds for a DWORD; a value under this name written as
                // text, for example by RegKeyStoreString, throws InvalidCastException.
                return (int)Microsoft.Win32.Registry.GetValue(KeyName, SubKeyName, null);
            }
            else
            {
                // Seeds 0 as a DWORD, so the cast on the reread succeeds.
                RegKeyStoreInt(KeyName, SubKeyName, 0);
                return (int)Microsoft.Win32.Registry.GetValue(KeyName, SubKeyName, null);
            }
        }
        public static string RegKeyStringGet(string KeyName, string SubKeyName)
        {
            if (Microsoft.Win32.Registry.GetValue(KeyName, SubKeyName, null) != null)
            {
                // The cast succeeds only for a string value; a DWORD or MultiString under the same
                // name throws InvalidCastException.
                return (string)Microsoft.Win32.Registry.GetValue(KeyName, SubKeyName, null);
            }
            else
            {
                // Seeds the empty string, so on a fresh profile the caller gets "" rather than
                // null.
                RegKeyStoreString(KeyName, SubKeyName, "");
                return (string)Microsoft.Win32.Registry.GetValue(KeyName, SubKeyName, null);
            }
        }
        public static string[] RegKeyStringArrayGet(string KeyName, string SubKeyName)
        {
            if (Microsoft.Win32.Registry.GetValue(KeyName, SubKeyName, null) != null)
            {
                // Requires a MultiString value; any other kind under this name makes the array
                // cast throw.
                return (string[])Microsoft.Win32.Registry.GetValue(KeyName, SubKeyName, null);
            }
            else
            {
                // Seeds three placeholder entries, so a first read on a fresh profile returns a
                // three-element array, not null or an empty array.
                RegKeyStoreStringArray(KeyName, SubKeyName, new[] { "<.>", "<..>", "<...>" });
                return (string[])Microsoft.Win32.Registry.GetValue(KeyName, SubKeyName, null);
            }
        }
        public static bool RegKeyBoolGet(string KeyName, string SubKeyName)
        {
            if (Microsoft.Win32.Registry.GetValue(KeyName, SubKeyName, null) != null)
            {
                // Convert.ToBoolean parses "True" or "False" text without regard to case, and
                // treats a DWORD as true when it is nonzero.
                return Convert.ToBoolean(Microsoft.Win32.Registry.GetValue(KeyName, SubKeyName, null));
            }
            else
            {
                // Seeds false, which is stored as the text "False" and read back as false.
                RegKeyStoreBool(KeyName, SubKeyName, false);
                return Convert.ToBoolean(Microsoft.Win32.Registry.GetValue(KeyName, SubKeyName, null));
            }

        }

        /// <summary>
        /// The About getters all read from the RHKeyAbout key and follow the same read, seed,
        /// reread pattern. Each seeds an angle-bracketed placeholder, so a display shows a marker
        /// instead of nothing when the value was never set.
        /// </summary>
        public static string GetAboutBuild()
        {
            if (Microsoft.Win32.Registry.GetValue(RHKeyAbout, "version", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RHKeyAbout, "version", null);
            }
            else
            {
                RegKeyStoreString(RHKeyAbout, "version", "<build>");
                return (string)Microsoft.Win32.Registry.GetValue(RHKeyAbout, "version", null);
            }
        }
        public static string GetAboutPlatform()
        {
            if (Microsoft.Win32.Registry.GetValue(RHKeyAbout, "platform", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RHKeyAbout, "platform", null);
            }
            else
            {
                RegKeyStoreString(RHKeyAbout, "platform", "<platform>");
                return (string)Microsoft.Win32.Registry.GetValue(RHKeyAbout, "platform", null);
            }
        }
        public static string GetAboutClientName()
        {
            if (Microsoft.Win32.Registry.GetValue(RHKeyAbout, "clientName", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RHKeyAbout, "clientName", null);
            }
            else
            {
                RegKeyStoreString(RHKeyAbout, "clientName", "<clientName>");
                return (string)Microsoft.Win32.Registry.GetValue(RHKeyAbout, "clientName", null);
            }
        }
        public static string GetAboutLocation()
        {
            if (Microsoft.Win32.Registry.GetValue(RHKeyAbout, "clientLocation", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RHKeyAbout, "clientLocation", null);
            }
            else
            {
                RegKeyStoreString(RHKeyAbout, "clientLocation", "<clientLocation>");
                return (string)Microsoft.Win32.Registry.GetValue(RHKeyAbout, "clientLocation", null);
            }
        }
        public static string GetAboutSerialNumber()
        {
            if (Microsoft.Win32.Registry.GetValue(RHKeyAbout, "clientSerialNumber", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RHKeyAbout, "clientSerialNumber", null);
            }
            else
            {
                RegKeyStoreString(RHKeyAbout, "clientSerialNumber", "<clientSerialNumber>");
                return (string)Microsoft.Win32.Registry.GetValue(RHKeyAbout, "clientSerialNumber", null);
            }
        }
        /// <summary>
        /// Reads the value named "licensesPurchased", not one named after the method; edits must
        /// match the value name.
        /// </summary>
        public static string GetAboutAuthorized()
        {
            if (Microsoft.Win32.Registry.GetValue(RHKeyAbout, "licensesPurchased", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RHKeyAbout, "licensesPurchased", null);
            }
            else
            {
                RegKeyStoreString(RHKeyAbout, "licensesPurchased", "<licensesPurchased>");
                return (string)Microsoft.Win32.Registry.GetValue(RHKeyAbout, "licensesPurchased", null);
            }
        }
        /// <summary>
        /// Reads the value named "licensesInUse".
        /// </summary>
        public static string GetAboutActive()
        {
            if (Microsoft.Win32.Registry.GetValue(RHKeyAbout, "licensesInUse", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RHKeyAbout, "licensesInUse", null);
            }
            else
            {
                RegKeyStoreString(RHKeyAbout, "licensesInUse", "<licensesInUse>");
                return (string)Microsoft.Win32.Registry.GetValue(RHKeyAbout, "licensesInUse", null);
            }
        }
        /// <summary>
        /// Returned as text even though it holds a time-out; the caller has to parse it.
        /// </summary>
        public static string GetAboutTimeOut()
        {
            if (Microsoft.Win32.Registry.GetValue(RHKeyAbout, "timeOut", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RHKeyAbout, "timeOut", null);
            }
            else
            {
                RegKeyStoreString(RHKeyAbout, "timeOut", "<timeOut>");
                return (string)Microsoft.Win32.Registry.GetValue(RHKeyAbout, "timeOut", null);
            }
        }
        /// <summary>
        /// Reads the value named "clientLicenseId".
        /// </summary>
        public static string GetAboutInstallId()
        {
            if (Microsoft.Win32.Registry.GetValue(RHKeyAbout, "clientLicenseId", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RHKeyAbout, "clientLicenseId", null);
            }
            else
            {
                RegKeyStoreString(RHKeyAbout, "clientLicenseId", "<clientLicenseId>");
                return (string)Microsoft.Win32.Registry.GetValue(RHKeyAbout, "clientLicenseId", null);
            }
        }
        /// <summary>
        /// The basin getters read from RegKeyApplicationVariables and return raw strings, numeric
        /// ones included, so callers parse them; this one reads the value named "sBasinId".
        /// </summary>
        public static string GetBasinName()
        {
            if (Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "sBasinId", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "sBasinId", null);
            }
            else
            {
                RegKeyStoreString(RegKeyApplicationVariables, "sBasinId", "<name>");
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "sBasinId", null);
            }
        }

        public static string GetBasinlowReferenceElevation()
        {
            if (Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "lowReferenceElevation", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "lowReferenceElevation", null);
            }
            else
            {
                // The seeded default is the text "0.0", so a parse on first use gives zero.
                RegKeyStoreString(RegKeyApplicationVariables, "lowReferenceElevation", "0.0");
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "lowReferenceElevation", null);
            }
        }

        public static string GetBasinSlopeLabelTopBankOffset()
        {
            if (Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "BasinSlopeLabelTopBankOffset", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "BasinSlopeLabelTopBankOffset", null);
            }
            else
            {
                // Seeded as the text "7.0".
                RegKeyStoreString(RegKeyApplicationVariables, "BasinSlopeLabelTopBankOffset", "7.0");
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "BasinSlopeLabelTopBankOffset", null);
            }
        }

        public static string GetBasinSlopeLabelHeight()
        {
            if (Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "BasinSlopeLabelHeight", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "BasinSlopeLabelHeight", null);
            }
            else
            {
                // Seeded as the text "2.0".
                RegKeyStoreString(RegKeyApplicationVariables, "BasinSlopeLabelHeight", "2.0");
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "BasinSlopeLabelHeight", null);
            }
        }

        public static string GetBasinSlopeLabelRotation()
        {
            if (Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "BasinSlopeLabelRotation", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "BasinSlopeLabelRotation", null);
            }
            else
            {
                // Seeded as "0", written without a decimal point.
                RegKeyStoreString(RegKeyApplicationVariables, "BasinSlopeLabelRotation", "0");
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "BasinSlopeLabelRotation", null);
            }
        }

        public static string GetBasinFreeBoard()
        {
            if (Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "freeBoard", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "freeBoard", null);
            }
            else
            {
                // Seeded as "0.0"; this is a separate value from lowReferenceElevation even though
                // it has the same default.
                RegKeyStoreString(RegKeyApplicationVariables, "freeBoard", "0.0");
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "freeBoard", null);
            }
        }
        public static string GetBasinDepth()
        {
            if (Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "basinDepth", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "basinDepth", null);
            }
            else
            {
                // Seeded as "3.0".
                RegKeyStoreString(RegKeyApplicationVariables, "basinDepth", "3.0");
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "basinDepth", null);
            }
        }
        public static string GetBasinSlope()
        {
            if (Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "basinSlope", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "basinSlope", null);
            }
            else
            {
                // Seeded as "4". basinSlope and basinOverrideSlope are separate values with the
                // same default, so changing one leaves the other unchanged.
                RegKeyStoreString(RegKeyApplicationVariables, "basinSlope", "4");
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "basinSlope", null);
            }
        }
        public static string GetBasinSlopeOverride()  // the 'hard coded' slope for perimeter basins
        {
            if (Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "basinOverrideSlope", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "basinOverrideSlope", null);
            }
            else
            {
                // Seeded as "4"; this is independent of basinSlope.
                RegKeyStoreString(RegKeyApplicationVariables, "basinOverrideSlope", "4");
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "basinOverrideSlope", null);
            }
        }
        public static string GetBasinRadiusOverride() // the 'hard coded' radius for perimeter basins
        {
            if (Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "basinOverrideRadius", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "basinOverrideRadius", null);
            }
            else
            {
                // Seeded as "25".
                RegKeyStoreString(RegKeyApplicationVariables, "basinOverrideRadius", "25");
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "basinOverrideRadius", null);
            }
        }


        public static string RegKeyActiveDataPathGet()
        {
            // Once a path is stored, it is returned as it is, without checking that the folder
            // still exists.
            if (Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "ActiveDataPath", null) != null)
            {
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "ActiveDataPath", null);
            }
            else
            {
                // Picks the first candidate folder that exists and saves it, so later calls return
                // the stored path without checking the disk again. Directory.Exists returns false
                // rather than throwing, so the chain ends at the drive root when no candidate is
                // found.
                if (Directory.Exists("C:/Temp"))
                {
                    RegKeyStoreString(RegKeyApplicationVariables, "ActiveDataPath", "C:/Temp");
                }
                else if (Directory.Exists("C:/TEMP"))
                {
                    RegKeyStoreString(RegKeyApplicationVariables, "ActiveDataPath", "C:/TEMP");
                }
                else
                {
                    RegKeyStoreString(RegKeyApplicationVariables, "ActiveDataPath", "C:/");
                }

                // Unlike the other getters, this reread passes "C:/" as the default, which
                // GetValue returns when the key exists but the value does not.
                return (string)Microsoft.Win32.Registry.GetValue(RegKeyApplicationVariables, "ActiveDataPath", "C:/");
            }
        }
        /// <summary>
        /// Replaces each empty entry with "&lt;...&gt;" in place and returns the same array
        /// reference, so the caller's array changes too. For example, { "a", "", "b" } becomes {
        /// "a", "&lt;...&gt;", "b" }. A null entry throws NullReferenceException at .Length.
        /// </summary>
        private static string[] StringHistoryAudit(string[] arrUserStrings)
        {
            // The inclusive bound GetLength(0) - 1 covers every index of a one-dimensional array;
            // an empty array runs no passes.
            for (int i = 0; i <= ((arrUserStrings.GetLength(0)) - 1); i++)
            {
                if (arrUserStrings[i].Length == 0)
                {
                    arrUserStrings.SetValue("<...>", i);
                }
            }
            return arrUserStrings;
        }

// registry paths, as strings:
        public static string RegKeyAseFileNaming = "HKEY_CURRENT_USER\\Software\\PrideRa\\FileNaming";
        /// <summary>
        /// The path fields are public, static and not readonly, so any code can point them
        /// elsewhere at runtime, and the getters read them on each call. Each path must start with
        /// the root name HKEY_CURRENT_USER, as Registry.GetValue and SetValue require.
        /// </summary>
        public static string RegKeyAseLayers = "HKEY_CURRENT_USER\\Software\\PrideRa\\Layers";
        public static string RegKeyAseSystemVariables = "HKEY_CURRENT_USER\\Software\\PrideRa\\SystemVariables";
        /// <summary>
        /// Used by the basin getters and by the data-path getter.
        /// </summary>
        public static string RegKeyApplicationVariables = "HKEY_CURRENT_USER\\Software\\PrideRa\\ApplicationVariables";

        // for About:
        public static string RHKeyAbout = "HKEY_CURRENT_USER\\Software\\PrideRa\\AboutASE";

	}
}
