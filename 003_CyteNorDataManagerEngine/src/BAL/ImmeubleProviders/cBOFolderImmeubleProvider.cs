using System;
using CyteNor.Immeuble.DAL;
using CyteNor.Immeuble.BAL;
using CyteNor.Common.Xml;
using CyteNor.Immeuble.BAL.Providers;

using CyteNor.Knowledge.DataManager;

namespace CyteNor.DataManager.Engine.BAL.ImmeubleProviders
{
    /// <summary>
    /// Immeuble provider that reads and writes buildings directly in the in-memory folder held by
    /// the BOFolder, with no file or database access.
    /// </summary>
    public class cBOFolderImmeubleProvider : cImmeubleProvider
    {
        #region Attributs

        private IBoFolderInova _boFolder;

        #endregion

        #region Constructeurs

        public cBOFolderImmeubleProvider(IBoFolderInova pBOFolder)
            : base()
        {
            _boFolder = pBOFolder;
        }

        #endregion

        #region Accesseurs

        public IBoFolderInova BOFolder
        {
            get { return _boFolder; }
            set { _boFolder = value; }
        }

        #endregion

        #region Implémentation abstract

        /// <summary>
        /// The instance overrides only forward to the static methods below, using the folder given
        /// at construction.
        /// </summary>
        public override bool Exists(string pStrImmeubleId)
        {
            return Exists(pStrImmeubleId, _boFolder);
        }

        public override cImmeuble Load(string pStrImmeubleId, cLot pLotParent)
        {
            return Load(pStrImmeubleId, pLotParent, _boFolder);
        }

        public override void Remove(string pStrImmeubleId)
        {
            Remove(pStrImmeubleId, _boFolder);
        }

        public override void Save(cImmeuble pImmeuble)
        {
            Save(pImmeuble, _boFolder);
        }
        #endregion
        #region Implémentation statique globale

        /// <summary>
        /// Renvoi la fiche parente de l'immeuble data id pStrXmlData.
        /// </summary>
        /// <param name="pStrImmeubleId">L'Id data de l'immeuble. Est composé d'un numéro de bien, suivi d'un éventuel numéro de lot.</param>
        /// <param name="pBOFolder"></param>
        /// <returns>l'immeuble ou le lot parent de l'immeuble pStrXmlData</returns>
        private static object _GetImmeubleParent(string pStrImmeubleId, IBoFolderInova pBOFolder)
        {
            // Both stay null when the folder chain or the id is missing, so the method falls
            // through to return null.
            int? iNumeroBien = null;
            string strNumLot = null;

