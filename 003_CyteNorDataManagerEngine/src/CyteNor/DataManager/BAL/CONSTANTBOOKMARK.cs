/*
 * Holds the fixed strings that the rest of the engine matches text against: placeholder and
 * bookmark names, form-field type codes, command markers, file names and one- or two-letter status
 * codes. Every member is a public const string inside a struct that has nothing else, so callers
 * read them as TYPE.NAME and never create an instance. The first characters of a value show its
 * family: "§" for comparution placeholders, "?" for most question bookmarks, "@" for help-text and
 * script names, "IM" for property bookmarks. Const values are copied into each calling assembly at
 * compile time, so changing one here needs every dependent project rebuilt.
 */
namespace CyteNor.DataManager.BAL
{
	/// <summary>
	/// Every value is PREFIX.BOOKMARK_COMPARUTION ("§") followed by an uppercase tag, so its first
	/// character sets it apart from the "?", "$", "#" and "£" families. Seven member names (REGIME,
	/// NATIONALITE, MARIAGEDEUXANS, HISTORIQUE, RESIDENCE, PRESENCE, NOCES) also appear in
	/// COMPARUTION_TEXT_TOBOOKMARK, with a bracketed label as value instead.
	/// </summary>
	public struct COMPARUTION_BOOKMARK_NAME
	{
		public const string COMPARUTION = "§COMPARUTION";
		public const string REGIME = "§REGIME";
		public const string NATIONALITE = "§NATIONALITE";
		public const string MARIAGEDEUXANS = "§MARIAGEDEUXANS";
		public const string HISTORIQUE = "§HISTORIQUE";
		public const string RESIDENCE = "§RESIDENCE";
		public const string PRESENCE = "§PRESENCE";
		public const string NOCES = "§NOCES";
		public const string COMPSIMPLE = "§COMPSIMPLE";
		/// <summary>
		/// "§COMPCOMPLETE" is a leading substring of "§COMPCOMPLETESAMEQUALITY", so a StartsWith or
		/// Contains test on the shorter name also accepts the longer one; only whole-string
		/// equality tells them apart.
		/// </summary>
		public const string COMPCOMPLETE = "§COMPCOMPLETE";	
		public const string COMPCOMPLETESAMEQUALITY = "§COMPCOMPLETESAMEQUALITY";	
		public const string COMPSUCCESS = "§COMPSUCCESS";
		public const string COMPNAISSDECES = "§COMPNAISSDECES";
		public const string COMPMARIAGE = "§COMPMARIAGE";
		public const string INFOSNAISSANCE = "§INFOSNAISSANCE";
		public const string INFOSMARIAGE = "§INFOSMARIAGE";
		public const string INFOSDECES = "§INFOSDECES";
		public const string VILNAISSANCE = "§VILNAISSANCE";
		public const string VILMARIAGE = "§VILMARIAGE";
		public const string VILDECES = "§VILDECES";
		public const string ADRESSECOUR = "§ADRESSECOUR";
		public const string TITRECOMP = "§TITRECOMP";
	}
	/// <summary>
	/// Single-character markers. "§" and "£" are not ASCII, so the file has to be saved in the same
	/// encoding, or these literals and the "§" names above no longer equal the characters found in
	/// the processed text.
	/// </summary>
	public struct PREFIX
	{
		public const string BOOKMARK_COMPARUTION = "§";
		public const string BOOKMARK_QUESTION = "?";
		public const string BOOKMARK_SIMULATOR = "$";
		public const string COMMON_VARIABLE = "#";
		public const string PERSO_VARIABLE = "£";
	}
	/// <summary>
	/// Values are matched as whole strings, and member names do not always spell the value:
	/// DROITSDONATION holds "?DROITSDONATIONS" and STATUS holds "?STATUT", so search by value when
	/// tracing a bookmark.
	/// </summary>
	public struct BOOKMARK_QUESTION
	{
		public const string REPRESENTATION = "?REPRESENT";
		public const string STATUS = "?STATUT";
		public const string INCAPACITE = "?INCAP";
		public const string HISTORIQUE_MARITAL = "?HISTO";
		/// <summary>
		/// "?DROITS" is a leading substring of "?DROITSFONDS" and "?DROITSDONATIONS", so a prefix
		/// test on DROITS also accepts both of the others.
		/// </summary>
		public const string DROITS = "?DROITS";					
		public const string DROITSFONDS = "?DROITSFONDS";				
		public const string DROITSDONATION = "?DROITSDONATIONS";
		public const string BORDER_COMPARU_DEBITER = "?BORDERCOMP";
		public const string BORDER_BANQUE = "?BORDERBANQUE";
		
		/// <summary>
		/// This value and INSCRIPTION_IMMEUBLE begin with "v" rather than PREFIX.BOOKMARK_QUESTION,
		/// so a check for a leading "?" skips them.
		/// </summary>
		public const string INSCRIPTION_CH = "vPRISE";
		
		public const string INSCRIPTION_IMMEUBLE = "vINIMM";
	}
	
