using System;
using System.Collections.Generic;
using System.Collections.Specialized;

using CyteNor.Common.Money;
using CyteNor.Common.Exceptions;
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.DataManager
{
	/// <summary>
	/// Interface tu use in Data manager
	/// </summary>
	public interface IDataManager
	{
        /// <summary>
        /// Read-only here; the deed document cannot be replaced through this interface.
        /// </summary>
        IDoc DocInfo
        {
            get;
        }

		/// <summary>
		/// Return the N° of the deed
		/// </summary>
		/// <returns>N° of the deed</returns>
		string strGetNumActe();


        string strFileName { get; }

        /// <summary>
        /// cOccurenceManager calls this for RO01 to RO20 and uses only the list's Count, with the
        /// last two characters of the name as context: RO07 asks for context "07". Duplicates in
        /// the list would be counted.
        /// </summary>
        List<string> GetOccurencesByContext(string pStrContext);
        /// <summary>
        /// cOccurenceManager uses neither this overload nor the next. The extra occurrence
        /// arguments play no part in the reserved occurrence count.
        /// </summary>
        List<string> GetOccurencesByContext(string pStrContext, string pStrOccurence);
        List<string> GetOccurencesByContext(string pStrContext, string pStrOccurence, string pStrCurrentOccurence);

        /// <summary>
        /// Compute a building reserved occurence
        /// </summary>
        int i32ComputeBuildingReservedOccurence(string pStrOccurenceName, string pStrOccurenceOccurence, string pStrContext);
        string strGetOccurenceName(string pStrQuality, string pStrOccurence);

        /// <summary>
        /// Return person data information
        /// </summary>
        /// <param name="pStrContext"></param>
        /// <param name="pStrOccurence"></param>
        /// <returns></returns>


		IPerson GetPerson(string pStrContext, string pStrOccurence);

		List<IPerson> GetAllAvailablesPersons();
        List<IBien> GetAllAvailablesBiens();
        void LoadImmeublesInBoFolder();
        int SelectImmeubleLot(string pStrImmeubleId, string pStrLotToSelect);


        List<IDoc> GetFolderDocuments();

        /// <summary>
        /// Looks a property up by context and occurrence; the overload below takes a number alone.
        /// </summary>
        IBien GetBien(string pStrContext, string pStrOccurence);

        IBien GetBien(string pStrNumero);

        CyteNor.Knowledge.Frame.IFrame GetFrame();

        string strGetModeFrame();
        string strGetTypeFrame();

        string strGetFormFieldType(string pStrValue);

        string strGetFrameFilePath();

		#region Get Value Observer
		/// <summary>
		/// permet de récupérer la valeur d'une variable en (FourthOption) en fonction de la présentation inprot ou HTML ou PDF
		/// </summary>
		/// <param name="pStrValueName"></param>
		/// <param name="pStrValueOccurence"></param>
		/// <param name="pStrContext"></param>
		/// <param name="pStrOccurence"></param>
		/// <param name="pStrFormat"></param>
		/// <param name="pStrVisibility"></param>
		/// <param name="pStrFormatSuite"></param>
		/// <param name="pStrValue"></param>
		/// <returns></returns>
		ERROR_CODE GetValue(string pStrValueName,string pStrValueOccurence, string pStrContext, string pStrOccurence, string pStrFormat, string pStrVisibility, string pStrFormatSuite, out string pStrValue);
        /// <summary>
        /// Takes the same arguments as the GetValue above, but returns the string instead of an
        /// ERROR_CODE.
        /// </summary>
        string strGetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrOccurence, string pStrFormat, string pStrVisibility, string pStrFormatSuite);
        /// <summary>
        /// The int here (pI32Index) sits where the next overloads have pI32NumOrder. These
        /// overloads differ only by pStrModeleName, so adding or dropping that one string argument
        /// silently binds the call to the other overload.
        /// </summary>
        ERROR_CODE GetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrOccurence, string pStrFormat, string pStrVisibility,int pI32Index, string pStrFormatSuite, out string pStrValue);
        string strGetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrOccurence, string pStrFormat, string pStrVisibility, int pI32Index, string pStrFormatSuite);
        /// <summary>
        /// The fourth argument keeps the position pStrOccurence has in the shorter overloads, under
        /// another name.
        /// </summary>
        ERROR_CODE GetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrContextOcurrence, string pStrFormat, string pStrVisibility, int pI32NumOrder, string pStrFormatSuite, string pStrModeleName, out string pStrValue);
        string strGetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrContextOcurrence, string pStrFormat, string pStrVisibility, int pI32NumOrder, string pStrFormatSuite, string pStrModeleName);
        /// <summary>
        /// Same argument list as the ten-argument GetValue; callers choose between the two by name
        /// alone.
        /// </summary>
        ERROR_CODE GetNotFormatedValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrContextOcurrence, string pStrFormat, string pStrVisibility, int pI32NumOrder, string pStrFormatSuite, string pStrModeleName, out string pStrValue);
        string strGetNotFormatedValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrContextOcurrence, string pStrFormat, string pStrVisibility, int pI32NumOrder, string pStrFormatSuite, string pStrModeleName);
		#endregion

		#region Set Value Observer
        // Nouvelle contenance et Texte/Condition
        /// <summary>
        /// Get all values of a frame var
        /// </summary>
        /// <param name="pStrVarName"></param>
        /// <returns></returns>
        List<string> strGetValues(string pStrVarName);
        /// <summary>
        /// Get occurences value of a frame var
        /// </summary>
        /// <param name="pStrVarName"></param>
        /// <param name="pStrValueOccurence"></param>
        /// <returns></returns>
        List<string> strGetValues(string pStrVarName, string pStrValueOccurence);

        cMoney GetDefaultBoFolderMoney();

        /// <summary>
        /// Takes no context or occurrence, unlike SetValue.
        /// </summary>
        void DeleteCommonValue(string pStrValueName, string pStrValueOccurence, string pStrVisibility);
        /// <summary>
        /// cOccurenceManager.SetOccurence calls this overload with empty strings for context,
        /// occurrence, format and format suite. It passes only the name, value occurrence, new
        /// value and visibility.
        /// </summary>
        ERROR_CODE SetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrOcurrence, string pStrNewValue, string pStrFormat, string pStrVisibility, string pStrFormatSuite);
        ERROR_CODE SetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrOcurrence, string pStrNewValue, string pStrFormat, string pStrVisibility, int pI32NumOrder, string pStrFormatSuite);
        /// <summary>
        /// pBolUpdateDocumentFields is ref, so the implementation can read the caller's flag and
        /// also report a new value through it.
        /// </summary>
        ERROR_CODE SetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrOcurrence, string pStrNewValue, string pStrFormat, string pStrVisibility, int pI32NumOrder, string pStrFormatSuite, ref bool pBolUpdateDocumentFields);
        /// <summary>
        /// Adds pPromptForUpdate after the ref flag; the argument order otherwise matches the
        /// overload above.
        /// </summary>
        ERROR_CODE SetValue(string pStrValueName, string pStrValueOccurence, string pStrContext, string pStrOcurrence, string pStrNewValue, string pStrFormat, string pStrVisibility, int pI32NumOrder, string pStrFormatSuite, ref bool pBolUpdateDocumentFields, bool pPromptForUpdate);

        // Le bouton actualiser doit mettre à jour les variables dérivées
        void UpdateCommonVar(string pstrVar, string pStrValue);
		#endregion
	
		#region Droits QuickStandard
        cSerializeDroits GetTarifDroits();
		#endregion

		#region Manage Borders
        string strGetBookMarkFilePath(string pstrBmkName, string pStrBaseDoc, string pStrBaseDocParent, string pStrExtention);
        string strGetBookMarkFilePath(string pstrBmkName, string pStrBaseDoc, string pStrBaseDocParent, string pStrExtention, bool pBolUseOpenXmlBasedoc);
        string strGetBookMarkBorderComparuTypeFilePath(Type_Debiter pTypeDebiter);

        string strGetBookMarkTranslatedName(string pStrBookMark, string pStrContext, string pStrOccurence);
        string strGetBookMarkDesigImmeubleTranslatedName(IBien bien);

        string strGetBookMarkChildTranslatedName(string pStrVariable, string pStrBookMark, string pStrContext, string pStrOccurence);

        /// <summary>
        /// Récupèrer les noces concernant l'historique marital
        /// </summary>
        /// <param name="pStrContext">Contexte</param>
        /// <param name="pStrOccurence">Occurrence de la personne en cours</param>
        /// <param name="pStrHistoriqueMarital">Chaine pour accumuler l'historique marital</param>
        /// <param name="pStrNoces">Chaine pour accmuler les langues des noces correspondantes</param>
        void strGetComparutionHistoriqueMarital(string pStrContext, string pStrOccurence, ref string pStrHistoriqueMarital, ref string pStrNoces);

        /// <summary>
        /// Récuperer l'historique marital de l'intervenant, pas de gestion des noces mais question posée par défaut à l'utilisateur
        /// </summary>
        /// <param name="pStrContext"></param>
        /// <param name="pStrOccurence"></param>
        /// <param name="pStrHistoriqueMarital"></param>
        void strGetComparutionHistoriqueMarital(string pStrContext, string pStrOccurence, ref string pStrHistoriqueMarital);

        /// <summary>
        /// Récupèrer l'historique marital du comparant, pas de gestion des noces par défaut
        /// </summary>
        /// <param name="pStrContext">Context de la personne</param>
        /// <param name="pStrOccurence">Occurrence de la personne</param>
        /// <param name="pStrHistoriqueMarital">Historique marital du client</param>
        /// <param name="pBolAskUser">Force la question à l'utilisateur</param>
        void strGetComparutionHistoriqueMarital(string pStrContext, string pStrOccurence, ref string pStrHistoriqueMarital, bool pBolAskUser);

        /// <summary>
        /// Récupèrer le type de noces
        /// </summary>
        /// <param name="pStrContext">Context de la personne</param>
        /// <param name="pStrOccurence">Occurrence de la personne</param>
        /// <returns>Liste des type de noces</returns>
        string strGetNoces(string pStrContext, string pStrOccurence);

        /// <summary>
        /// Retourne sous la forme d'un tableau l'ensemble des valeurs des droits proportionels applicables
        /// </summary>
        /// <param name="pstrDroitsValueArray">Tableau des valeurs retournées</param>
        /// <param name="pStrPrice">Prix de vente</param>
        bool bolGetDroitsArray(ref string[] pstrDroitsValueArray, string pStrPrice);

        /// <summary>
        /// Retourne la valeur du fond de commerce à appliquer à l'acte
        /// </summary>
        /// <param name="pAppBoFolder">Interface du boFolder applicatif</param>
        /// <param name="pStrAmount">Valeur remplie à l'acte du fond de commerce en fonction du mode de cession (inventaire, forfait, global)</param>
        /// <param name="pI32TypeCession">Type formaté de cession pour le message utilisateur</param>
        bool bolGetDroitsFonds(IApplicationBoFolder pAppBoFolder, out string pStrAmount, out int pI32TypeCession, out cMoney pMoney);

        /// <summary>
        /// The array is passed by ref, so the implementation may replace it with one of another
        /// length; read Length again after the call.
        /// </summary>
        bool bolGetDroitsDonations(ref string[] pstrDroitsDonationArray);

        /// <summary>
        /// Récupérer la macro à lancer associée à la variable passée en paramètre (pStrVarName)
        /// </summary>
        /// <param name="pStrValueName"></param>
        /// <returns></returns>
        string strGetMacroToLaunch(string pStrValueName);

        bool bolGetValueCondition(string pStrConditionValue, string pStrOccurenceValue);

        /// <summary>
        /// Vérifie que le bookmark est un passage de commodo incommodo
        /// </summary>
        /// <param name="pStrValueName"></param>
        /// <returns></returns>
        bool bolIsBookMark(string pStrValueName);

        bool bolIsDevolutionBookmark(string pStrBookmarkName);

        bool bolIsDevolution { get; }
        // Mise à jour des actes de devolution
        IDoc GetDevolution();
        List<IDoc> GetDeedsNeedingDevolutionUpdate();
        
        /// <summary>
        /// Each of these checks takes the variable or bookmark name alone, with no context or
        /// occurrence.
        /// </summary>
        bool bolIsBookMarkValueDesig(string pStrValueName);
        bool bolIsBookMarkValueDP(string pStrValueName);
        bool bolIsTableCadastre(string pStrValueName);
        bool bolIsMacroStarter(string pStrValueName);
        bool bolIsHiddenFormField(string pStrValueName);
        bool bolIsHiddenFormFieldWhenEmpty(string pStrValueName);

        /// <summary>
        /// These argument lists match cOccurenceManager.i32GetComputeOccurence and SetOccurence,
        /// without the IDataManager parameter.
        /// </summary>
        int i32GetOccurenceValue(string pStrOccurenceValue, string pStrOccurenceOccurence, string pStrOccurenceContext, string pStrVisibility);
        ERROR_CODE  SetOccurenceValue(string pStrOccurenceValue, string pStrOccurenceOccurence,string pStrValue, string pStrVisibility);

        //Recupere la liste des styles disponibles
        StringCollection GetAvailableStyles(string pStrDefaultStyle);

        bool SaveDocument(string pStrCheckinComment);
        bool CloseDocument();

        string strGetOccurenceLabel(string pStrContext, string pStrOccurence);

        /// <summary>
        /// Returns an ObjectType, not a string.
        /// </summary>
        ObjectType strGetObjectType(string pStrContext, string pStrOccurence);

        string strGetShortBookMarkName(string pStrLongName);

        bool bolHasUpdatedDatas();
        bool bolIsPersonExists(string pStrContext, string pStrOccurence);

        /// <summary>
        /// pStrCjOccurence is ref, so the implementation can write an occurrence back to the
        /// caller.
        /// </summary>
        bool bolCjExists(string pStrContext, string pStrOccurence, ref string pStrCjOccurence);

        // Mode serveur
        IBoFolderInova getBoFolder();
        //En provenance de la macro Driver des droits
        void DeleteCommonVars(string pstrVar);
        //pour la macro moteur de regles
        void UpdateCommonVar(string pstrVar, string pStrValue, int pI32ValueOccurence);
        Dictionary<string, string> dicoGetPersonOtherQualitiesAndOccurences(string pStrQuality, string pStrOccurence);

        string strTranslateCustomerContext(string pStrContextValue);
        string strTranslateBuildingType(string pStrBuildingType);

        /// <summary>
        /// pLstCheckResult is ref, so the implementation may replace the caller's list as well as
        /// add to it.
        /// </summary>
        bool bolCheckFrameCoherence(ref List<string> pLstCheckResult);
        /// <summary>
        /// Fusionne les variables de la base des données prises en compte par grepa avec celle
        /// de l'acte Devolution et ajoute les variables provenant de cette base
        /// </summary>
        /// <param name="strFilePathData"></param>
        void UpdateBoFolderFromDevolBoFolder(ref IBoFolderInova pBoFolderToUpdate, IBoFolderInova pDevolBoFolder);
        void EnableBuildingDataUserSelection();
        string StrGetStylesPath();

        string StrFormatValue(string pStrValue, string pStrFormat);

        /// <summary>
        /// chemin dez fichier maître
        /// </summary>
        string strMasterDocumentFilePath { get; }

        /// <summary>
        ///  Récupérer les références clerc/notaire concernant l'acte en cours pour l'agenda
        /// </summary>
        /// <param name="pStrReferences">string de retour des références</param>
        /// <returns> retourn faux si aucune références n'ont été renseignées</returns>
        bool bolGetReferencesClercNotaireSecretaire(out string pStrReferences);

        /// <summary>
        /// Get information to check if check in comment is activated
        /// </summary>
        bool BolCheckinCommentActivated { get; }

        // Invalidation cache : en provenantce de la macro DriverDesRegles
        /// <summary>
        /// Mise en cache des données de l'acte
        /// </summary>
        void StoreCurrentDataInCache();

        // Cohérence entre les immeubles de la table Cadastre et les immeubles de la base des données de l'acte
        // Récupération des noms/prénoms des personnes de la base des données de l'acte sur la table BIBLE\STDPERSO\cadastre\dendat.inf
        bool bolGetDataMergeInformation(ref List<object> pLstElementsToUpdate, ref bool pBolHasPersonsUpdates, ref bool pBolHasBuildingsUpdates, ref bool pBolFrameNeedToBeUpdated);
        /// <summary>
        /// Mettre à jour les immeubles uniquement
        /// </summary>
        /// <returns>True si l'opération a correctement fonctionnée False sinon</returns>
        bool bolUpdateBuildings();

        /// <summary>
        /// Suppression de toutes les variables droits dans la base des doonées de l'acte
        /// </summary>
        void DeleteCommonVarDroits(string pOccurence);

        /// <summary>
        /// Recuperer le nb de tableaux de droits dans la base des doonées de l'acte
        /// </summary>
        int GetNbTableauDroitInBOFolder();

        /// <summary>
        /// Ajout d'un tableau des droits dans la liste des tableaux des droits de la base des doonées de l'acte
        /// </summary>
        void TableauDroits_Add(int Occurence);
        /// <summary>
        /// The two overloads match the cListeTableauxDroit constructors that take an occurrence. An
        /// entry with no ID has a null ToString.
        /// </summary>
        void TableauDroits_Add(int Occurence, string ID);

        /// <summary>
        /// Suppresison d'un tableau des droits depuis la liste des tableaux des droits de la base des doonées de l'acte
        /// </summary>
        void TableauDroits_Delete(int Occurence);

        /// <summary>
        /// Verification si un bookmark est de type tableau des droits
        /// </summary>
        bool TableauDroits_Exist(int Occurence);

        /// <summary>
        /// Nombre tableaux des droits
        /// </summary>
        /// <returns></returns>
        int TableauDroits_Count();

        /// <summary>
        /// Recuperer la derniere occurence dans la liste des tableaux des droits de la base des doonées de l'acte
        /// </summary>
        int TableauDroits_GetLastOccurence();
        /// <summary>
        /// Recuperer l'occurence du tableau des droits a partir d'index donné
        /// </summary>
        int TableauDroits_GetOccurrenceByIndex(int index);

        /// <summary>
        /// Recuperer le nom de bookmark du tableau des droits a partir d'index donné
        /// </summary>
        string TableauDroits_GetNameBookMarqByIndex(int index);

        /// <summary>
        /// Verifier si une variable du tableau des droits existe dans la base des doonées de l'acte
        /// </summary>
        bool OccurenceTableauDroitInBOFolder_Exist(string pVarName, int pOccurence);
        /// <summary>
        /// Mettre à jour l'occurence d'une variable du tableau des droits dans la base des doonées de l'acte
        /// </summary>
        void UpdateOccurenceTableauDroitInBOFolder(string strNbOccurence, string pNewOccurence);

        /// <summary>
        /// Rafrichisement de la liste des tableaux des droits dans la base des doonées de l'acte
        /// </summary>
        void TableauDroits_Refresh();
        #endregion

        // Ajout d'un champ add-in
        string GetAddInData(string addInId);
        /// <summary>
        /// Stores one string per addInId, the same shape IAddInData holds.
        /// </summary>
        void SetAddInData(string addInId, string addInData);
    }
}