            // Every link of the folder chain is checked because any of them may be absent; an
            // empty or null id returns null without splitting.
            if (pBOFolder != null && pBOFolder.iNot != null && pBOFolder.iNot.Customer != null && pBOFolder.iNot.Customer.Folder != null
                && pBOFolder.iNot.Customer.Folder.Biens != null && !string.IsNullOrEmpty(pStrImmeubleId))
            {
                cImmeubleProvider.SplitImmeubleId(pStrImmeubleId, out iNumeroBien, out strNumLot);

                if (iNumeroBien.HasValue)
                {

                    // A lot number in the id means the building sits inside a lot of a complex
                    // building, so only complex buildings are searched.
                    if (!string.IsNullOrEmpty(strNumLot))
                    {
                        // recherche dans un lot
                        foreach (IBien bien in pBOFolder.iNot.Customer.Folder.Biens)
                        {
                            if (bien.Immeuble != null && bien.Immeuble is cImmeubleComplexe)
                            {
                                IVar var = bien.Vars.GetVarByKey("NUMERO");

                                // Bien numbers are compared as text: the parsed number is
                                // formatted back and compared ordinally with the NUMERO variable,
                                // so "07" stored in the variable never matches bien 7.
                                if (var != null && !string.IsNullOrEmpty(var.strValue) && string.Compare(iNumeroBien.ToString(), var.strValue) == 0)
                                {
                                    // le bien immeuble est le propriétaire de notre immeuble
                                    foreach (cLot lot in ((cImmeubleComplexe)bien.Immeuble).Lots)
                                    {
                                        // The first lot with the same number wins; duplicate lot
                                        // numbers inside one bien make later lots unreachable.
                                        if (string.Compare(strNumLot, lot.strNumLot) == 0)
                                        {
                                            return lot;
                                        }
                                    }

                                }
                            }
                        }
                    }
                    else if (pStrImmeubleId.IndexOf('.') < 0)
                    {
                        // recherche directe dans les biens non mutli-immeubles
                        foreach (IBien bien in pBOFolder.iNot.Customer.Folder.Biens)
                        {
                            IVar var = bien.Vars.GetVarByKey("NUMERO");

                            if (var != null && !string.IsNullOrEmpty(var.strValue) && string.Compare(iNumeroBien.ToString(), var.strValue) == 0)
                            {
                                return bien;
                            }
                        }

                        // recherche directe dans les lots des biens multi-immeubles
                        foreach (IBien bien in pBOFolder.iNot.Customer.Folder.Biens)
                        {
                            if (bien.Immeuble != null && bien.Immeuble is cImmeubleComplexe)
                            {
                                // This pass matches on the lot's strNumFiche rather than on its
                                // lot number, for lots addressed by their own fiche number.
                                int indexLot = ((cImmeubleComplexe)bien.Immeuble).Lots.FindIndex(lot => lot.strNumFiche == pStrImmeubleId);

                                if (indexLot >= 0)
                                {
                                    return ((cImmeubleComplexe)bien.Immeuble).Lots[indexLot];
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Renvoi un booléen exprimant si l'immeuble portant l'ID pStrImmeubleId existe oui non en cache au sein de la Folder pBOFolder.
        /// </summary>
        /// <param name="pStrImmeubleId">L'Id de l'immeuble que l'on cherche à déterminer comme présent ou non.</param>
        /// <param name="pBOFolder">La Folder dans laquelle chercher l'immeuble</param>
        /// <returns>True si présent, False sinon</returns>
        public static bool Exists(string pStrImmeubleId, IBoFolderInova pBOFolder)
        {
            // Existence means a parent was found and it currently holds a building; a found parent
            // with an empty slot counts as absent.
            object oParent = _GetImmeubleParent(pStrImmeubleId, pBOFolder);

            if (oParent != null)
            {
                if (oParent is IBien)
                {
                    return ((IBien)oParent).Immeuble != null;
                }
                else if (oParent is cLot)
                {
                    // A lot has two slots, one for a simple building and one for a complex one;
                    // either being filled counts.
                    return ((cLot)oParent).Immeuble != null || ((cLot)oParent).ImmeubleComplexe != null;
                }
            }

            return false;
        }

        /// <summary>
        /// Renvoi l'immeuble porté par l'ID pStrImmeubleId à partir de la folder pBOFolder.
        /// </summary>
        /// <param name="pStrImmeubleId">L'ID data de l'immeuble cherché</param>
        /// <param name="pLotParent">Le lot parent de l'immeuble</param>
        /// <param name="pBOFolder">Le conteneur dans lequel chercher l'immeuble</param>
        /// <returns>L'immeuble cherché s'il est trouvé, null sinon</returns>
        public static cImmeuble Load(string pStrImmeubleId, cLot pLotParent, IBoFolderInova pBOFolder)
        {
            // Loading without the flag also fills the inner buildings of each lot.
            return Load(pStrImmeubleId, pLotParent, pBOFolder, true);
        }
        /// <summary>
        /// Renvoi l'immeuble porté par l'ID pStrImmeubleId à partir de la folder pBOFolder.
        /// </summary>
        /// <param name="pStrImmeubleId">L'ID data de l'immeuble cherché</param>
        /// <param name="pLotParent">Le lot parent de l'immeuble</param>
        /// <param name="pBOFolder">Le conteneur dans lequel chercher l'immeuble</param>
        /// <param name="pBolLoadInnerImmeubles">Spécifie si on doit chercher les immeubles contenus à l'intérieur d'un immeuble trouvé.</param>
        /// <returns>L'immeuble cherché s'il est trouvé, null sinon</returns>
        public static cImmeuble Load(string pStrImmeubleId, cLot pLotParent, IBoFolderInova pBOFolder, bool pBolLoadInnerImmeubles)
        {
            object oParent = _GetImmeubleParent(pStrImmeubleId, pBOFolder);

            if (oParent != null)
            {
                if (oParent is IBien)
                {
                    // Inner buildings are attached to their lots before returning, so the caller
                    // receives a complex building with its lots populated.
                    if (((IBien)oParent).Immeuble is cImmeubleComplexe && pBolLoadInnerImmeubles)
                    {
                        //où, pour chaque lot de l'immeuble, on récupère son immeuble interne s'il existe
                        foreach (cLot lot in ((cImmeubleComplexe)((IBien)oParent).Immeuble).Lots)
                        {
                            // Recursion passes false so an inner complex building does not in turn
                            // load its own lots' buildings, which bounds the depth to one level.
                            cImmeuble immInterne = Load(lot.strNumFiche, lot, pBOFolder, false);

                            // A complex inner building goes into ImmeubleComplexe, any other
                            // building found into Immeuble; a lot with nothing found keeps its own.
                            if (immInterne is cImmeubleComplexe)
                            {
                                lot.ImmeubleComplexe = immInterne as cImmeubleComplexe;
                            }
                            else if (immInterne != null)
                            {
                                lot.Immeuble = immInterne;
                            }
                        }
                    }

                    // A volumetric bien is not returned as stored but converted into a
                    // co-ownership view; the cast assumes every volumetric building is a
                    // cImmeubleComplexe.
                    if (((IBien)oParent).Immeuble != null && ((IBien)oParent).Immeuble.Nature == eNatureImmeuble.EnsembleVolumetrique)
                    {
                        return EnsembleVolumetriqueVersCopropriete((cImmeubleComplexe)((IBien)oParent).Immeuble);
                    }
                    else
                    {
                        return ((IBien)oParent).Immeuble;
                    }
                }
                else if (oParent is cLot)
                {
                    // The complex slot takes precedence when both slots of a lot are filled.
                    if (((cLot)oParent).ImmeubleComplexe != null)
                    {
                        return ((cLot)oParent).ImmeubleComplexe;
                    }
                    else
                    {
                        return ((cLot)oParent).Immeuble;
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Supprime l'immeuble pStrXmlData de la folder pBoFolder.
        /// </summary>
        /// <param name="pStrImmeubleId">L'immeuble à supprimer</param>
        /// <param name="pBOFolder">La folder duquel supprimer</param>
        public static void Remove(string pStrImmeubleId, IBoFolderInova pBOFolder)
        {
            // Removing clears the slot in place; the bien or lot itself stays in the folder. An
            // unknown id does nothing.
            object oParent = _GetImmeubleParent(pStrImmeubleId, pBOFolder);

            if (oParent != null)
            {
                if (oParent is IBien)
                {
                    ((IBien)oParent).Immeuble = null;
                }
                else if (oParent is cLot)
                {
                    ((cLot)oParent).Immeuble = null;
                    ((cLot)oParent).ImmeubleComplexe = null;
                }
            }
        }
        /// <summary>
        /// Sauvegarde ou remplace un immeuble dans une folder.
        /// </summary>
        /// <param name="pImmeuble">L'immeuble à sauvegarder</param>
        /// <param name="pBOFolder">La folder duquel sauvegarder</param>
        public static void Save(cImmeuble pImmeuble, IBoFolderInova pBOFolder)
        {
            // Saving without the flag passes true, though the flag is not read by the overload
            // below.
            Save(pImmeuble, pBOFolder, true);
        }
        /// <summary>
        /// Sauvegarde ou remplace un immeuble dans une folder.
        /// </summary>
        /// <param name="pImmeuble">L'immeuble à sauvegarder</param>
        /// <param name="pBOFolder">La folder duquel sauvegarder</param>
        /// <param name="pBolSaveInnerImmeubles">Spécifie si l'on doit sauvegarder les immeubles potentiellement contenus dans pImmeuble</param>
        public static void Save(cImmeuble pImmeuble, IBoFolderInova pBOFolder, bool pBolSaveInnerImmeubles)
        {
            // The parent is found from the building's own strID, so a building whose id points to
            // no existing bien or lot is silently not saved.
            if (pImmeuble != null && pBOFolder != null)
            {
                object oParent = _GetImmeubleParent(pImmeuble.strID, pBOFolder);

                if (oParent != null)
                {
                    if (oParent is IBien)
                    {
                        ((IBien)oParent).Immeuble = pImmeuble;
                    }
                    else if (oParent is cLot)
                    {
                        // The building is routed to the lot slot matching its runtime type; the
                        // other slot is left untouched, so saving a simple building does not clear
                        // an existing complex one.
                        if (pImmeuble is cImmeubleComplexe)
                        {
                            ((cLot)oParent).ImmeubleComplexe = pImmeuble as cImmeubleComplexe;
                        }
                        else
                        {
                            ((cLot)oParent).Immeuble = pImmeuble;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