	/// <summary>
	/// Most values equal the matching BOOKMARK_QUESTION value without its "?" ("?INCAP" and
	/// "INCAP", "?BORDERCOMP" and "BORDERCOMP"), but STATUS, REPRESENTATION, INSCRIPTION_CH and
	/// INSCRIPTION_IMMEUBLE do not, and CHAMP_SIMPLE and QUOTITE have no counterpart there, so a
	/// type cannot be got by stripping the prefix in those cases.
	/// </summary>
	public struct FORMFIELD_TYPE
	{
		public const string CHAMP_SIMPLE = "FIELD";
		public const string STATUS = "STATUS";
		public const string REPRESENTATION = "REPRES";
		public const string INCAPABLE = "INCAP";
		public const string HISTORIQUE_MARITAL = "HISTO"; 
		
		public const string DROITS = "DROITS";
		public const string DROITSFONDS = "DROITSFONDS";			
		public const string DROITSDONATIONS = "DROITSDONATIONS";		
		public const string BORDER_COMPARU = "BORDERCOMP";
		public const string BORDER_BANQUE = "BORDERBANQUE";
		
		public const string INSCRIPTION_CH = "INSHYPO";
		public const string QUOTITE = "QUOTITE";
		
		public const string INSCRIPTION_IMMEUBLE = "vNUMRENINSC";
		
	}
		
	/// <summary>
	/// Bare file names with no folder part, so the directory they are read from comes from the
	/// calling code; both end with FILE_EXTENSION.XML.
	/// </summary>
	public struct FILE_PARAMETERS
	{	
		public const string DROITS_BEFORE2006 = "droits.xml";
		public const string DROITS2006 = "droits2006.xml";
	}
		
	
	/// <summary>
	/// Two-digit, zero-padded codes compared as strings: "01" equals ACCORD_SUR_PERSONNE, while an
	/// unpadded "1" equals none of the three under ordinal equality.
	/// </summary>
	public struct MODE_ACCORD
	{
		public const string ACCORD_SUR_PERSONNE = "01";
		public const string ACCORD_SUR_QUALITE = "02";
		public const string ACCORD_SUR_COUPLE = "03";		
	}
	
	/// <summary>
	/// C# string equality is case-sensitive by default, so "m" does not equal MASCULIN.
	/// </summary>
	public struct ACCORD_PERSONNE_MORALE
	{
		public const string MASCULIN = "M";
		public const string FEMININ = "F";	
	}
	
	/// <summary>
	/// Each marker is framed by "##" on both sides, which is also
	/// COMPARUTION_TEXT_TOBOOKMARK.RETOUR_CHARIOT; a text in which every "##" has already been
	/// replaced no longer contains "##DELETE##" or the two tag markers.
	/// </summary>
	public struct COMMAND
	{
		public const string DELETE_BOOKMARK = "##DELETE##";
		public const string INSERT_TAG_NOCE = "##TAG_NOCE##";
		public const string INSERT_TAG_CADASTRE = "##TAG_CADASTRE##";		
	}
	public struct NAME_STYLE_WORD
	{
		public const string TABLEAU = "Tableau";
		
	}
	
	/// <summary>
	/// Unlike HIDDEN_BOOKMARK_WHEN_EMPTY, this struct carries no condition in its member; the only
	/// distinction between the two is which struct a name is listed in.
	/// </summary>
	public struct HIDDEN_BOOKMARK_ALWAYS
	{			
		public const string TAUX_MONTANT_ACCESSOIRE_BORDER = "VZTAUXAC";					
		
	}
	
	/// <summary>
	/// HISTORIQUE_MARITAL repeats BOOKMARK_QUESTION.HISTORIQUE_MARITAL ("?HISTO"); the two literals
	/// are separate, so changing one leaves the other unchanged and they stop matching.
	/// </summary>
	public struct HIDDEN_BOOKMARK_WHEN_EMPTY
	{
		public const string CODE_PAYS = "CPAYDO";
		/// <summary>
		/// The spouse variants append "C" to the base value (CPAYDO and CPAYDOC, ADR2 and ADR2C,
		/// CPAYNA and CPAYNAC), so the base name is a leading substring of its variant and only
		/// exact comparison separates them.
		/// </summary>
		public const string CODE_PAYS_CONJOINT = "CPAYDOC";
		public const string ADRESSE2 = "ADR2";
		public const string ADRESSE2_CONJOINT = "ADR2C" ;
		public const string CODE_PAYS_NAISSANCE = "CPAYNA" ;
		public const string CODE_PAYS_NAISSANCE_CONJOINT = "CPAYNAC" ;
		public const string CODE_PAYS_MARIAGE = "CPAYMA";
		/// <summary>
		/// Spelled "CPYMOR", so it does not share the "CPAY" start of the other country codes and a
		/// "CPAY" prefix test misses it.
		/// </summary>
		public const string CODE_PAYS_MORT = "CPYMOR" ;		
		public const string HISTORIQUE_MARITAL = "?HISTO" ;
		public const string CODE_PAYS_RCS = "CPAYRCS";			
	}
	
