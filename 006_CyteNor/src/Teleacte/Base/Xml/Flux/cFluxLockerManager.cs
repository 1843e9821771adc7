/*
 * Marks a flux file as locked by keeping a sidecar INI-style file at the same path with a .lock
 * extension. LockFlux writes the user name, machine name and a timestamp into its USER section.
 * bolIsFluxLock first removes locks older than one hour, then reports whether that section still
 * has entries. RemoveLockFlux clears the section and deletes the file. All three get the lock path
 * from strGetFluxLockFilePath, so they agree on it.
 */
using System;
using System.Collections.Specialized;
using System.IO;

using CyteNor.Common.Core;
using CyteNor.Common.Interop;

namespace CyteNor.Teleacte.Base.Xml.Flux
{
    public static class cFluxLockerManager
    {
        /// <summary>
        /// Replaces the extension, so C:\x\acte.xml gives C:\x\acte.lock. A path the framework
        /// rejects is logged and yields an empty string, which File.Exists then reports as absent.
        /// </summary>
        static string strGetFluxLockFilePath(string strFilePath)
        {
            string lStrFluxLockFilePath = String.Empty;
            try
            {
                lStrFluxLockFilePath = Path.ChangeExtension(strFilePath, ".lock");
            }
            catch (Exception lException)
            {
                cAppCatchLogFile.Current.Trace(lException);
            }

            return lStrFluxLockFilePath;
        }

        public static void RemoveLockFlux(string strFilePath)
        {
            try
            {
                string lStrFluxLockFilePath = strGetFluxLockFilePath(strFilePath);
                if (File.Exists(lStrFluxLockFilePath))
                {
                    // Clears the section before deleting the file. Any failure here or in the
                    // delete is logged and swallowed, so a lock that cannot be removed stays in
                    // place without telling the caller.
                    cIniWrapper.RemoveSection(lStrFluxLockFilePath, "USER");
                    File.Delete(lStrFluxLockFilePath);
                }
            }
            catch (Exception lException)
            {
                cAppCatchLogFile.Current.Trace(lException);
            }
        }

        public static void LockFlux(string strFilePath)
        {
            // Unlike the other methods, nothing here catches exceptions, so a write failure
            // reaches the caller. No check is made for an existing lock before writing.
            string lStrFluxLockFilePath = strGetFluxLockFilePath(strFilePath);
            cIniWrapper.WriteINISection(lStrFluxLockFilePath, "USER", new StringCollection());
            cIniWrapper.WriteINIValue(lStrFluxLockFilePath, "USER", "name", Environment.UserName);
            cIniWrapper.WriteINIValue(lStrFluxLockFilePath, "USER", "computer", Environment.MachineName);
            // bolIsFluxLock parses this same pattern. In both calls the slash is the current
            // culture's date separator, so writing and parsing agree when run under the same
            // culture.
            String lStrDateNow = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
            cIniWrapper.WriteINIValue(lStrFluxLockFilePath, "USER", "date", lStrDateNow);
        }

        public static bool bolIsFluxLock(string strFilePath)
        {
            bool lBolIsLock = false;
            string lStrFluxLockFilePath = strGetFluxLockFilePath(strFilePath);
            if (File.Exists(lStrFluxLockFilePath))
            {
                string lStrDateCreation = cIniWrapper.GetINIValue(lStrFluxLockFilePath, "USER", "date", string.Empty);
                DateTime lDateTimeCreationFlux;
                DateTime lDateTimeRealeseFlux;
                // If the date is missing or cannot be parsed (parse errors are logged), expiry is
                // skipped and the lock is judged only by its USER section below.
                if (string.IsNullOrEmpty(lStrDateCreation) == false)
                {
                    try
                    {
                        lDateTimeCreationFlux = DateTime.ParseExact(lStrDateCreation, "dd/MM/yyyy HH:mm:ss", null);
                        lDateTimeRealeseFlux = lDateTimeCreationFlux.AddHours(1d);
                        // Locks expire one hour after their timestamp. A lock written at 10:00:00
                        // is removed by a check at 11:00:01, but a check at exactly 11:00:00 keeps
                        // it because the test is strictly greater.
                        if (DateTime.Now > lDateTimeRealeseFlux)
                        {
                            RemoveLockFlux(strFilePath);
                        }
                    }
                    catch (Exception lException)
                    {
                        cAppCatchLogFile.Current.Trace(lException);
                    }
                }

                // The result comes from the USER section as read after any expiry removal above,
                // not from whether the file existed.
                StringCollection lsectionUser = cIniWrapper.GetINISection(lStrFluxLockFilePath, "USER");
                lBolIsLock = lsectionUser != null && lsectionUser.Count > 0;
            }
            return lBolIsLock;
        }
    }
}
