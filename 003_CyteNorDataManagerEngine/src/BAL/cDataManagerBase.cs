using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.OleDb;
using CyteNor.Common;
using CyteNor.Common.Money;
using CyteNor.Common.Xml;
using CyteNor.Knowledge;
using CyteNor.Knowledge.DataManager;
using CyteNor.Knowledge.Frame;
using CyteNor.DataManager.Engine.DAL;
using CyteNor.Immeuble.DAL;
using CyteNor.Immeuble.BAL;

namespace CyteNor.DataManager.Engine.BAL
{
    /// <summary>
    /// Base for data managers: every IDataManager member is abstract here, and only the static
    /// helpers at the end carry code, so they can be called without a concrete manager.
    /// </summary>
    public abstract class cDataManagerBase : IDataManager
    {
        #region virtual methods
        #region IDataManager membres

        #region access DocInfo
        public abstract IDoc DocInfo { get; }
        #endregion

        #region gestion des numéros d'actes
        /// <summary>
        /// Renvoi le numéro de l'acte en cours
        /// </summary>
        public abstract string strGetNumActe();
        #endregion

        #region gestion des clients
        #endregion

        #region Gestion des occurences
        /// <summary>
        /// Lists the occurrences known for a context; the overloads below narrow the search by an
        /// occurrence and by the occurrence currently in use.
        /// </summary>
        public abstract List<string> GetOccurencesByContext(string pStrContext);
        public abstract List<string> GetOccurencesByContext(string pStrContext, string pStrOccurence);
        public abstract List<string> GetOccurencesByContext(string pStrContext, string pStrOccurence, string pStrCurrentOccurence);
        #endregion

        #region Fonction gérant la récupération du clef d'une OccurenceName
        /// <summary>
        /// Returns the key of an occurrence for a quality; strBuildOccurenceName below builds names
        /// of the same shape.
        /// </summary>
        public abstract string strGetOccurenceName(string pStrQuality, string pStrOccurence);
        #endregion

        #region Gestion des personnes
        /// <summary>
        /// Retourne toutes les personnes valide trouvées dans le documents et dans le fond
        /// </summary>
        /// <returns></returns>
        public abstract List<IPerson> GetAllAvailablesPersons();
        #endregion

        #region gestion des immeubles/biens
        /// <summary>
        /// Retourne tous les Biens valide trouvés dans le documents et dans le fond
        /// </summary>
        /// <returns></returns>
        public abstract List<IBien> GetAllAvailablesBiens();
        #endregion

        #region Chargements/Sélections
        /// <summary>
        /// Charge en mémoire les immeubles rattachés à ce document
        /// </summary>
        public abstract void LoadImmeublesInBoFolder();

        /// <summary>
        /// Charge le lot spécifié de l'immeuble spécifié
        /// </summary>
        public abstract int SelectImmeubleLot(string pStrImmeubleId, string pStrLotToSelect);
        #endregion

        #region Obtention ressources aux travers de la gestionnaire
        /// <summary>
        /// Retourne tous les clients qui sont par rapport à un type d'acte donne
        /// </summary>
        /// <returns></returns>
        public abstract List<IDoc> GetFolderDocuments();

        /// <summary>
        /// Retourner un immeuble en recherchant un contexte et une occurence
        /// </summary>
        public abstract IBien GetBien(string pStrContext, string pStrOccurence);

        /// <summary>
        /// Retourner un immeuble en recherchant un numéro
        /// </summary>
        public abstract IBien GetBien(string pStrNumero);

        /// <summary>
        /// Retourner une personne en recherchant un contexte et une occurence
        /// </summary>
        public abstract IPerson GetPerson(string pStrContext, string pStrOccurence);

        /// <summary>
        /// Retourne la trame passée en paramètre
        /// </summary>
        /// <returns></returns>
        public abstract IFrame GetFrame();

        /// <summary>
        /// Retourne le mode de la trame
        /// </summary>
        /// <returns></returns>
        public abstract string strGetModeFrame();

        /// <summary>
        /// Retourne le type de la trame
        /// </summary>
        /// <returns></returns>
        public abstract string strGetTypeFrame();