	/// <summary>
	/// All five values start with "RO" and none is a leading substring of another, so prefix and
	/// exact matching agree among these names.
	/// </summary>
	public struct OCCURENCE
	{
		public const string NOMBRE_LOT = "ROYLOT";
		public const string NOMBRE_RENOUVELLEMENT_RADIATION = "ROREINS";
		public const string NOMBRE_AVENANT_RADIATION = "ROAVINS";					
		public const string NOMBRE_RENOUVELLEMENT_INSCRIPTION = "RORENO";
		public const string OCCURENCE_IMMEUBLE = "ROXIMME";
		
					
	}
		
	public struct FILE_EXTENSION
	{
		public const string XML = ".xml";	
	}
	
	/// <summary>
	/// Four labels contain "é" and all are bracketed, so a match needs the exact accents and
	/// brackets; RETOUR_CHARIOT is the bare two-character "##", also found inside every COMMAND
	/// marker.
	/// </summary>
	public struct COMPARUTION_TEXT_TOBOOKMARK
	{
		public const string NOCES = "[Noces]";		
		public const string REGIME = "[Régime]";		
		public const string MARIAGEDEUXANS = "[Mariage2ans]";		
		public const string HISTORIQUE = "[Historique]";		
		public const string RESIDENCE = "[Résidence]";						
		public const string PRESENCE = "[Présence]";		
		public const string NATIONALITE = "[Nationalité]";	
		public const string RETOUR_CHARIOT = "##";	
	}
	
	/// <summary>
	/// Full words with a capital first letter; default string equality treats "madame" as different
	/// from MADAME.
	/// </summary>
	public struct CIVILITY
	{
		public const string MONSIEUR = "Monsieur";
		public const string MADAME = "Madame";
		public const string MADEMOISELLE = "Mademoiselle";
	}
	
	/// <summary>
	/// All five values share "IMMDESIGCOMP" and differ only in the last three letters (COP, BAT,
	/// LOT, VOL, TER); since they start with "IM", a prefix test for "IM" meant for
	/// IMMEUBLE_BOOKMARK_NAME also accepts them.
	/// </summary>
	public struct DESIGIMMEUBLE_BOOKMARK_NAME
	{
		public const string COPROPRIETE = "IMMDESIGCOMPCOP";		
		public const string PROPRIETE_BATIE = "IMMDESIGCOMPBAT";		
		public const string LOTISSEMENT = "IMMDESIGCOMPLOT";		
		public const string FICHE_VOLUMETRIQUE = "IMMDESIGCOMPVOL";		
		public const string TERRAIN = "IMMDESIGCOMPTER";		
	}
		
	public struct INTERVENTION_CONJOINT
	{
		public const string OUI = "O";
		public const string NON = "N";		
	}
	
	/// <summary>
	/// Every value starts with "IM", and many short names are leading substrings of longer ones:
	/// "IMCP" of "IMCPIM", "IMCPHYPO" and "IMCPLOT", "IMVIL" of "IMVILIM" and "IMVILLOT", "IMNOM"
	/// of "IMNOMCP", "IMNOMADRA" and "IMNOMSYN". A StartsWith test on a short name therefore
	/// accepts the longer ones too.
	/// </summary>
	public struct IMMEUBLE_BOOKMARK_NAME
	{
		public const string ADRESSE_COMPLETE = "IMIDLOTI";
		public const string ADRESSE_CODEPOSTAL_1 = "IMCP";
		public const string ADRESSE_CODEPOSTAL_2 = "IMCPIM";	
		public const string ADRESSE_VILLE_1 = "IMVIL";
		public const string ADRESSE_VILLE_2 = "IMVILIM";
		public const string ADRESSE_CODEPOSTAL_VILLE_1 = "IMNOM";
		public const string ADRESSE_CODEPOSTAL_VILLE_2 = "IMNOMCP";
		public const string ADRESSE_CODEPOSTAL_VILLE_ADRESSE = "IMNOMADRA";
		public const string ADRESSE_SANS_CODEPOSTAL_NI_VILLE_1 = "IMADRA";
		public const string ADRESSE_SANS_CODEPOSTAL_NI_VILLE_2 = "IMADR1IM";
		/// <summary>
		/// Differs from ADRESSE_SANS_CODEPOSTAL_NI_VILLE_2 only by the missing underscore, yet
		/// holds "IMADR2IM" where that one holds "IMADR1IM"; check which member a caller uses.
		/// </summary>
		public const string ADRESSE_SANS_CODEPOSTAL_NI_VILLE2 = "IMADR2IM";
		public const string ADRESSE_CODE_BUREAU_HYPOTHEQUES = "IMCPHYPO";
		public const string ADRESSE_NOM_BUREAU_HYPOTHEQUES = "IMVILHYPO";
		public const string ADRESSE_NOM_DEPARTEMENT = "IMDEPIM";
		public const string ADRESSE_NUMERO_BUREAU_HYPOTHEQUES = "IMNBURIM";
		public const string ADRESSE_VILLE_BUREAU_HYPOTHEQUES = "IMBURIM";
		
		public const string ADRESSE_MULTIPLE_ADRESSE_SANS_CODE_POSTAL_NI_VILLE = "IMADRMULADR";
		public const string ADRESSE_MULTIPLE_CODE_POSTAL = "IMADRMULCP";		
		public const string ADRESSE_MULTIPLE_VILLE = "IMADRMULVIL";		
		public const string ADRESSE_MULTIPLE_CODE_POSTAL_VILLE = "IMADRMULCPVIL";		
	
