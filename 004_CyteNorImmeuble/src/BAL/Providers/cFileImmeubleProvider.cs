namespace CyteNor.Immeuble.BAL.Providers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using CyteNor.Common;
    using CyteNor.Common.Core;
    using CyteNor.Immeuble;
    using CyteNor.Immeuble.DAL;

    /// <summary>
    /// Fournisseur de fiches immeuble sur disque dans des fichiers (XML)
    /// </summary>
    public class cFileImmeubleProvider : cImmeubleProvider
    {
        /// <summary>
        /// Constructeur de fournisseur de fiche immeuble en fichiers.
        /// </summary>
        /// <param name="pStrImmeubleFolder">Dossier de stockage des fiches immeubles.</param>
        public cFileImmeubleProvider(string pStrImmeubleFolder)
        {
            _strImmeubleFolder = pStrImmeubleFolder;
        }


        /// <summary>
        /// Dossier de stockage des fiches immeubles.
        /// </summary>
		public string strImmeubleFolder
		{
			get { return _strImmeubleFolder; }
			set { _strImmeubleFolder = value; }
		}


        #region cImmeubleProvider

        /// <summary>
        /// Teste si la fiche d'immeuble spécifiée est connue de ce fournisseur.
        /// </summary>
        /// <param name="pStrImmeubleId">Identifiant de la fiche d'immeuble à tester.</param>
        /// <returns></returns>
        public override bool Exists(string pStrImmeubleId)
        {
            return Exists(pStrImmeubleId, _strImmeubleFolder);
        }


        /// <summary>
        /// Charge une fiche d'immeuble.
		/// <para>Attention : Cette méthode peut ne pas charger les éventuels immeubles internes dans l'immeuble.</para>
        /// </summary>
        /// <param name="pStrImmeubleId">Identifiant de la fiche d'immeuble demandée.</param>
        /// <param name="pLotParent">Objet du lot parent s'il s'agit d'un lot.</param>
        /// <returns></returns>
        public override cImmeuble Load(string pStrImmeubleId, cLot pLotParent)
        {
            return Load(pStrImmeubleId, pLotParent, _strImmeubleFolder);
        }


        /// <summary>
        /// Supprime une fiche d'immeuble
        /// </summary>
        /// <param name="pStrImmeubleId">Identifiant de la fiche d'immeuble à supprimer.</param>
        public override void Remove(string pStrImmeubleId)
        {
            Remove(pStrImmeubleId, _strImmeubleFolder);
        }


        /// <summary>
        /// Sauvegarde d'une fiche d'immeuble.
        /// </summary>
        /// <param name="pImmeuble">Objet représentant la fiche d'immeuble.</param>
        public override void Save(cImmeuble pImmeuble)
        {
            Save(pImmeuble, _strImmeubleFolder);
        }

        #endregion cImmeubleProvider


        #region Méthodes statiques utilitaires globales.

        /// <summary>
        /// Extrait du chemin spécifié le dossier qu'il contient.
        /// </summary>
        /// <param name="pStrPath">Chemin dont on veut extraire le dossier.</param>
        /// <returns></returns>
        private static string _ExtractFolder(string pStrPath)
        {
            // Turns a folder or file path into a folder ending in "\". Examples: "C:\Fiches" gives
            // "C:\Fiches\", "C:\Fiches\123.xml" gives "C:\Fiches\", "123.xml" gives "" (relative
            // to the current directory), and null or "" gives "".
            string strFolder;

            if (string.IsNullOrEmpty(pStrPath))
                strFolder = string.Empty;
            else if (pStrPath.EndsWith("\\"))
                strFolder = pStrPath;
            else
            {
                // A dot anywhere in the path, even in a directory name, makes it count as a file
                // path, so "C:\v1.2\Fiches" gives "C:\v1.2\".
                if (pStrPath.LastIndexOf('.') < 0)
                    strFolder = pStrPath + "\\";  // dossier sans extension
                else
                {
                    // fichier, extrait le chemin du dossier ci-dessous.
                    int i32Index = pStrPath.LastIndexOf('\\');

                    if (i32Index < 0)
                        strFolder = string.Empty;
                    else
                        strFolder = pStrPath.Substring(0, i32Index + 1);
                }
            }

            return strFolder;
        }


        /// <summary>
        /// Obtient le chemin complet du fichier contenant la fiche d'immeuble.
        /// </summary>
        /// <param name="pStrImmeubleId">Identifiant de la fiche d'immeuble.</param>
        /// <param name="pStrImmeubleFolder">Nom du dossier contenant les fiches d'immeuble.</param>
        /// <returns></returns>
        private static string _GetFileName(string pStrImmeubleId, string pStrImmeubleFolder)
        {
            // Example: id "123.A4" in "C:\Fiches" gives "C:\Fiches\123.A4.xml". Lot files share
            // the building id as prefix, which Remove and Save rely on through the "123.*.xml"
            // pattern.
            return _ExtractFolder(pStrImmeubleFolder) + pStrImmeubleId + ".xml";
        }


        /// <summary>
        /// Teste si la fiche d'immeuble spécifiée existe.
        /// </summary>
        /// <param name="pStrImmeubleId">Identifiant de la fiche d'immeuble à tester.</param>
        /// <param name="pStrImmeubleFolder">Nom du dossier contenant les fiches d'immeuble.</param>
        /// <returns></returns>
        public static bool Exists(string pStrImmeubleId, string pStrImmeubleFolder)
        {
            // An invalid id returns false without touching the disk. Lot ids without a lot part
            // ("123.") are refused.
            if (IsImmeubleId(pStrImmeubleId) ||  IsImmeubleIdLot(pStrImmeubleId, false))
                return File.Exists(_GetFileName(pStrImmeubleId, pStrImmeubleFolder));
            else
                return false;
        }


        /// <summary>
        /// Charge une fiche d'immeuble.
		/// <para>Attention : Cette méthode ne charge PAS les éventuels immeubles internes dans l'immeuble.</para>
        /// </summary>
        /// <param name="pStrImmeubleId">Identifiant de la fiche d'immeuble demandée.</param>
        /// <param name="pLotParent">Objet du lot parent s'il s'agit d'un lot.</param>
        /// <param name="pStrImmeubleFolder">Nom du dossier contenant les fiches d'immeuble.</param>
        /// <returns></returns>
        public static cImmeuble Load(string pStrImmeubleId, cLot pLotParent, string pStrImmeubleFolder)
        {
            return Load(pStrImmeubleId, pLotParent, pStrImmeubleFolder, false);
        }


        /// <summary>
        /// Charge une fiche d'immeuble.
        /// </summary>
        /// <param name="pStrImmeubleId">Identifiant de la fiche d'immeuble demandée.</param>
        /// <param name="pLotParent">Objet du lot parent s'il s'agit d'un lot.</param>
        /// <param name="pStrImmeubleFolder">Nom du dossier contenant les fiches d'immeuble.</param>
        /// <param name="pBolLoadInnerImmeubles">Flag indiquant si les immeubles imbriqués (fiches de lot) dans l'immeuble doivent être chargés.</param>
        /// <returns></returns>
        public static cImmeuble Load(string pStrImmeubleId, cLot pLotParent, string pStrImmeubleFolder, bool pBolLoadInnerImmeubles)
        {
			// Every return below is preceded by TraceEnd so that start and end traces stay paired.
			cAppStackLogFile.Current.TraceStart(new System.Diagnostics.StackTrace().GetFrame(0));

            // The id is checked before any path is built. Lot ids need a non-empty lot part:
            // "123.A4" passes, "123." does not.
            if (!IsImmeubleId(pStrImmeubleId) && !IsImmeubleIdLot(pStrImmeubleId, false))
            {
                if (cLogFile.Current != null)
                    cLogFile.Current.Trace("N° de fiche d'immeuble incorrect : {0}", (string.IsNullOrEmpty(pStrImmeubleId) ? "???" : pStrImmeubleId));

				cAppStackLogFile.Current.TraceEnd(new System.Diagnostics.StackTrace().GetFrame(0));

                return null;
            }

            string strFilename = _GetFileName(pStrImmeubleId, pStrImmeubleFolder);

            if (!string.IsNullOrEmpty(strFilename))
            {
                // Any I/O or XML error is logged and becomes a null result, so callers never see
                // the exception.
                try
                {
                    // A missing file gives null, the same as an invalid id.
                    if (File.Exists(strFilename))
                    {
                        using (StreamReader srReader = new StreamReader(strFilename))
                        {
                            XmlDocument domXmlImmeuble = new XmlDocument();
                            // With no resolver, external DTDs and entities referenced by the file
                            // are not fetched during Load.
                            domXmlImmeuble.XmlResolver = null;
                            domXmlImmeuble.Load(srReader);
                            XmlNode xnImmeuble = domXmlImmeuble.SelectSingleNode("immeuble");
                            // Attributes are stored with XmlConvert encoding, and DecodeName turns
                            // escapes such as "_x0020_" back into the original characters. A
                            // missing "immeuble" root or attribute throws here and ends in the
                            // catch, which returns null.
                            string strImmeubleId = XmlConvert.DecodeName(xnImmeuble.SelectSingleNode("@id").Value);
                            string strNature = XmlConvert.DecodeName(xnImmeuble.SelectSingleNode("@nature").Value);

                            cImmeuble immeuble = Create(strImmeubleId, pLotParent, cNatureImmeuble.FromXmlValue(strNature));
                            immeuble.Deserialize(xnImmeuble);

                            // Releases the file before nested lot files are opened below. The
                            // later Dispose from the using block has no further effect.
                            srReader.Close();

                            if (immeuble is cImmeubleComplexe)
                            {
                                // Fiches volumétriques always get their lots loaded, whatever the
                                // flag. Nested loads pass true, so once descent starts it covers
                                // every level.
                                if (pBolLoadInnerImmeubles || immeuble.Nature == eNatureImmeuble.FicheVolumetrique)
                                {
                                    foreach (cLot lotIter in ((cImmeubleComplexe)immeuble).Lots)
                                    {
                                        cImmeuble immeubleIter = Load(lotIter.strNumFiche, pLotParent, pStrImmeubleFolder, true);

                                        if (immeubleIter is cImmeubleComplexe)
                                            lotIter.ImmeubleComplexe = (cImmeubleComplexe)immeubleIter;
                                        else
                                            lotIter.Immeuble = immeubleIter;
                                    }
                                }
                            }

                            // The conversion copies data from lotIter.Immeuble, so lot details
                            // survive only when the loop above has loaded them. The converted
                            // object is returned, not the one read from disk.
                            if (immeuble.Nature == eNatureImmeuble.EnsembleVolumetrique)
                            {
                                // Convertit l'ensemble volumétrique en copropriété
                                cImmeubleComplexe immeubleConverti = EnsembleVolumetriqueVersCopropriete((cImmeubleComplexe)immeuble);
								cAppStackLogFile.Current.TraceEnd(new System.Diagnostics.StackTrace().GetFrame(0));
                                return immeubleConverti;
                            }

							cAppStackLogFile.Current.TraceEnd(new System.Diagnostics.StackTrace().GetFrame(0));
                            return immeuble;
                        }
                    }
                }
                catch (Exception e)
                {
                    if (cLogFile.Current != null)
                        cLogFile.Current.Trace("Impossible de désérialiser la fiche d'immeuble n°{0} dans le répertoire {1} : {2}"
                                        , (string.IsNullOrEmpty(pStrImmeubleId) ? "???" : pStrImmeubleId)
                                        , (string.IsNullOrEmpty(pStrImmeubleFolder) ? "???" : pStrImmeubleFolder)
                                        , e.ToString());
                }

				cAppStackLogFile.Current.TraceEnd(new System.Diagnostics.StackTrace().GetFrame(0));

                return null;
            }

			cAppStackLogFile.Current.TraceEnd(new System.Diagnostics.StackTrace().GetFrame(0));

            return null;
        }


        /// <summary>
        /// Charge un immeuble (ou copropriété) ainsi que les lots sélectionnés pour le dossier spécifié.
        /// </summary>
        /// <param name="pStrBuildingId">Identifiant de l'immeuble à charger.</param>
        /// <param name="pStrDeedNumber">N° de dossier de la vente en cours.</param>
        /// <param name="pStrBuildingsFolder">Répertoire des immeubles sur disque.</param>
        /// <returns></returns>
        public static cImmeuble LoadMainBuildingAndSelectedLots(string pStrBuildingId, string pStrDeedNumber, string pStrBuildingsFolder)
        {
            // Loads only two levels and only the lots selected for the given deed. Because the
            // flag is false, unselected lots stay unloaded. Returns null if the main fiche cannot
            // be loaded, and returns the loaded object unchanged if it is not complex.
            cImmeuble oMainBuilding = cFileImmeubleProvider.Load(pStrBuildingId, null, pStrBuildingsFolder, false);
            cImmeubleComplexe complexe = oMainBuilding as cImmeubleComplexe;

            if (complexe != null)
            {
                List<cLot> arlBuildings = complexe.Lots.LotsSelectionnesParActe[pStrDeedNumber];

                foreach (cLot lotIter in arlBuildings)
                {
                    cImmeuble immeubleIter = cFileImmeubleProvider.Load(lotIter.strNumFiche, lotIter, pStrBuildingsFolder, false);

                    if (immeubleIter is cImmeubleComplexe)
                    {
                        lotIter.ImmeubleComplexe = (cImmeubleComplexe)immeubleIter;

                        List<cLot> arlSubbuildings = lotIter.ImmeubleComplexe.Lots.LotsSelectionnesParActe[pStrDeedNumber];

                        foreach (cLot lotSubIter in arlSubbuildings)
                        {
                            // Sub-lot fiches receive the first-level lot as their parent.
                            cImmeuble subImmeuble = cFileImmeubleProvider.Load(lotSubIter.strNumFiche, lotIter, pStrBuildingsFolder, false);

                            lotSubIter.Immeuble = subImmeuble;
                        }
                    }
                    else
                    {
                        lotIter.Immeuble = immeubleIter;
                    }
                }
            }

            return oMainBuilding;
        }


        /// <summary>
        /// Supprime une fiche d'immeuble.
        /// </summary>
        /// <param name="pStrImmeubleId">Identifiant de la fiche d'immeuble à supprimer.</param>
        /// <param name="pStrImmeubleFolder">Nom du dossier conteant les fiches d'immeuble.</param>
        public static void Remove(string pStrImmeubleId, string pStrImmeubleFolder)
        {
            try
            {
                // A building id also removes every "id.*.xml" lot file of that building, while a
                // lot id removes only its own file. Ids valid for neither do nothing. Errors are
                // logged, not thrown.
                if (IsImmeubleId(pStrImmeubleId))
                {
                    File.Delete(_GetFileName(pStrImmeubleId, pStrImmeubleFolder));
                    foreach (var strFileIter in Directory.GetFiles(pStrImmeubleFolder, pStrImmeubleId + ".*.xml"))
                    {
                        File.Delete(strFileIter);
                    }
                }
                else if (IsImmeubleIdLot(pStrImmeubleId, false))
                    File.Delete(_GetFileName(pStrImmeubleId, pStrImmeubleFolder));
            }
			catch(Exception e)
            {
                if (cLogFile.Current != null)
                    cLogFile.Current.Trace("Impossible de supprimer la fiche d'immeuble n°{0} dans le répertoire {1} : {2}"
                                    , (string.IsNullOrEmpty(pStrImmeubleId) ? "???" : pStrImmeubleId)
                                    , (string.IsNullOrEmpty(pStrImmeubleFolder) ? "???" : pStrImmeubleFolder)
                                    , e.ToString());
            }
        }


        /// <summary>
        /// Sauvegarde d'une fiche d'immeuble.
        /// </summary>
        /// <param name="pImmeuble">Objet représentant la fiche d'immeuble.</param>
        /// <param name="pStrImmeubleFolder">Nom du dossier contenant les fiche d'immeuble.</param>
        public static void Save(cImmeuble pImmeuble, string pStrImmeubleFolder)
        {
            Save(pImmeuble, pStrImmeubleFolder, true);
        }


        /// <summary>
        /// Sauvegarde d'une fiche d'immeuble
        /// </summary>
        /// <param name="pImmeuble">Objet représentant la fiche d'immeuble.</param>
        /// <param name="pStrImmeubleFolder">Nom du dossier contenant les fiches d'immeuble.</param>
        /// <param name="pBolSaveInnerImmeubles">Flag indiquant si les immeubles imbriqués dans l'immeuble doivent être sauvegardés.</param>
        public static void Save(cImmeuble pImmeuble, string pStrImmeubleFolder, bool pBolSaveInnerImmeubles)
        {
			cAppStackLogFile.Current.TraceStart(new System.Diagnostics.StackTrace().GetFrame(0));

            try
            {
                // Null input or an invalid id is skipped silently. Any failure below is logged
                // rather than thrown, and TraceEnd is still reached.
                if (pImmeuble != null && (IsImmeubleId(pImmeuble.strID) || IsImmeubleIdLot(pImmeuble.strID, false)))
                {
                    // Set before Serialize so that the saved file carries the new timestamp.
                    pImmeuble.dtLastSave = System.DateTime.Now;

                    XmlDocument domImmeuble = new XmlDocument();
                    pImmeuble.Serialize(domImmeuble);
                    // StreamWriter truncates any existing file, so the fiche is rewritten whole.
                    using (StreamWriter swWriter = new StreamWriter(_GetFileName(pImmeuble.strID, pStrImmeubleFolder)))
                    {
                        domImmeuble.Save(swWriter);
                        swWriter.Close();
                    }

                    if (pImmeuble is cImmeubleComplexe && pBolSaveInnerImmeubles)
                    {
                        cImmeubleComplexe complexe = (cImmeubleComplexe)pImmeuble;

                        foreach (cLot lotIter in complexe.Lots)
                        {
                            // Complex lots go through the two-argument overload, which saves their
                            // own lots in turn. The false flag only matters for complex fiches.
                            if (lotIter.ImmeubleComplexe != null)
                                Save(lotIter.ImmeubleComplexe, pStrImmeubleFolder);
                            else if (lotIter.Immeuble != null)
                                Save(lotIter.Immeuble, pStrImmeubleFolder, false);
                        }
                        
                        // Keeps the strNumFiche of lots that have a lot number. Any "id.*.xml"
                        // file whose name is not in that list is deleted. Example:
                        // "C:\Fiches\123.A4.xml" has the name "123.A4" and is kept only if some
                        // lot's strNumFiche equals "123.A4".
                        ArrayList aStrLots = new ArrayList();
                        foreach (cLot lotIter2 in complexe.Lots)
                        {
                            if (!String.IsNullOrEmpty(lotIter2.strNumLot))
                            {
                                aStrLots.Add(lotIter2.strNumFiche);
                            }
                        }
                        foreach (string fileIter in Directory.GetFiles(_ExtractFolder(pStrImmeubleFolder), complexe.strID + ".*.xml"))
                        {
                            string fileName = Path.GetFileNameWithoutExtension(fileIter);
                            if (!aStrLots.Contains(fileName))
                                File.Delete(fileIter);
                        }
                    }
                }
            }
			catch(Exception e)
            {
                if (cLogFile.Current != null)
                    cLogFile.Current.Trace("Impossible de sérialiser la fiche d'immeuble n°{0} dans le répertoire {1} : {2}"
                                    , (string.IsNullOrEmpty(pImmeuble.strID) ? "???" : pImmeuble.strID)
                                    , (string.IsNullOrEmpty(pStrImmeubleFolder) ? "???" : pStrImmeubleFolder)
                                    , e.ToString());
            }

			cAppStackLogFile.Current.TraceEnd(new System.Diagnostics.StackTrace().GetFrame(0));
        }

        #endregion Méthodes statiques utilitaires globales.


        #region Variables d'instance.

        /// <summary>
        /// Dossier de stockage des fiches d'immeubles.
        /// </summary>
		private string _strImmeubleFolder;

        #endregion Variables d'instance.


        /// <summary>
        /// Opérations sur les fiches d'immeuble.
        /// </summary>
        private enum _eOperation
        {
            LOAD = 0,
            REMOVE = 1,
            SAVE = 2,
        }
    }
}
