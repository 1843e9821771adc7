namespace CyteNor.Common.IO
{
    using System.Text;
    using System.Collections.ObjectModel;

	using System.IO;
	using System.Windows.Forms;


	/// <summary>
	/// Méthodes utilitaires de manipulation des chemins et des fichiers
	/// </summary>
	public sealed class cFilePath
	{
		#region Constructors
		
		public cFilePath(){}

		#endregion
		
		#region Methods


        /// <summary>
        /// Combine a path and a file name into a relative path
        /// </summary>
        /// <param name="pStrAbsolutePrefix"></param>
        /// <param name="pStrRelativeSuffix"></param>
        /// <returns></returns>
        public static string strCombine(string pStrAbsolutePrefix, string pStrRelativeSuffix)
        {
            // Only one trailing separator is removed. "C:\a\" + "b" gives "C:\a\b", and "C:\a" +
            // "\b" gives "C:\a\b".
            StringBuilder stbResult = new StringBuilder(strRemoveLastDirectorySeparator(pStrAbsolutePrefix));

            // A null or empty suffix still adds '\', so ("C:\a", "") gives "C:\a\".
            if (string.IsNullOrEmpty(pStrRelativeSuffix) || pStrRelativeSuffix.Substring(0, 1) != "\\")
            {
                stbResult.Append("\\");
            }

            stbResult.Append(pStrRelativeSuffix);

            return stbResult.ToString();
        }


        /// <summary>
        /// ("f", "txt") and ("f", ".txt") both give "f.txt". A null or empty extension gives "f.".
        /// </summary>
        public static string strBuildFileName(string pStrFileNameWithoutExtension, string pStrExtention)
		{
			string strPointExt = ".";

			if (!string.IsNullOrEmpty(pStrExtention) && pStrExtention.Length > 0 && pStrExtention.Substring(0, 1) == strPointExt)
			{
				strPointExt = string.Empty;
			} 

			return string.Format("{0}{1}{2}", pStrFileNameWithoutExtension,strPointExt , pStrExtention );
		}

        /// <summary>
        /// Ajoute un '\' à la fin du paramètre si nécessaire.
        /// </summary>
        /// <param name="pStrPath">Une chaine pouvant représenter un chemin
        /// </param>
        /// <returns></returns>
        public static string strAddDirectorySeparator(string pStrPath)
        {
            StringBuilder stbResult = new StringBuilder(pStrPath);

            // An empty string becomes just the separator.
            if (stbResult.Length == 0 || !bolIsDirectorySeparator(stbResult[stbResult.Length - 1]))
            {
                stbResult.Append(Path.DirectorySeparatorChar);
            }

            return stbResult.ToString();
        }

		/// <summary>
		/// Supprime le caractère '\' dans la chaine si il existe à la fin de la chaine
		/// </summary>
		/// <param name="pStrDirectoryPath"></param>
		/// <returns>Une chaine sans '\' se trouvant a la fin de la chaine si il existait</returns>
		public static string strRemoveLastDirectorySeparator(string pStrDirectoryPath)
		{
			if( !string.IsNullOrEmpty( pStrDirectoryPath ) && bolIsDirectorySeparator( pStrDirectoryPath[pStrDirectoryPath.Length - 1] ) )
			{
				pStrDirectoryPath = pStrDirectoryPath.Substring(0, pStrDirectoryPath.Length - 1);
			}
			return pStrDirectoryPath;
		}

		/// <summary>
		/// Indique si le caractère est un séparateur de répertoire
		/// </summary>
		/// <param name="pCarToTest"></param>
		/// <returns>true : si séprateur de répertoire, false si non séprateur</returns>
		public static bool bolIsDirectorySeparator(char pCarToTest)
		{
			bool Result = false;

			// Both '/' and '\' count as separators on every platform.
			if (pCarToTest == '/' || pCarToTest == System.IO.Path.DirectorySeparatorChar)
				Result = true;

			if (pCarToTest == '\\')
				Result = true;

			return Result;
		}

		/// <summary>
		/// Retourne le premier fichier existant de la collection passée en paramere
		/// </summary>
		/// <param name="pColFile"></param>
		/// <returns></returns>
		public static structFile CoalesceFile(Collection<structFile> pColFile)
		{
            // If no file exists, the result is a default struct with null path and name. Callers
            // must test for that.
            structFile Result;
			Result = new structFile();

			foreach (structFile file in pColFile)
			{
                // Collection order sets priority: the first existing file wins.
                if (File.Exists(Path.Combine(file.strPath, file.strName)))
				{
					Result = file;
					break;
				}
			}
			return Result;
		}

		#region Ajouter le contenu du fichier spécifié dans le fichier pointé
        public static bool CopyIfFileExist(string pStrSourceFilePath, string pStrDestinationFilePath)
        {
            bool bolCopySucceed = false;
            if (File.Exists(pStrSourceFilePath))
            {
                try
                {
                    if (File.Exists(pStrDestinationFilePath))
                    {
                        // Resets the attributes so that a read-only destination can be
                        // overwritten.
                        File.SetAttributes(pStrDestinationFilePath, FileAttributes.Normal);
                    }

                    File.Copy(pStrSourceFilePath, pStrDestinationFilePath, true);

                }
                catch (System.Exception e) when (e is IOException || e is System.UnauthorizedAccessException)
                {
                    cLogFile.Current.Trace("Cannot copy file " +
                                    pStrSourceFilePath + " to " +
                                    pStrDestinationFilePath +
                                    "\n\n " + e.Message);
                    return false;
                }
                // Success is confirmed by checking that the destination exists after the copy.
                bolCopySucceed = File.Exists(pStrDestinationFilePath);
            }
            else
            {
                cLogFile.Current.Trace("Error ?!? File not found " + pStrSourceFilePath);
            }
            return bolCopySucceed;
        }

		#endregion

		#region supprimer un fichier
		public static bool bolDeleteFile(string pStrFilePath)
		{
			// A file that is already absent counts as deleted.
			bool bolResult = true;

            if (File.Exists(pStrFilePath))
			{
				try
				{
                    File.Delete(pStrFilePath);
				}
                catch (System.Exception e) when (e is IOException || e is System.UnauthorizedAccessException)
				{
					bolResult = false;

					cLogFile.Current.Trace("Erreur de suppression du fichier " + pStrFilePath+ " \n\n  " + e.Message);

				}
			}

			return bolResult;

		}
		#endregion

		#endregion

		#region Nested structs

		/// <summary>
		/// Directory and file name kept apart. They are joined with Path.Combine when checked.
		/// </summary>
		public struct structFile
		{
			#region Fields
			private string _strPath;
			private string _strName;
			#endregion

			#region Constructors
			public structFile(string pStrPath, string pStrName)
			{
				_strPath = pStrPath;
				_strName = pStrName;
			}

			#endregion

			#region properties
			public string strPath
			{
				get { return _strPath; }
				set { _strPath = value; }
			}

			public string strName
			{
				get { return _strName; }
				set {_strName = value;  }
			}
			#endregion
		}

		#endregion
	}

}