		public const string CADASTRE_LIEUDIT = "IMLDCAD";
		public const string CADASTRE_NATURE = "IMNATCAD";
		public const string CADASTRE_NUMERO = "IMNUMCAD";
		/// <summary>
		/// "IMSECNUMCAD" is a leading substring of both "IMSECNUMCADTOT" and "IMSECNUMCADLOT".
		/// </summary>
		public const string CADASTRE_REFERENCE_CADASTRALE = "IMSECNUMCAD";
		public const string CADASTRE_REFERENCE_CADASTRALE_TOTAL = "IMSECNUMCADTOT";	
		public const string CADASTRE_SECTION = "IMSECCAD";
		public const string CADASTRE_SECTION_NUMERO = "IMSECLOTI";
		public const string CADASTRE_SUPERFICIE_M2 = "IMSUPCAD";
		public const string CADASTRE_SUPERFICIE_HA_A_CA = "IMSUPLOTI";		
		public const string CADASTRE_VOLUMES = "IMVOLCAD";
				
		/// <summary>
		/// TOTALE_M2 holds "IMSUPTCAD", a leading substring of every
		/// LOT_CADASTRES_SUPERFICIE_TOTALE value, while the HA, A and CA totals insert their
		/// letters before "CAD".
		/// </summary>
		public const string CADASTRES_SUPERFICIE_TOTALE_M2 = "IMSUPTCAD";		
		public const string CADASTRES_SUPERFICIE_TOTALE_HA = "IMSUPTHCAD";
		public const string CADASTRES_SUPERFICIE_TOTALE_A = "IMSUPTACAD";
		public const string CADASTRES_SUPERFICIE_TOTALE_CA = "IMSUPTCACAD";
		public const string CADASTRES_DIVISION = "IMDIVIS";
		
		/// <summary>
		/// Volumetric values end in "EDDVOL"; the MODIFICATIF forms insert "MOD" before that ending
		/// and the attestation forms "ATT", so "IMDTEDDVOL", "IMDTMODEDDVOL", "IMDTATTEDDVOL" and
		/// "IMDTATTMODEDDVOL" are four distinct bookmarks.
		/// </summary>
		public const string EDD_VOLUMETRIQUE_NOM_NOTAIRE = "IMNOTEDDVOL";
		public const string EDD_VOLUMETRIQUE_VILLE_NOTAIRE = "IMVILEDDVOL";
		public const string EDD_VOLUMETRIQUE_DATE_ACTE = "IMDTEDDVOL";		
		public const string EDD_VOLUMETRIQUE_AUTRES_DATES_ACTE = "IMADTEDDVOL";
		public const string EDD_VOLUMETRIQUE_NUMERO_BUREAU_HYPOTHEQUES = "IMNBUREDDVOL";
		public const string EDD_VOLUMETRIQUE_NOM__BUREAU_HYPOTHEQUES = "IMBUREDDVOL";
		public const string EDD_VOLUMETRIQUE_DATE_PUBLICATION = "IMDTBEDDVOL";
		public const string EDD_VOLUMETRIQUE_VOLUME_PUBLICATION = "IMVOLEDDVOL";
		public const string EDD_VOLUMETRIQUE_NUMERO_PUBLICATION = "IMNVOLEDDVOL";		
		public const string EDD_VOLUMETRIQUE_DATE_SSP = "IMDTSSPEDDVOL";
		public const string EDD_VOLUMETRIQUE_AUTRES_DATES_SSP = "IMADTSSPEDDVOL";
		public const string EDD_VOLUMETRIQUE_LIEU_SSP = "IMLISSPEDDVOL";
		public const string EDD_VOLUMETRIQUE_DESIGNATION_VOLUMES = "IMDESEDDVOL";
		
		/// <summary>
		/// The same six syndic names appear in IMMEUBLE_BOOKMARK_TOHELPTEXT with a leading "@" and,
		/// unlike most entries there, no trailing "1".
		/// </summary>
		public const string NOMSYNDIC = "IMNOMSYN";
		public const string ADRESSE1SYNDIC = "IMADR1SYN";
		public const string ADRESSE2SYNDIC = "IMADR2SYN";		
		public const string VILLESYNDIC = "IMVILSYN";
		public const string CPSYNDIC = "IMCPSYN";
		public const string CPVILSYNDIC = "IMCPVILSYN";

		//LOT	
	
		public const string LOT_ADRESSE_CODEPOSTAL = "IMCPLOT";
		/// <summary>
		/// Lot bookmarks append "LOT" to the matching property value ("IMVIL" and "IMVILLOT",
		/// "IMADRA" and "IMADRALOT"); for multiple addresses "LOT" is inserted after "IMADRMUL"
		/// instead.
		/// </summary>
		public const string LOT_ADRESSE_VILLE = "IMVILLOT";
		public const string LOT_ADRESSE_SANS_CODEPOSTAL_NI_VILLE = "IMADRALOT";
		
