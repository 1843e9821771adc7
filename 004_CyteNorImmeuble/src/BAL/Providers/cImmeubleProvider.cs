namespace CyteNor.Immeuble.BAL.Providers
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Text.RegularExpressions;
    using CyteNor.Common;
    using CyteNor.Common.Core;
    using CyteNor.Immeuble;
    using CyteNor.Immeuble.DAL;
    using Microsoft.Win32;

    /// <summary>
    /// Fournisseur de fichres immeuble (très) abstrait.
    /// </summary>
    public abstract class cImmeubleProvider
    {
        // Contient l'ensemble des numéros d'ensembles volumétriques déjà affiché. La quincaillerie assurant l'affichage unique d'un message.
        private static List<string> lstEnsemblesVolumetriquesConvertis = new List<string>();


        /// <summary>
        /// Teste si la fiche d'immeuble spécifiée est connue de ce fournisseur.
        /// </summary>
        /// <param name="pStrImmeubleId">Identifiant de la fiche d'immeuble à tester.</param>
        /// <returns></returns>
        public abstract bool Exists(string pStrImmeubleId);


        /// <summary>
        /// Charge une fiche d'immeuble.
        /// </summary>
        /// <param name="pStrImmeubleId">Identifiant de la fiche d'immeuble demandée.</param>
        /// <param name="pLotParent">Objet du lot parent s'il s'agit d'un lot.</param>
        /// <returns></returns>
        public abstract cImmeuble Load(string pStrImmeubleId, cLot pLotParent);


        /// <summary>
        /// Supprime une fiche d'immeuble.
        /// </summary>
        /// <param name="pStrImmeubleId">Identifiant de la fiche d'immeuble à supprimer.</param>
        public abstract void Remove(string pStrImmeubleId);


        /// <summary>
        /// Sauvegarde d'une fiche d'immeuble.
        /// </summary>
        /// <param name="pImmeuble">Objet représentant la fiche d'immeuble.</param>
        public abstract void Save(cImmeuble pImmeuble);


        /// <summary>
        /// Teste la cohérence de l'environnement d'éxécution.
        /// </summary>
        /// <param name="oStrErrorMessage">Message d'erreur éventuel en cas d'échec.</param>
        /// <returns></returns>
        public static bool CheckPrerequirements(out string oStrErrorMessage)
        {
            // Collects every failed check so the user sees all problems in one message, not just
            // the first.
            List<string> Problemes = new List<string>();

            if (cApplicationBoFolderBase.Current == null)
                Problemes.Add("L'application par défaut n'est pas définie. (cApplicationBoFolderBase.Current)");

            try
            {
                // A missing key leaves key null. The resulting exception lands in the catch and
                // reports the same message as a missing value.
                RegistryKey key = Registry.LocalMachine.
                    OpenSubKey("Software\\Microsoft\\DataAccess");
                string version = key.GetValue("FullInstallVer", null) as string;

                if (string.IsNullOrEmpty(version))
                    Problemes.Add("Impossible de déterminer la version du MDAC.");
                else
                {
                    // Keeps only major.minor and parses with en-US so that "." is the decimal
                    // separator on any machine culture. "2.81.1117.0" gives 2.81, which passes;
                    // "2.7" gives 2.70, which fails.
                    string[] versions = version.Split('.');
                    double dblVersionMDAC;
                    if (versions.Length < 2)
                        dblVersionMDAC = double.Parse(versions[0]);
                    else
                        dblVersionMDAC = double.Parse(string.Format("{0}.{1}", versions[0], versions[1]), new CultureInfo("en-US"));

                    if (dblVersionMDAC < 2.71)
                        Problemes.Add(string.Format("Le MDAC v{0} installé sur cette machine est incorrect.", dblVersionMDAC.ToString("0.00", new CultureInfo("en-US"))));
                }
            }
            catch
            {
                Problemes.Add("Impossible de déterminer la version du MDAC.");
            }

            if (!cMoneyWrapper.LoadMoneys(false))
                Problemes.Add("Impossible de charger le fichier moneys.xml.");

            if (Problemes.Count > 0)
            {
                System.Text.StringBuilder sbErrorMessage = new System.Text.StringBuilder();

                // A single problem is shown as one indented line. Several problems are numbered
                // "1. ", "2. " and so on, each on its own indented line.
                if (Problemes.Count == 1)
                {
                    sbErrorMessage.AppendLine("Le problème suivant doit être corrigé :");
                    sbErrorMessage.AppendLine();
                    sbErrorMessage.Append("\t");
                    sbErrorMessage.AppendLine(Problemes[0]);
                }
                else
                {
                    sbErrorMessage.AppendLine("Les problèmes suivant doivent être corrigés :");

                    for (int i = 0; i < Problemes.Count; i++)
                    {
                        sbErrorMessage.AppendLine();
                        sbErrorMessage.Append("\t");
                        sbErrorMessage.Append(i + 1);
                        sbErrorMessage.Append(". ");
                        sbErrorMessage.AppendLine(Problemes[i]);
                    }
                }
                sbErrorMessage.AppendLine();
                sbErrorMessage.AppendLine("Merci de contacter la hot-line de CyteNor.");

                oStrErrorMessage = sbErrorMessage.ToString();
                return false;
            }
            else
            {
                // Empty, never null, on success.
                oStrErrorMessage = string.Empty;
                return true;
            }
        }


        /// <summary>
        /// Convertit un ensemble volumétrique en copropriété
        /// </summary>
        /// <param name="pEnsembleVolumetrique">Représente l'immeuble complexe à convertir.</param>
        /// <returns>Retourne un cImmeubleComplexe de copropriété.</returns>
        public static cImmeubleComplexe EnsembleVolumetriqueVersCopropriete(cImmeubleComplexe pEnsembleVolumetrique)
        {
            // Returns null for null input or for any nature other than EnsembleVolumetrique. The
            // result is a new object with the same id and no parent lot, and the source is not
            // modified.
            if (pEnsembleVolumetrique == null || pEnsembleVolumetrique.Nature != eNatureImmeuble.EnsembleVolumetrique)
                return null;

            cImmeubleComplexe immeubleComplexe = Create(pEnsembleVolumetrique.strID, null, eNatureImmeuble.Copropriete) as cImmeubleComplexe;
            immeubleComplexe.strNom = pEnsembleVolumetrique.strNom;
            if (pEnsembleVolumetrique.rtfDesignation != null)
                immeubleComplexe.rtfDesignation.strRTF = pEnsembleVolumetrique.rtfDesignation.strRTF;

            if (pEnsembleVolumetrique.Adresses != null)
                immeubleComplexe.Adresses = new cAdresseCollection(pEnsembleVolumetrique.Adresses, immeubleComplexe);
            else
                immeubleComplexe.Adresses = new cAdresseCollection(immeubleComplexe);

            if (pEnsembleVolumetrique.colEDDRCP != null)
            {
                // For DOUBLE, the EDD becomes the EDDVolumetrique and the RCP is kept in a new
                // DOUBLE collection. For SIMPLE, only the EDD is carried over. Any other type
                // copies neither.
                switch (pEnsembleVolumetrique.colEDDRCP.TypeEDDRCP)
                {
                    case cEDDRCPCollection.TYPE_EDD_RCP.DOUBLE:
                        immeubleComplexe.EDDVolumetrique = new cEDDVolumetrique(pEnsembleVolumetrique.colEDDRCP.EDD, immeubleComplexe);
                        immeubleComplexe.colEDDRCP = new cEDDRCPCollection(immeubleComplexe);
                        immeubleComplexe.colEDDRCP.TypeEDDRCP = cEDDRCPCollection.TYPE_EDD_RCP.DOUBLE;
                        immeubleComplexe.colEDDRCP.RCP = new cRCP(pEnsembleVolumetrique.colEDDRCP.RCP, immeubleComplexe);
                        break;

                    case cEDDRCPCollection.TYPE_EDD_RCP.SIMPLE:
                        immeubleComplexe.EDDVolumetrique = new cEDDVolumetrique(pEnsembleVolumetrique.colEDDRCP.EDD, immeubleComplexe);
                        break;
                }
            }

            if (pEnsembleVolumetrique.rtfOrigine != null)
                immeubleComplexe.rtfOrigine.strRTF = pEnsembleVolumetrique.rtfOrigine.strRTF;
            if (pEnsembleVolumetrique.rtfServitude != null)
                immeubleComplexe.rtfServitude.strRTF = pEnsembleVolumetrique.rtfServitude.strRTF;
            if (pEnsembleVolumetrique.rtfNotes != null)
                immeubleComplexe.rtfNotes.strRTF = (string)pEnsembleVolumetrique.rtfNotes;

            // Copie les lots
            Dictionary<int, int> dicLots = new Dictionary<int, int>();
            cLot lotConverti;
            foreach (cLot lotIter in pEnsembleVolumetrique.Lots)
            {
                // Each copied lot gets its own i32Id from the new collection, and dicLots maps
                // each old id to its new id.
                lotConverti = new cLot(immeubleComplexe.Lots);
                lotConverti.strNumLot = lotIter.strNumLot;
                if (lotIter.Immeuble != null)
                {
                    lotConverti.Immeuble = Create(lotConverti.strNumFiche, lotConverti, eNatureImmeuble.Lot);
                    lotConverti.Immeuble.strMilliemesGeneraux = lotIter.Immeuble.strMilliemesGeneraux;
                    lotConverti.Immeuble.strMilliemesSpeciauxAscenseur = lotIter.Immeuble.strMilliemesSpeciauxAscenseur;
                    lotConverti.Immeuble.strMilliemesSpeciauxBatiment = lotIter.Immeuble.strMilliemesSpeciauxBatiment;
                    if (lotIter.Immeuble.rtfDesignation != null)
                        lotConverti.Immeuble.rtfDesignation.strRTF = lotIter.Immeuble.rtfDesignation.strRTF;
                }
                immeubleComplexe.Lots.Add(lotConverti);
                dicLots.Add(lotIter.i32Id, lotConverti.i32Id);
            }

            // Copie les origines
            if (pEnsembleVolumetrique.EffetsRelatifs != null)
            {
                immeubleComplexe.EffetsRelatifs = new cEffetRelatifCollection(immeubleComplexe, pEnsembleVolumetrique.EffetsRelatifs);
                foreach (cEffetRelatif effetRelatif in immeubleComplexe.EffetsRelatifs.Items)
                {
                    if (effetRelatif.RelationsEffetsRelatifsLots != null)
                    {
                        foreach (cRelationEffetRelatifLot relationLot in effetRelatif.RelationsEffetsRelatifsLots.Items)
                        {
                            // Relations from the copied EffetsRelatifs still hold the source lot
                            // ids and are remapped here. A relation to a lot absent from Lots
                            // makes this lookup throw, and duplicate source lot ids make the Add
                            // above throw.
                            relationLot.i32IdLot = dicLots[relationLot.i32IdLot];
                        }
                    }
                }
            }

            // Affiche un message pour prévenir du changement de nature une fois par appel
            if (cApplicationBoFolderBase.Current != null && !lstEnsemblesVolumetriquesConvertis.Contains(pEnsembleVolumetrique.strID))
            {
                // The message is shown once per id for the life of the process, because the static
                // list is never cleared. Converting the same id again stays silent, and nothing is
                // shown when there is no current application.
                cApplicationBoFolderBase.Current.MessageManager.SendMessageToUser(String.Format("Les ensembles volumétriques n'étant plus utilisés\r\ndepuis la version 8.0.0.0 (les volumes étant maintenant\r\ngérés directement dans le tableau de cadastre),\r\nl'ensemble volumétrique n° {0} a automatiquement été converti\r\nen copropriété afin de conserver vos données.", pEnsembleVolumetrique.strID), "Fiche d'immeuble obsolète");
                lstEnsemblesVolumetriquesConvertis.Add(pEnsembleVolumetrique.strID);
            }

            return immeubleComplexe;
        }


        /// <summary>
        /// Crée une instance de fiche d'immeuble.
        /// </summary>
        /// <param name="pStrImmeubleId">Identiifant de la fiche d'immeuble à créer.</param>
        /// <param name="pNature">Nature de l'immeuble à créer.</param>
        /// <returns></returns>
        public static cImmeuble Create(string pStrImmeubleId, cLot pLotParent, eNatureImmeuble pNature)
        {
            cAppStackLogFile.Current.TraceStart(new System.Diagnostics.StackTrace().GetFrame(0));

            cImmeuble immeuble;
            // The instance type follows the nature as passed, before the lot remapping below. For
            // example, Copropriete on "123.A4" gives a cImmeubleComplexe whose Nature becomes Lot.
            if (cNatureImmeuble.IsComplexe(pNature))
                immeuble = new cImmeubleComplexe(pStrImmeubleId);
            else
            {
                immeuble = new cImmeuble(pStrImmeubleId, pLotParent);
            }

            bool bTestImmeubleId;
            // Ids with a dot are lot fiches, even with an empty lot part ("123."). Copropriete and
            // Lotissement become Lot, EnsembleVolumetrique becomes LotVolume, and any other
            // non-lot nature throws.
            if (IsImmeubleIdLot(pStrImmeubleId, true))
            {
                switch (pNature)
                {
                    case eNatureImmeuble.Lot:
                    case eNatureImmeuble.LotVolume:
                    case eNatureImmeuble.VolumeSeul:
                        bTestImmeubleId = true;
                        break;

                    default:
						{
							if (pNature == eNatureImmeuble.Copropriete)
								pNature = eNatureImmeuble.Lot;
							else if (pNature == eNatureImmeuble.Lotissement)
								pNature = eNatureImmeuble.Lot;
							else if (pNature == eNatureImmeuble.EnsembleVolumetrique)
								pNature = eNatureImmeuble.LotVolume;
							else
								throw new ArgumentException(cNatureImmeuble.GetName(pNature) + " is not an allowed NatureImmeuble for a cLot !", "pNature");
						}
						bTestImmeubleId = true;
                        break;
                }
            }
            else
                bTestImmeubleId = IsImmeubleId(pStrImmeubleId);

            if (!bTestImmeubleId)
            {
				cAppStackLogFile.Current.TraceEnd(new System.Diagnostics.StackTrace().GetFrame(0));
                throw new ArgumentException("Immeuble's id is not valid !", "pStrImmeubleId");
            }
            
            immeuble.Nature = pNature;
            immeuble.Description = cImmeubleDescription.Create(immeuble, eTypeFiche.NON_DEFINI);
            immeuble.strID = pStrImmeubleId;

			cAppStackLogFile.Current.TraceEnd(new System.Diagnostics.StackTrace().GetFrame(0));

            return immeuble;
        }


        /// <summary>
        /// Crée une fiche immeuble virtuelle pour les options de jumelage.
        /// </summary>
        /// <param name="pLotParent"></param>
        /// <returns></returns>
        public static cImmeuble CreateVirtualBuilding(cLot pLotParent)
        {
            // In "999HHmmss" the 9s are literal characters, so 14:30:05 gives "999143005", the
            // form IsVirtualBuildingId recognises. Two calls within the same second give the same
            // id.
            return cImmeubleProvider.Create(DateTime.Now.ToString("999HHmmss"), pLotParent, eNatureImmeuble.Inconnue);
        }


        /// <summary>
        /// Teste si la chaîne spécifiée est un identifiant d'immeuble.
        /// </summary>
        /// <param name="pStrImmeubleId">Chaîne à tester.</param>
        /// <returns></returns>
        public static bool IsImmeubleId(string pStrImmeubleId)
        {
            int i32Test = -1;

            // Accepts anything int.TryParse accepts, including "0" and "-5", even though
            // SplitImmeubleId only yields an id above zero.
            if (string.IsNullOrEmpty(pStrImmeubleId))
                return false;
            else
                return int.TryParse(pStrImmeubleId, out i32Test);
        }


        /// <summary>
        /// Teste si la chaîne spécifiée est un identifiant d'immeuble de lot.
        /// </summary>
        /// <param name="pStrImmeubleId">Chaîne à tester.</param>
        /// <param name="pBolAutoriseNumLotInconnu">Flag indiquant si le caractère "#" (inconnu) est autorisé dans le N° de lot (partie N° de lot de l'id).</param>
        /// <returns></returns>
        public static bool IsImmeubleIdLot(string pStrImmeubleId, bool pBolAutoriseNumLotInconnu)
        {
            if (string.IsNullOrEmpty(pStrImmeubleId))
                return false;
            else if (pStrImmeubleId.IndexOf('.') < 0)
                return false;
            else
            {
                int? i32ImmeubleId;
                string strNumLot;

                SplitImmeubleId(pStrImmeubleId, out i32ImmeubleId, out strNumLot);

                if (pBolAutoriseNumLotInconnu)
                    return i32ImmeubleId.HasValue;
                else
                    return i32ImmeubleId.HasValue && !String.IsNullOrEmpty(strNumLot);
            }
        }


        /// <summary>
        /// Teste si la fiche ayant pour identifiant la chaîne spécifiée est une fiche virtuelle.
        /// <para>Remarque : Les fiches virtuelles ne sont pas gérées par les providers mais existent pour les options de jumelage.</para>
        /// </summary>
        /// <param name="pStrImmeubleId">Chaîne à tester.</param>
        /// <returns></returns>
        public static bool IsVirtualBuildingId(string pStrImmeubleId)
        {
            if (string.IsNullOrEmpty(pStrImmeubleId))
                return false;
            else
                return Regex.IsMatch(pStrImmeubleId, @"^999(([0-1][0-9])|(2[0-3]))[0-5][0-9][0-5][0-9]$");
        }


        /// <summary>
        /// Extrait d'un identifiant d'immeuble "N°Immeuble.N°Lot" le N° de l'immeuble pour le renvoyer comme un entier et le N° de lot pour le renvoyer comme une chaîne.
        /// </summary>
        /// <param name="pStrImmeubleId">Identifiant d'immeuble à décortiquer.</param>
        /// <param name="oI32ImmeubleId">Variable dans laquelle sera affecté le N° d'immeuble.</param>
        /// <param name="oStrNumLot">Variable dans laquelle sera affecté le N° de lot.</param>
        public static void SplitImmeubleId(string pStrImmeubleId, out int? oI32ImmeubleId, out string oStrNumLot)
        {
            // initialisation des valeurs de sortie.
            oI32ImmeubleId = null;
            // Outputs default to null and "" so every early return leaves them defined.
            oStrNumLot = string.Empty;

            // rien à faire si chaine vide ou nulle
            if (string.IsNullOrEmpty(pStrImmeubleId))
                return;

            // test séparateur
            int iIndex = pStrImmeubleId.IndexOf('.');

            // pas de séparateur... valeur en sortie:  immeuble=nn
            int iTest;
            // Without a dot, "12" gives 12 with no lot, while "0", "-3" or "abc" give null.
            if (iIndex < 0)
            {
                if (int.TryParse(pStrImmeubleId, out iTest))
                {
                    if (iTest > 0)
                        oI32ImmeubleId = iTest;
                }
                return;
            }


            // valeur en sortie:  immeuble=nn  puis lot=alpha
            if (!int.TryParse(pStrImmeubleId.Substring(0, iIndex), out iTest))
                return;

            if (!(iTest > 0))
                return;

            oI32ImmeubleId = iTest;
            // Splits at the first dot only: "123.4.5" gives 123 and "4.5", and "123." gives 123
            // and "".
            oStrNumLot = pStrImmeubleId.Substring(iIndex + 1);
        }
    }
}
