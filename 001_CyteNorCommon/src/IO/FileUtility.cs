using System;
using System.IO;

namespace CyteNor.Common.IO
{
    /// <summary>
    /// Classe utilitaire pour les fichiers et répertoires
    /// </summary>
    public class FileUtility
    {
        /// <summary>
        /// Création récursive de répertoires
        /// </summary>
        /// <param name="pStrFilePath">Chemin du fichier à créer</param>
        /// <returns>True si succès</returns>
        public static bool CreateDirectories(string pStrFilePath)
        {
            bool bOk = true;

            try
            {
                // Only the parent folder of the given file path is created, never the file itself.
                // Any failure is logged and returned as false.
                Directory.CreateDirectory(Path.GetDirectoryName(pStrFilePath));
            }
            catch (Exception e)
            {
                cLogFile.Current.Trace("Erreur de création de répertoire err '{0}'", e.Message);
                bOk = false;
            }

            return bOk;
        }

        /// <summary>
        /// Donne la taille du fichier
        /// </summary>
        /// <param name="pStrFilePath">Path du fichier</param>
        public static long GetFileSize(string pStrFilePath)
        {
            // A missing file reports 0, the same as an empty file.
            long iRes = 0;

            FileInfo infFile = new FileInfo(pStrFilePath);
            if (infFile.Exists)
            {
                iRes = infFile.Length;
            }

            return iRes;
        }

        public static bool BolFilesHaveSameSize(string pStrFilePath1, string pStrFilePath2)
        {
            // Two missing files, or a missing file and an empty one, count as the same size.
            return FileUtility.GetFileSize(pStrFilePath1) == FileUtility.GetFileSize(pStrFilePath2);
        }

        /// <summary>
        /// Teste si le fichier pSrtFilePath peut être sur chargé (copy écrase)
        /// </summary>
        /// <param name="pStrFilePath">Path du fichier à teste</param>
        public static bool BolFileCanBeOverwritten(string pStrFilePath)
        {
            bool bolRes = false;

            FileInfo infFile = new FileInfo(pStrFilePath);
            FileStream fileSteam = null;
            //le fichier n'existe pas il peut être sur-chargé
            if (!infFile.Exists)
            {
                bolRes = true;
            }
            else
            {
                try
                {
                    // OpenWrite does not truncate, so this check leaves the content unchanged. Any
                    // failure, such as a lock or missing rights, gives false.
                    fileSteam = infFile.OpenWrite();
                    fileSteam.Close();
                    bolRes = true;
                }
                catch
                {
                }
                finally
                {
                    if (null != fileSteam)
                    {
                        fileSteam.Close();
                    }
                }
            }

            return bolRes;
        }
    }
}