		public const string LOT_ADRESSE_MULTIPLE_ADRESSE_SANS_CODE_POSTAL_NI_VILLE = "IMADRMULLOTADR";
		public const string LOT_ADRESSE_MULTIPLE_CODE_POSTAL = "IMADRMULLOTCP";		
		public const string LOT_ADRESSE_MULTIPLE_VILLE = "IMADRMULLOTVIL";		
		public const string LOT_ADRESSE_MULTIPLE_CODE_POSTAL_VILLE = "IMADRMULLOTCPVIL";		

		public const string LOT_CADASTRE_PREFIXE = "IMPRECADLOT";
		public const string LOT_CADASTRE_SECTION = "IMSECCADLOT";
		public const string LOT_CADASTRE_NUMERO = "IMNUMCADLOT";
		public const string LOT_CADASTRE_REFERENCE_CADASTRALE = "IMSECNUMCADLOT";
		public const string LOT_CADASTRE_NATURE = "IMNATCADLOT";
		public const string LOT_CADASTRE_LIEUDIT = "IMLDCADLOT";
		/// <summary>
		/// The unit variants below insert M, HA, A, CA or HAACA before "LOT", so "IMSUPCADLOT" is
		/// not a leading substring of them, but it shares "IMSUPCAD" with each.
		/// </summary>
		public const string LOT_CADASTRE_SUPERFICIE = "IMSUPCADLOT";	
		public const string LOT_CADASTRE_SUPERFICIE_M2 = "IMSUPCADMLOT";	
		public const string LOT_CADASTRE_SUPERFICIE_HA = "IMSUPCADHALOT";
		public const string LOT_CADASTRE_SUPERFICIE_A = "IMSUPCADALOT";
		public const string LOT_CADASTRE_SUPERFICIE_CA = "IMSUPCADCALOT";
		public const string LOT_CADASTRE_SUPERFICIE_HA_A_CA = "IMSUPCADHAACALOT";
		
		public const string LOT_CADASTRE_VOLUMES = "IMVOLCADLOT";
		
		public const string LOT_CADASTRES_SUPERFICIE_TOTALE = "IMSUPTCADLOT";
		public const string LOT_CADASTRES_SUPERFICIE_TOTALE_M2 = "IMSUPTCADMLOT";
		public const string LOT_CADASTRES_SUPERFICIE_TOTALE_HA = "IMSUPTCADHALOT";
		public const string LOT_CADASTRES_SUPERFICIE_TOTALE_A = "IMSUPTCADALOT";
		public const string LOT_CADASTRES_SUPERFICIE_TOTALE_CA = "IMSUPTCADCALOT";
		public const string LOT_CADASTRES_SUPERFICIE_TOTALE_HA_A_CA = "IMSUPTCADHAACALOT";
		
		public const string LOT_NOM_LOTISSEMENT = "IMNOMLANLOT";
		public const string LOT_SHON = "IMSHONLOT";
		/// <summary>
		/// "IMNLOT" is a leading substring of "IMNLOTSNUMONLY", so a prefix test on NUMLOT also
		/// accepts IMNLOTSNUMONLY.
		/// </summary>
		public const string NUMLOT = "IMNLOT";
		public const string NATURELOT = "IMNATLOT";
		public const string BATIMENTLOT = "IMBATLOT";
		public const string ESCALIERLOT = "IMESCLOT";
		public const string ETAGELOT = "IMETGLOT";	
		
		public const string DESCRIPTIONLOT = "IMDESLOT";
		public const string TANTIEMEGENERAUXLOT = "IMTGENLOT";
		public const string TANTIEMEBATIMENTLOT = "IMTBATLOT";
		public const string TANTIEMEASCENSEURLOT = "IMTASCLOT";
		public const string BATIMENTETNUMLOT = "IMBATNLOT";
		public const string IMNLOTSNUMONLY = "IMNLOTSNUMONLY";
		public const string LOT_CADASTRES_DIVISION = "IMDIVISLOT";
		
		public const string VOLUME_SEUL_NUM = "IMNVOLLOT";
		public const string VOLUME_SEUL_DESIG = "IMDESVOLLOT";
		