        /// <summary>
        /// Retour le type de champ formulaire associé à la valeur. ex: Personne => PersonnePrincipale ex: DPCadSans => Checkbox
        /// </summary>
        /// <param name="pStrValue"></param>
        /// <returns></returns>
        public abstract string strGetFormFieldType(string pStrValue);

        /// <summary>
        /// Retourne la path xml de la trame
        /// </summary>
        /// <returns></returns>
        public abstract string strGetFrameFilePath();
        #endregion

        #region Récupération valeurs et sélection du tableau en variable commune de l'occurence en cours
        #region GetValue : Récupération de toutes les valeurs disponibles
        /// <summary>
        /// The GetValue overloads return an ERROR_CODE and give the value through the out
        /// parameter, while each strGetValue twin returns the value directly.
        /// </summary>
        public abstract ERROR_CODE GetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrOccurence, string pStrFormat, string pStrVisibility, string pStrFormatSuite, out string pStrValue);
        public abstract string strGetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrOccurence, string pStrFormat, string pStrVisibility, string pStrFormatSuite);
        public abstract ERROR_CODE GetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrOccurence, string pStrFormat, string pStrVisibility, int pI32Index, string pStrFormatSuite, out string pStrValue);
        public abstract string strGetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrOccurence, string pStrFormat, string pStrVisibility, int pI32Index, string pStrFormatSuite);
        public abstract ERROR_CODE GetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrContextOcurrence, string pStrFormat, string pStrVisibility, int pI32NumOrder, string pStrFormatSuite, string pStrModeleName, out string pStrValue);
        public abstract string strGetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrContextOcurrence, string pStrFormat, string pStrVisibility, int pI32NumOrder, string pStrFormatSuite, string pStrModeleName);
        /// <summary>
        /// Same inputs as the fullest GetValue overload, but returns the value without applying the
        /// format.
        /// </summary>
        public abstract ERROR_CODE GetNotFormatedValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrContextOcurrence, string pStrFormat, string pStrVisibility, int pI32NumOrder, string pStrFormatSuite, string pStrModeleName, out string pStrValue);
        public abstract string strGetNotFormatedValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrContextOcurrence, string pStrFormat, string pStrVisibility, int pI32NumOrder, string pStrFormatSuite, string pStrModeleName);
        #endregion

        #region strGetValues : Permet d'obtenir la gestion des tableaux
        /// <summary>
        /// Gives every value of an array variable, optionally limited to one value occurrence.
        /// </summary>
        public abstract List<string> strGetValues(string pStrVarName);
        public abstract List<string> strGetValues(string pStrVarName, string pStrValueOccurence);
        #endregion

        /// <summary>
        /// Retourne le prix total des biens presant dans le Bo folder
        /// </summary>
        /// <returns></returns>
        public abstract cMoney GetDefaultBoFolderMoney();

        #region méthodes de SetValue : gestion des valeurs définies
        /// <summary>
        /// Overloads add, in order, a number order, a ref flag set when document fields need
        /// refreshing, and whether to prompt the user before updating.
        /// </summary>
        public abstract ERROR_CODE SetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrOcurrence, string pStrNewValue, string pStrFormat, string pStrVisibility, string pStrFormatSuite);
        public abstract ERROR_CODE SetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrOcurrence, string pStrNewValue, string pStrFormat, string pStrVisibility, int pI32NumOrder, string pStrFormatSuite);
        public abstract ERROR_CODE SetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrOcurrence, string pStrNewValue, string pStrFormat, string pStrVisibility, int pI32NumOrder, string pStrFormatSuite, ref bool pBolUpdateDocumentFields);
        public abstract ERROR_CODE SetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrOcurrence, string pStrNewValue, string pStrFormat, string pStrVisibility, int pI32NumOrder, string pStrFormatSuite, ref bool pBolUpdateDocumentFields, bool pBolPromptForUpdate);
        #endregion
        #endregion

        #region Données liées au tarif
        /// <summary>
        /// Retourne les droits de l'acte en cours
        /// </summary>
        public abstract cSerializeDroits GetTarifDroits();
        #endregion

        #region Data Manager GetValue services (spécifiques macro)

        /// <summary>
        /// Retourner un chemin complet de bookmark
        /// </summary>
        public abstract string strGetBookMarkFilePath(string pstrBmkName, string pStrBaseDoc, string pStrBaseDocParent, string pStrExtention);

        /// <summary>
        /// Retourner un chemin complet de bookmark COMPARUTIONBORDUREDEBITEUR + TYPE passé en paramètre
        /// </summary>
        /// <param name="pTypeDebiter"></param>
        /// <returns></returns>
        public abstract string strGetBookMarkBorderComparuTypeFilePath(Type_Debiter pTypeDebiter);

        /// <summary>
        /// Méthode serve à retourner un nom passé en paramètre avec l'ensemble association de caractere
        /// </summary>
        public abstract string strGetBookMarkTranslatedName(string pStrBookMark, string pStrContext, string pStrOccurence);

        /// <summary>
        /// Método retourne la dernière occurence numéroté d'un document
        /// </summary>
        public abstract string strGetBookMarkDesigImmeubleTranslatedName(IBien bien);

        /// <summary>
        /// Méthode retourne la premiere occurence d'un bookmark enfant
        /// </summary>
        public abstract string strGetBookMarkChildTranslatedName(string pStrVariable, string pStrBookMark, string pStrContext, string pStrOccurence);

        /// <summary>
        /// Méthode renvoyant l'état marital et les autres informations maritale dans la variable "HISTORIQUEMARITAL"
        /// </summary>
        /// <param name="pStrContext"></param>
        /// <param name="pStrOccurence"></param>
        /// <param name="pStrHistoriqueMarital"></param>
        /// <param name="pStrNoces"></param>
        /// <returns></returns>
        public abstract void strGetComparutionHistoriqueMarital(string pStrContext, string pStrOccurence, ref string pStrHistoriqueMarital, ref string pStrNoces);

        /// <summary>
        /// Méthode renvoyant l'état marital et les autres informations maritale dans la variable "HISTORIQUEMARITAL"
        /// </summary>
        /// <param name="pStrContext"></param>
        /// <param name="pStrOccurence"></param>
        /// <param name="pStrHistoriqueMarital"></param>
        public abstract void strGetComparutionHistoriqueMarital(string pStrContext, string pStrOccurence, ref string pStrHistoriqueMarital);

        /// <summary>
        /// Méthode renvoyant l'état marital et les autres informations maritale dans la variable "HISTORIQUEMARITAL"
        /// </summary>
        /// <param name="pStrContext"></param>
        /// <param name="pStrOccurence"></param>
        /// <param name="pStrHistoriqueMarital"></param>
        /// <param name="pBolAskUser"></param>
        public abstract void strGetComparutionHistoriqueMarital(string pStrContext, string pStrOccurence, ref string pStrHistoriqueMarital, bool pBolAskUser);

        /// <summary>
        /// Methode pour retourner la chaine de noce directement sur un client sans intermediaire de rattachement de comparution
        /// </summary>
        public abstract string strGetNoces(string pStrContext, string pStrOccurence);

        /// <summary>
        /// Méthode retournant s'il existe les droits inscrit dans le tableau dans le bo folder
        /// </summary>
        /// <param name="pstrDroitsValueArray"></param>
        /// <param name="pStrPrice"></param>
        public abstract bool bolGetDroitsArray(ref string[] pstrDroitsValueArray, string pStrPrice);

        /// <summary>
        /// Retourne le nom de la macro applicative à déclencher en fonction de la valeur à mettre à jour
        /// </summary>
        /// <param name="pStrValueName"></param>
        /// <returns></returns>
        public abstract string strGetMacroToLaunch(string pStrValueName);

        /// <summary>
        /// Méthode évaluant la condition sur la valeur du bookMark en fonction de l'occurence passée en paramètre
        /// </summary>
        public abstract bool bolGetValueCondition(string pStrConditionValue, string pStrOccurenceValue);
        #endregion


        #region Méthode vérifiant s'il s'agit d'un bookmark
        /// <summary>
        /// Tells whether a value name is a bookmark name.
        /// </summary>
        public abstract bool bolIsBookMark(string pStrValueName);
        #endregion

        #region methodes associées au devoir d'information
        /// <summary>
        /// Retourne true si le nom de bookmark passé appartient au
        /// "Devoir d'information";
        /// </summary>
        /// <param name="pStrBookmarkName"></param>
        /// <returns></returns>
        public abstract bool bolIsDevolutionBookmark(string pStrBookmarkName);
        /// <summary>
        /// Retourne true si on est dans le cadre d'un devoir d'info
        /// </summary>
        public abstract bool bolIsDevolution { get; }
        /// <summary>
        /// Retourne le bofolder du document de production du devoir principal, correspondant à ce folder de document
        /// </summary>
        /// <returns></returns>
        public abstract IDoc GetDevolution();
        /// <summary>
        /// Retourne la liste des documents devant être recalculés suite à la modification du document principal
        /// </summary>
        /// <returns></returns>
        public abstract List<IDoc> GetDeedsNeedingDevolutionUpdate();
        #endregion
        #region Méthode indiquant si des varValue du BOFolder nécessitent d'être recalculés à la volé (ex: #DESIGIMMEUBLE#)
        /// <summary>
        /// Méthode pour vérifier si le bookmark passé en paramètre a visibilité particulière et doit être mise à jour en fonction
        /// Retourne true si bookmark est "Vendeur
        /// </summary>
        public abstract bool bolIsBookMarkValueDesig(string pStrValueName);
        /// <summary>
        /// Méthode pour vérifier si le bookmark passé en paramètre a visibilité particulière et doit être mise à jour en fonction
        /// </summary>
        public abstract bool bolIsBookMarkValueDP(string pStrValueName);
        /// <summary>
        /// The following tests classify a value name so callers know whether it is a cadastre
        /// table, starts a macro, or is a form field hidden always or only when empty.
        /// </summary>
        public abstract bool bolIsTableCadastre(string pStrValueName);
        public abstract bool bolIsMacroStarter(string pStrValueName);
        public abstract bool bolIsHiddenFormField(string pStrValueName);
        public abstract bool bolIsHiddenFormFieldWhenEmpty(string pStrValueName);
        #endregion

        #region méthodes gérant la gestion des occurences des bookmarks du tableau #CADASTRE#
        /// <summary>
        /// Occurrence handling for the bookmarks of the #CADASTRE# table.
        /// </summary>
        public abstract int i32ComputeBuildingReservedOccurence(string pStrOccurenceName, string pStrOccurenceOccurence, string pStrContext);
        public abstract int i32GetOccurenceValue(string pStrOccurenceValue, string pStrOccurenceOccurence, string pStrOccurenceContext, string pStrVisibility);
        public abstract ERROR_CODE SetOccurenceValue(string pStrOccurenceValue, string pStrOccurenceOccurence, string pStrValue, string pStrVisibility);
        #endregion

        #region divers méthodes de la gestion des styles
        /// <summary>
        /// Récupère et retourne la collection des styles disponible sur l'office
        /// </summary>
        public abstract StringCollection GetAvailableStyles(string pStrDefaultStyle);
        #endregion

        #region Gestion de la sauvegarde des documents
        /// <summary>
        /// Méthode gérant la sauvegarde du document en cours
        /// </summary>
        public abstract void SaveDocument(bool pBolSaveToServer, string pStrINotInfoID, bool DirectSave, bool pBolUpdateByProducts);
        #endregion

        #region libellé des occurences
        /// <summary>
        /// Retourne le libellé d'une occurence de personne morale
        /// </summary>
        /// <param name="pStrContext"></param>
        /// <param name="pStrOccurence"></param>
        /// <returns></returns>
        public abstract string strGetOccurenceLabel(string pStrContext, string pStrOccurence);

        /// <summary>
        /// Retourne le type de l'objet d'une occurence
        /// </summary>
        /// <param name="pStrContext"></param>
        /// <param name="pStrOccurence"></param>
        /// <returns></returns>
        public abstract ObjectType strGetObjectType(string pStrContext, string pStrOccurence);
        #endregion

        #region Méthode raccourcissant le nom du bookmark pour "allegé" le svg...
        /// <summary>
        /// Shortens a bookmark name to keep the saved data lighter.
        /// </summary>
        public abstract string strGetShortBookMarkName(string pStrLongName);
        #endregion

        #region Méthode indiquant si le document contient des modifications non sauvegardées
        /// <summary>
        /// True when the document holds changes not yet saved.
        /// </summary>
        public abstract bool bolHasUpdatedDatas();
        #endregion

        #region executes API methods
        /// <summary>
        /// Méthode servant à déterminer si la personne passé en paramètre est dans le bo folder ou non
        /// </summary>
        /// <param name="pStrContext"></param>
        /// <param name="pStrOccurence"></param>
        /// <returns></returns>
        public abstract bool bolIsPersonExists(string pStrContext, string pStrOccurence);

        /// <summary>
        /// Méthode indiquant si un conjoint dont les infos sont données existe
        /// </summary>
        /// <returns></returns>
        /// <param name="pStrCjOccurence"></param>
        public abstract bool bolCjExists(string pStrContext, string pStrOccurence, ref string pStrCjOccurence);
        /// <summary>
        /// Gives access to the bo folder behind this manager.
        /// </summary>
        public abstract IBoFolderInova getBoFolder();
        #endregion

        #region Méthode gérant la mise à jour des data
        /// <summary>
        /// Collects the elements to merge and reports, through the ref flags, whether persons,
        /// buildings or the frame need updating.
        /// </summary>
        public abstract bool bolGetDataMergeInformation(ref List<object> pLstElementsToUpdate, ref bool pBolHasPersonsUpdates, ref bool pBolHasBuildingsUpdates, ref bool pBolFrameNeedToBeUpdated);
        public abstract bool bolUpdateBuildings();
        #endregion

        #region méthodes gérant les tableaux de droits
        /// <summary>
        /// Fee table (droits) management; tables are addressed by integer occurrence, or by index
        /// through the ByIndex methods.
        /// </summary>
        public abstract int GetNbTableauDroitInBOFolder();
        public abstract void DeleteCommonVarDroits(string pOccurence);
        public abstract void DeleteCommonVars(string pstrVar);
        public abstract void UpdateCommonVar(string pstrVar, string pStrValue);
        public abstract void UpdateCommonVar(string pstrVar, string pStrValue, int pI32ValueOccurence);

        public abstract void TableauDroits_Add(int Occurence);
        public abstract void TableauDroits_Add(int Occurence, string ID);
        public abstract void TableauDroits_Delete(int Occurence);
        public abstract bool TableauDroits_Exist(int Occurence);
        public abstract int TableauDroits_Count();
        public abstract int TableauDroits_GetLastOccurence();
        public abstract int TableauDroits_GetOccurrenceByIndex(int index);
        public abstract string TableauDroits_GetNameBookMarqByIndex(int index);
        public abstract bool OccurenceTableauDroitInBOFolder_Exist(string pVarName, int pOccurence);

        public abstract void UpdateOccurenceTableauDroitInBOFolder(string strNbOccurence, string pNewOccurence);

        public abstract void TableauDroits_Refresh();
        #endregion
        #endregion

        #region AddIn gateway methods
        /// <summary>
        /// The full path of the loaded frame
        /// </summary>
        public abstract string strFileName { get;}

        /// <summary>
        /// The full path of the loaded bofoder xml file
        /// </summary>
        public abstract string strBOFolderXmlPath {get;set;}

        /// <summary>
        /// The full path of the master document of the loaded working document
        /// </summary>
        public abstract string strMasterDocumentFilePath { get;}

        #region GetBookMarkFilePath
        /// <summary>
        /// Retourner un chemin complet de bookmark
        /// </summary>
        public abstract string strGetBookMarkFilePath(string pstrBmkName, string pStrBaseDoc, string pStrBaseDocParent, string pStrExtention, bool pBolUseOpenXmlBasedoc);
        #endregion

        #region droits API
        /// <summary>
        /// Renvoie les droits sur le fond
        /// </summary>
        /// <param name="pAppBoFolder"></param>
        /// <param name="pStrAmount"></param>
        /// <param name="pI32TypeCession"></param>
        /// <param name="pMoney"></param>
        /// <returns></returns>
        public abstract bool bolGetDroitsFonds(IApplicationBoFolder pAppBoFolder, out string pStrAmount, out int pI32TypeCession, out cMoney pMoney);
        /// <summary>
        /// Methode donnant accès au droits non dynamique du document
        /// </summary>
        /// <param name="pstrDroitsDonationArray"></param>
        public abstract bool bolGetDroitsDonations(ref string[] pstrDroitsDonationArray);
        #endregion

        #region Document saving API

        /// <summary>
        /// Save the working document
        /// </summary>
        /// <param name="pStrCheckinComment"></param>
        /// <returns></returns>
        public abstract bool SaveDocument(string pStrCheckinComment);

        /// <summary>
        /// Close the currently opened working document
        /// </summary>
        /// <returns></returns>
        public abstract bool CloseDocument();
        #endregion

        #region SetValue API
        /// <summary>
        /// Remove a value from the bofolder
        /// </summary>
        /// <param name="pStrValueName"></param>
        /// <param name="pStrValueOccurence"></param>
        /// <param name="pStrVisibility"></param>
        public abstract void DeleteCommonValue(string pStrValueName, string pStrValueOccurence, string pStrVisibility);
        #endregion

        #region information API

        /// <summary>
        /// Renvoie le dictionnaire contenant les contextes de la qualité passée en paramètre associés aux occurences d'une personne, le dictionnaire conten également le context et
        /// l'occurence passés en paramètre
        /// </summary>
        /// <param name="pStrQuality"></param>
        /// <param name="pStrOccurence"></param>
        /// <returns></returns>
        public abstract Dictionary<string, string> dicoGetPersonOtherQualitiesAndOccurences(string pStrQuality, string pStrOccurence);

        /// <summary>
        /// Returns the entity translation of a given customer context name.
        /// </summary>
        /// <param name="pStrContextValue"></param>
        /// <returns></returns>
        public abstract string strTranslateCustomerContext(string pStrContextValue);

        /// <summary>
        /// Returns the entity tranlation of a given building NATUREBIEN reference table value (ex: VALEUR_BIEN_MATERIEL => MATERIEL)
        /// </summary>
        /// <param name="pStrBuildingType"></param>
        /// <returns></returns>
        public abstract string strTranslateBuildingType(string pStrBuildingType);

        #endregion

        #region frame API
        /// <summary>
        /// Checks the frame and adds each problem found to the given list.
        /// </summary>
        public abstract bool bolCheckFrameCoherence(ref List<string> pLstCheckResult);
        #endregion

        #region bofolder API
        /// <summary>
        /// Copies data from the devolution bo folder into the given bo folder, passed by ref.
        /// </summary>
        public abstract void UpdateBoFolderFromDevolBoFolder(ref IBoFolderInova pBoFolderToUpdate, IBoFolderInova pDevolBoFolder);
        #endregion
        #endregion

        #region access utilties
        /// <summary>
        /// Retourne le chemin d'accès aux styles
        /// </summary>
        /// <returns></returns>
        public abstract string StrGetStylesPath();
        /// <summary>
        /// Formats a raw value according to a format name.
        /// </summary>
        public abstract string StrFormatValue(string pStrValue, string pStrFormat);
        #endregion

        #region Manipulation du bofolder
        /// <summary>
        /// Mets à jour la variable commune DATABUILDING pour permettre à l'utilisateur de sélectionner lui même les données du ou des immeubles 
        /// associés au devoir d'information
        /// </summary>
        public abstract void EnableBuildingDataUserSelection();

        /// <summary>
        /// Retourne les références clerc / notaire / secrétaire, si le document est associé à un bofolder
        /// </summary>
        /// <param name="pStrReferences">chaine au format iNotCommon.Client</param>
        /// <returns>true si ok</returns>
        public abstract bool bolGetReferencesClercNotaireSecretaire(out string pStrReferences);
        #endregion

        #region Properties
        /// <summary>
        /// Returns true if the global from working document should be used to store custom document informations
        /// </summary>
        public abstract bool BolCheckinCommentActivated { get; }
        #endregion

        #region data store API
        /// <summary>
        /// Stocke les nouvelles donnees en cache
        /// </summary>
        public abstract void StoreCurrentDataInCache();
        #endregion

        #region add-in cached datas
        /// <summary>
        /// Gets an addin specific data within the serialized custom datas
        /// </summary>
        /// <param name="addInId"></param>
        /// <returns></returns>
        public abstract string GetAddInData(string addInId);
        /// <summary>
        /// Sets an addin specific data within the serialized custom datas
        /// </summary>
        /// <param name="addInId"></param>
        /// <param name="addInData"></param>
        public abstract void SetAddInData(string addInId, string addInData);
        #endregion
        #endregion

        #region Outils
        #region methodes Statiques
        #region strBuildOccurenceName
        /// <summary>
        /// Builds the key of a person occurrence, e.g. quality "VEND" and occurrence "2" give
        /// "RO000VEND[2]". Returns an empty string when either argument is null or empty, never a
        /// partial key.
        /// </summary>
        public static string strBuildOccurenceName(string pStrQuality, string pStrOccurence)
        {
            if (!String.IsNullOrEmpty(pStrQuality) && !String.IsNullOrEmpty(pStrOccurence))
            {
                return String.Format("RO000{0}[{1}]", pStrQuality, pStrOccurence);
            }
            return String.Empty;
        }
        #endregion

        #region strBuildImmeubleOccurenceName
        /// <summary>
        /// Builds the key of a building occurrence, e.g. "3" gives "ROXIMME[3]"; an empty or null
        /// occurrence gives an empty string.
        /// </summary>
        public static string strBuildImmeubleOccurenceName(string pStrOccurence)
        {
            if (!String.IsNullOrEmpty(pStrOccurence))
            {
                return String.Format("ROXIMME[{0}]", pStrOccurence);
            }
            return String.Empty;
        }
        #endregion

        #region bolIsCriticalVar
        /// <summary>
        /// Checks by key only; pVar must not be null.
        /// </summary>
        public static bool bolIsCriticalVar(IVar pVar)
        {
            return bolIsCriticalVar(pVar.strKey);
        }

        /// <summary>
        /// A variable is critical when a change to it alters the person or building in a way the
        /// rest of the deed depends on. Matching is exact and case-sensitive; any key outside the
        /// list, including null, is not critical.
        /// </summary>
        public static bool bolIsCriticalVar(string pStrVarKey)
        {
            bool bool_res = false;

            switch (pStrVarKey)
            {
                case "TYPE":
                case "ACCORD":
                case "PRESENCE":
                case "INTCONJ":
                case "PRECONJ":
                case "CPAYDO":
                case "CONJ":
                case "ETAT":
                case "CODETITRE":
                case "CPAYNA":
                case "NATION":
                case "REGIME":
                case "INCAPABLE":
                case "TITRE":
                case "DATMA":
                case "OCCURENCE":
                case "CONTEXT":
                    bool_res = true;
                    break;
                default:
                    break;
            }

            return bool_res;
        }
        #endregion

        #region bolPersonChangesAreCritical
        /// <summary>
        /// A person that was added or deleted is always critical. A changed person is critical only
        /// if at least one of its added, changed or deleted vars has a critical key. Unchanged, or
        /// any other state, is not critical.
        /// </summary>
        public static bool bolPersonChangesAreCritical(cPerson pPers)
        {
            switch (pPers.DataState)
            {
                case cDataState.Undefine:
                    return false;
                case cDataState.Updated:
                    // Stops at the first critical var found; vars whose own state is Unchanged are
                    // skipped.
                    foreach (cVar l_var in pPers.Vars)
                    {
                        switch (l_var.DataState)
                        {
                            case cDataState.Added:
                            case cDataState.Updated:
                            case cDataState.Removed:
                                if (bolIsCriticalVar(l_var))
                                {
                                    return true;
                                }
                                break;
                        }
                    }
                    break;
                case cDataState.Added:
                case cDataState.Removed:
                    return true;
            }

            return false;
        }
        #endregion

        #region bolBuildingChangesAreCritical
        /// <summary>
        /// Same rule as bolPersonChangesAreCritical, applied to a building and its vars.
        /// </summary>
        public static bool bolBuildingChangesAreCritical(IBien pBuilding)
        {
            switch (pBuilding.DataState)
            {
                case cDataState.Undefine:
                    return false;
                case cDataState.Updated:
                    foreach (cVar l_var in pBuilding.Vars)
                    {
                        switch (l_var.DataState)
                        {
                            case cDataState.Added:
                            case cDataState.Updated:
                            case cDataState.Removed:
                                if (bolIsCriticalVar(l_var))
                                {
                                    return true;
                                }
                                break;
                        }
                    }
                    break;
                case cDataState.Added:
                case cDataState.Removed:
                    return true;
            }
            return false;
        }
        #endregion
        #endregion
        #endregion
    }
}