		public const string EDD_VOLUMETRIQUE_ATTESTATION_RECTIFICATIVE_DATE = "IMDTATTEDDVOL";
		public const string EDD_VOLUMETRIQUE_ATTESTATION_RECTIFICATIVE_DATE_PUBLICATION = "IMDTBATTEDDVOL";
		public const string EDD_VOLUMETRIQUE_ATTESTATION_RECTIFICATIVE_VOLUME_PUBLICATION = "IMVOLATTEDDVOL";
		public const string EDD_VOLUMETRIQUE_ATTESTATION_RECTIFICATIVE_NUMERO_PUBLICATION = "IMNVOLATTEDDVOL";
		public const string EDD_VOLUMETRIQUE_MODIFICATIF_ATTESTATION_RECTIFICATIVE_DATE = "IMDTATTMODEDDVOL";
		public const string EDD_VOLUMETRIQUE_MODIFICATIF_ATTESTATION_RECTIFICATIVE_DATE_PUBLICATION = "IMDTBATTMODEDDVOL";
		public const string EDD_VOLUMETRIQUE_MODIFICATIF_ATTESTATION_RECTIFICATIVE_VOLUME_PUBLICATION = "IMVOLATTMODEDDVOL";
		public const string EDD_VOLUMETRIQUE_MODIFICATIF_ATTESTATION_RECTIFICATIVE_NUMERO_PUBLICATION = "IMNVOLATTMODEDDVOL";
		 
		
		/// <summary>
		/// Lotissement values end in "LOTI", but so do ADRESSE_COMPLETE, CADASTRE_SECTION_NUMERO
		/// and CADASTRE_SUPERFICIE_HA_A_CA, so that ending alone does not single out this group.
		/// EN_COURS members carry "COU" in their value where the PUBLIE ones do not.
		/// </summary>
		public const string INFO_LOTISSEMENT_ATTESTATION_RECTIFICATIVE_EN_COURS_DATE = "IMDTATTCOULOTI";
		public const string INFO_LOTISSEMENT_ATTESTATION_RECTIFICATIVE_PUBLIE_DATE = "IMDTATTLOTI";
		public const string INFO_LOTISSEMENT_ATTESTATION_RECTIFICATIVE_PUBLIE_DATE_PUBLICATION = "IMDTBATTLOTI";
		public const string INFO_LOTISSEMENT_ATTESTATION_RECTIFICATIVE_PUBLIE_VOLUME_PUBLICATION = "IMVOLATTLOTI";
		public const string INFO_LOTISSEMENT_ATTESTATION_RECTIFICATIVE_PUBLIE_NUMERO_PUBLICATION = "IMNVOLATTLOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_EN_COURS_ATTESTATION_RECTIFICATIVE_EN_COURS_DATE = "IMDTATTCOUMODCOULOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_PUBLIE_ATTESTATION_RECTIFICATIVE_EN_COURS_DATE = "IMDTATTCOUMODLOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_PUBLIE_ATTESTATION_RECTIFICATIVE_PUBLIEE_DATE = "IMDTATTMODLOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_PUBLIE_ATTESTATION_RECTIFICATIVE_PUBLIEE_DATE_PUBLICATION = "IMDTBATTMODLOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_PUBLIE_ATTESTATION_RECTIFICATIVE_PUBLIEE_VOLUME_PUBLICATION = "IMVOLATTMODLOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_PUBLIE_ATTESTATION_RECTIFICATIVE_PUBLIEE_NUMERO_PUBLICATION = "IMNVOLATTMODLOTI";		
		
		public const string EDD_VOLUMETRIQUE_MODIFICATIF_NOM_NOTAIRE = "IMNOTMODEDDVOL";
		public const string EDD_VOLUMETRIQUE_MODIFICATIF_VILLE_NOTAIRE = "IMVILMODEDDVOL";
		public const string EDD_VOLUMETRIQUE_MODIFICATIF_DATE = "IMDTMODEDDVOL";
		public const string EDD_VOLUMETRIQUE_MODIFICATIF_AUTRES_DATES = "IMADTMODEDDVOL";
		public const string EDD_VOLUMETRIQUE_MODIFICATIF_NUMERO_BUREAU_HYPOTHEQUES = "IMNBURMODEDDVOL";
		public const string EDD_VOLUMETRIQUE_MODIFICATIF_NOM_BUREAU_HYPOTHEQUES = "IMBURMODEDDVOL";
		public const string EDD_VOLUMETRIQUE_MODIFICATIF_DATE_PUBLICATION = "IMDTBMODEDDVOL";
		public const string EDD_VOLUMETRIQUE_MODIFICATIF_VOLUME_PUBLICATION = "IMVOLMODEDDVOL";
		public const string EDD_VOLUMETRIQUE_MODIFICATIF_NUMERO_PUBLICATION = "IMNVOLMODEDDVOL";
		
		/// <summary>
		/// Each EN_COURS value equals its PUBLIE counterpart with "COU" before "LOTI", such as
		/// "IMNOTMODCOULOTI" and "IMNOTMODLOTI".
		/// </summary>
		public const string INFO_LOTISSEMENT_MODIFICATIF_EN_COURS_NOM_NOTAIRE = "IMNOTMODCOULOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_EN_COURS_VILLE_NOTAIRE = "IMVILMODCOULOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_EN_COURS_DATE = "IMDTMODCOULOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_EN_COURS_AUTRES_DATES = "IMADTMODCOULOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_EN_COURS_NUMERO_BH = "IMNBURMODCOULOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_EN_COURS_NOM_BH = "IMBURMODCOULOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_PUBLIE_NOM_NOTAIRE = "IMNOTMODLOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_PUBLIE_VILLE_NOTAIRE = "IMVILMODLOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_PUBLIE_DATE = "IMDTMODLOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_PUBLIE_AUTRES_DATES = "IMADTMODLOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_PUBLIE_NUMERO_BH = "IMNBURMODLOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_PUBLIE_NOM_BH = "IMBURMODLOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_PUBLIE_DATE_PUBLICATION = "IMDTBMODLOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_PUBLIE_VOLUME_PUBLICATION = "IMVOLMODLOTI";
		public const string INFO_LOTISSEMENT_MODIFICATIF_PUBLIE_NUMERO_PUBLICATION = "IMNVOLMODLOTI";	
		
		public const string NUMLOT_CARREZ = "IMLOTCAR";
		public const string SUPERFICIE_CARREZ = "IMSURCAR";
		
		public const string NATUREPBATIE = "IMNATPT";
		public const string DESIGNATIONPBATIE = "IMDESPT";
		
		public const string NOM_COPROPRIETE = "IMNOMCOP";		
	}
	
	public struct IMMEUBLE_BOOKMARK_TOHELPTEXT
	{
		public const string ADRESSE1 = "@IMADR1IM1";
		public const string ADRESSE2 = "";
		public const string CPIMMEUBLE = "@IMCPIM1";
		public const string VILLEIMMEUBLE = "@IMVILIM1";
		public const string VILLE = "@IMVIL1";
		public const string DEPARTEMENTIMMEUBLE = "@IMDEPIM";
		public const string IMMEUBLE_NUMERO_BUREAU_HYPO = "@IMNBURIM1";
		public const string IMMEUBLE_NOM_BUREAU_HYPO = "@IMBURIM1";
		public const string NOMSYNDIC = "@IMNOMSYN";
		public const string ADRESSE1SYNDIC = "@IMADR1SYN";
		public const string ADRESSE2SYNDIC = "@IMADR2SYN";		
		public const string VILLESYNDIC = "@IMVILSYN";
		public const string CPSYNDIC = "@IMCPSYN";		
		/// <summary>
		/// Pairs by value with IMMEUBLE_BOOKMARK_NAME.CPVILSYNDIC ("IMCPVILSYN").
		/// </summary>
		public const string CPVILSUNDIC = "@IMCPVILSYN";				
		
		public const string TOTALSUPERFICIE = "@IMSUPTCAD1";		
		public const string TOTALSUPERFICIEHA = "@IMSUPTHCAD1";
		public const string TOTALSUPERFICIEA = "@IMSUPTACAD1";
		public const string TOTALSUPERFICIECA = "@IMSUPTCACAD1";
		/// <summary>
		/// NUMEROCADASTRE carries the reference bookmark "IMSECNUMCAD" and NUMSECTIONCADASTRE the
		/// number bookmark "IMNUMCAD"; pair them with IMMEUBLE_BOOKMARK_NAME by value, not by name.
		/// </summary>
		public const string NUMEROCADASTRE = "@IMSECNUMCAD1";
		public const string SECTIONCADASTRE = "@IMSECCAD1";
		public const string NUMSECTIONCADASTRE = "@IMNUMCAD1";
		public const string LIEUDITCADASTRE = "@IMLDCAD1";
		public const string SUPERFICIECADASTRE = "@IMSUPCAD1";		

		public const string NUMLOT = "@IMNLOT";
		public const string NATURELOT = "@IMNATLOT";
		public const string BATIMENTLOT = "@IMBATLOT";
		public const string ESCALIERLOT = "@IMESCLOT";
		public const string ETAGELOT = "@IMETGLOT";	
		
		public const string DESCRIPTIONLOT = "@IMDESLOT";
		
		public const string TANTIEMEGENERAUXLOT = "@IMTGENLOT";
		public const string TANTIEMEBATIMENTLOT = "@IMTBATLOT";
		public const string TANTIEMEASCENSEURLOT = "@IMTASCLOT";
		public const string BATIMENTETNUMLOT = "@IMBATNLOT";		
		public const string IMNLOTSNUMONLY = "@IMNLOTSNUMONLY";
		
		public const string ADRESSECOMMUNE = "@IMADRA1";
		public const string CPCOMMUNE = "@IMCP1";
		public const string NOMCOMMUNE = "@IMNOM1";
			
		/// <summary>
		/// Pairs with ADRESSE_CODEPOSTAL_VILLE_ADRESSE ("IMNOMADRA") rather than with
		/// ADRESSE_CODEPOSTAL_VILLE_1.
		/// </summary>
		public const string CPNOMCOMMUNE = "@IMNOMADRA1";		
		public const string NOMCP = "@IMNOMCP1";
		
		/// <summary>
		/// Every value here ends in "EFF1"; none has a counterpart in IMMEUBLE_BOOKMARK_NAME.
		/// </summary>
		public const string EFFET_RELATIF_NATURE_ACTE = "@IMNATEFF1";
		public const string EFFET_RELATIF_NOM_NOTAIRE = "@IMNOTEFF1";
		public const string EFFET_RELATIF_VILLE_NOTAIRE = "@IMVILEFF1";
		public const string EFFET_RELATIF_DATE = "@IMDTEFF1";
		public const string EFFET_RELATIF_AUTRES_DATES = "@IMDTEXEFF1";
		public const string EFFET_RELATIF_NUMERO_BUREAU_HYPO = "@IMNBUREFF1";
		public const string EFFET_RELATIF_NOM_BUREAU_HYPO = "@IMBUREFF1";
		public const string EFFET_RELATIF_DATE_REF_PUB = "@IMDBUREFF1";
		public const string EFFET_RELATIF_VOLUME_REF_PUB = "@IMVOLEFF1";
		public const string EFFET_RELATIF_NUMERO_REF_PUB = "@IMNVOLEFF1";
		public const string EFFET_RELATIF_PRIX_ACQUISITION = "@IMPXEFF1";
		
		/// <summary>
		/// The _1 values use "COU" and the _2 values "MOD", the same marker split as the
		/// lotissement EN_COURS and PUBLIE names; the publication references exist only in the
		/// "MOD" form.
		/// </summary>
		public const string MODIFICATIF_DATE_1 = "@IMDTCOU1";
		public const string MODIFICATIF_DATE_2 = "@IMDTMOD1";
		public const string MODIFICATIF_NOM_BUREAU_HYPO_1 = "@IMBURCOU1";
		public const string MODIFICATIF_NOM_BUREAU_HYPO_2 = "@IMBURMOD1";
		public const string MODIFICATIF_NUMERO_BUREAU_HYPO_1 = "@IMNBURCOU1";
		public const string MODIFICATIF_NUMERO_BUREAU_HYPO_2 = "@IMNBURMOD1";
		public const string MODIFICATIF_VILLE_NOTAIRE_1 = "@IMVILCOU1";
		public const string MODIFICATIF_VILLE_NOTAIRE_2 = "@IMVILMOD1";
		public const string MODIFICATIF_NOM_NOTAIRE_1 = "@IMNOTCOU1";
		public const string MODIFICATIF_NOM_NOTAIRE_2 = "@IMNOTMOD1";
		public const string MODIFICATIF_AUTRES_DATES_1 = "@IMADTCOU1";
		public const string MODIFICATIF_AUTRES_DATES_2 = "@IMADTMOD1";
		public const string MODIFICATIF_DATE_REF_PUB = "@IMDTBMOD1";
		public const string MODIFICATIF_NUMERO_REF_PUB = "@IMNVOLMOD1";
		public const string MODIFICATIF_VOLUME_REF_PUB = "@IMVOLMOD1";

		/// <summary>
		/// Attestation values use "ATT" in the same position as "MOD" in the modificatif values
		/// above.
		/// </summary>
		public const string ATTESTATION_RECTIFICATIVE_DATE = "@IMDTATT1";
		public const string ATTESTATION_RECTIFICATIVE_DATE_REF_PUB = "@IMDTBATT1";
		public const string ATTESTATION_RECTIFICATIVE_VOLUME_REF_PUB = "@IMVOLATT1";
		public const string ATTESTATION_RECTIFICATIVE_NUMERO_REF_PUB = "@IMNVOLATT1";
		
		public const string NATUREPBATIE = "@IMNATPT";
		public const string DESIGNATIONPBATIE = "@IMDESPT";
		
		/// <summary>
		/// Pairs with IMMEUBLE_BOOKMARK_NAME.ADRESSE_CODE_BUREAU_HYPOTHEQUES and
		/// ADRESSE_NOM_BUREAU_HYPOTHEQUES plus a trailing "1".
		/// </summary>
		public const string CPHYPOTHEQUE = "@IMCPHYPO1";
		public const string VILLEHYPOTHEQUE = "@IMVILHYPO1";	
	}
	/// <summary>
	/// "DELETE" is contained in COMMAND.DELETE_BOOKMARK ("##DELETE##"), so a Contains test for this
	/// value also fires on that marker.
	/// </summary>
	public struct COMPARUTION_COMMANDS
	{		
		public const string DELETE_BOOKMARK = "DELETE";
		public const string INSERT_TEXT = "INSERT";
	}
	public struct COMPARUTION_COMMANDS_NAME
	{		
		public const string REMPLACER_PAR = "@SCRIPTREMPLACERPARCT";
		public const string SANS_PROFESSION = "@SCRIPTSANSPROFTCT";
		public const string SANS_PROFESSION2 = "@SCRIPTSANSPROFESSIONTCT";
	}
	
	/// <summary>
	/// Codes are one letter except SEPARE_FAIT; compare whole strings, not first characters.
	/// </summary>
	public struct ETAT_MARITAL
	{
		public const string CELIBATAIRE = "C";
		public const string MARIE = "M";
		public const string SEPARATION = "S";
		public const string DIVORCE = "D";
		public const string VEUF = "V";
		public const string INSTANCE = "I";
		public const string PACSE = "P";  
		/// <summary>
		/// INCONNU is "A", while "I" belongs to INSTANCE.
		/// </summary>
		public const string INCONNU = "A";
		public const string COHABITANT = "N";
		public const string COHABITANT_LEGAL = "L";
		/// <summary>
		/// Shares "S" with SEPARATION, so an "S" equals both, and a switch cannot list both as case
		/// labels because C# rejects duplicate constant case values.
		/// </summary>
		public const string SEPARE_CORPS_BIEN = "S";
		/// <summary>
		/// "SF" begins with "S", so code that reads only the first character maps it to SEPARATION.
		/// </summary>
		public const string SEPARE_FAIT ="SF";
		public const string COUPLEHH ="H";
		public const string COUPLEFF = "F";	
		
	}
}
