/*
 * Models a postal address as XML attributes, with each text part held in a length-bounded
 * auto-truncating wrapper whose Value feeds the attribute and whose OriginalValue feeds display
 * and the country lookup. IsValid checks every part, adds letter checks for the locality and the
 * country, and looks the country up in the application's location data, gathering failures in one
 * child exception that it attaches to the caller's. FromPerson builds an instance from a person's
 * address variables, parsing French street lines through cAdresse.Parse, and the two explicit
 * operators convert to and from cAdresse. ToString renders a display string that uses non-breaking
 * spaces inside lines.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using CyteNor.Common.Exceptions;
using CyteNor.Common.ComposantGenerique.Exceptions;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Core;
using System.Text.RegularExpressions;
using CyteNor.Knowledge.DataManager;
using CyteNor.Immeuble.DAL;
using System.Text;
using CyteNor.Immeuble.BAL;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    [Serializable]
    [XmlType(Namespace = "http://teleactes.real.not/v2008l", TypeName = "Adresse_Type")]
    public class cAdresse_Type
    {
        #region cstLabel

        struct AdresseLabel
        {
            public const string LIGNE2 = "Ligne 2 de l'adresse";
            public const string LIGNE3 = "Ligne 3 de l'adresse";
            public const string VOIENUMERO = "Numéro voie de l'adresse";
            public const string VOIEEXTENSION = "Extension voie de l'adresse";
            public const string VOIE = "Voie de l'adresse";
            public const string LIEUDIT = "Lieu dit de l'adresse";
            public const string CP = "Code postale de l'adresse";
            public const string LOCALITE = "Localité de l'adresse";
            public const string LIBPAYS = "Libellé pays de l'adresse";

            public const string ERRORS = "Une erreur s'est produite dans l'adresse:";
        }

        #endregion

        /// <summary>
        /// A single character class, so IsMatch succeeds when the text holds at least one Latin
        /// letter, accented or not, anywhere: "PARIS 15" matches, while "75015" or "-" does not.
        /// </summary>
        private const string _COMBINAISON_CARACTERES_SPECIAUX = "[a-zA-ZéèëêâàäáåãÁöôõøüûùïîÿýçñšÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸ]";
        public const string PAYS_FRANCE = "FRANCE";

        private int _i32ExceptionType = 0;

        private cAutoTruncatedStringMin_Max _Ligne2 = new cAutoTruncatedStringMin_Max(1, 32, 1);
        private cAutoTruncatedStringMin_Max _Ligne3 = new cAutoTruncatedStringMin_Max(1, 32, 2);
        private cAutoTruncatedNumeric _VoieNumero = new cAutoTruncatedNumeric(1, 4, 2, false);
        private cAutoTruncatedStringMin_Max _VoieExtension = new cAutoTruncatedStringMin_Max(1, 1, 4);
        /// <summary>
        /// No initializer, so the type starts at the enum's zero value with the flag false.
        /// </summary>
        private eTypeVoie _VoieType;
        private bool _VoieTypeSpecified = false;
        private cAutoTruncatedStringMin_Max _Voie = new cAutoTruncatedStringMin_Max(1, 60, 5);
        private cAutoTruncatedStringMin_Max _LieuDit = new cAutoTruncatedStringMin_Max(1, 32, 7);
        private cAutoTruncatedStringMin_Max _CodePostal = new cAutoTruncatedStringMin_Max(1, 5, 8);
        private cAutoTruncatedStringMin_Max _Localite = new cAutoTruncatedStringMin_Max(1, 26, 9, true);
        private cAutoTruncatedStringMin_Max _LibellePays = new cAutoTruncatedStringMin_Max(1, 30, 10, true);

        /// <summary>
        /// Starting from FRANCE means an instance that is never assigned a country still names one.
        /// </summary>
        public cAdresse_Type()
        {
            strLibellePays = PAYS_FRANCE;
        }

        [XmlAttribute(AttributeName = "ligne2")]
        public string strLigne2
        {
            get { return _Ligne2.Value; }
            set { _Ligne2.Value = value; }
        }

        [XmlAttribute(AttributeName = "ligne3")]
        public string strLigne3
        {
            get { return _Ligne3.Value; }
            set { _Ligne3.Value = value; }
        }

        [XmlAttribute(AttributeName = "voie-numero", DataType = "nonNegativeInteger")]
        public string strVoieNumero
        {
            get { return _VoieNumero.Value; }
            set { _VoieNumero.Value = value; }
        }

        [XmlAttribute(AttributeName = "voie-extension")]
        public string strVoieExtension
        {
            get { return _VoieExtension.Value; }
            set { _VoieExtension.Value = value; }
        }

        [XmlAttribute(AttributeName = "voie-type")]
        public eTypeVoie VoieType
        {
            get { return _VoieType; }
            set
            {
                // Setting the type also raises the flag, so XmlSerializer then writes voie-type.
                // Assigning VoieTypeSpecified afterwards undoes that, as FromPerson does.
                _VoieType = value;
                VoieTypeSpecified = true;
            }
        }

        /// <summary>
        /// XmlSerializer reads a bool property named after a member plus Specified to decide
        /// whether to write that member. An enum value of -1 is reported as unspecified whatever
        /// the flag says, so it is never written.
        /// </summary>
        [XmlIgnore]
        public bool VoieTypeSpecified
        {
            get
            {
                if ((int)_VoieType == -1)
                    return false;
                return _VoieTypeSpecified;
            }
            set { _VoieTypeSpecified = value; }
        }

        [XmlAttribute(AttributeName = "voie")]
        public string strVoie
        {
            get { return _Voie.Value; }
            set { _Voie.Value = value; }
        }

        [XmlAttribute(AttributeName = "lieu-dit")]
        public string strLieudit
        {
            get { return _LieuDit.Value; }
            set { _LieuDit.Value = value; }
        }

        [XmlAttribute(AttributeName = "code-postal")]
        public string strCodePostal
        {
            get { return _CodePostal.Value; }
            set { _CodePostal.Value = value; }
        }

        [XmlAttribute(AttributeName = "localite")]
        public string strLocalite
        {
            get { return _Localite.Value; }
            set { _Localite.Value = value; }
        }

        [XmlAttribute(AttributeName = "libelle-pays")]
        public string strLibellePays
        {
            get { return _LibellePays.Value; }
            set
            {
                // Null or empty input falls back to FRANCE, so the country cannot be cleared
                // through this setter; a string of spaces alone is kept as given.
                if (string.IsNullOrEmpty(value))
                    _LibellePays.Value = PAYS_FRANCE;
                else
                    _LibellePays.Value = value;
            }
        }

        [XmlIgnore]
        public int i32ExceptionType
        {
            get { return _i32ExceptionType; }
            set { _i32ExceptionType = value; }
        }

        /// <summary>
        /// Each part is labelled "{pStrLabel} : {part}". With the null label passed by the overload
        /// below, string.Format renders it as empty, giving " : Voie de l'adresse". &amp;= keeps
        /// every check running, so all failures are collected.
        /// </summary>
        public bool IsValid(ref cExceptionBase pAdresseEx, string pStrLabel)
        {
            bool bolResult = true;
            cExceptionBase myExceptionAdresse = new cAdresse_TypeException(_i32ExceptionType);

            bolResult &= _VoieNumero.IsValid(ref myExceptionAdresse, string.Format("{0} : {1}", pStrLabel, AdresseLabel.VOIENUMERO));
            bolResult &= _VoieExtension.IsValid(ref myExceptionAdresse, string.Format("{0} : {1}", pStrLabel, AdresseLabel.VOIEEXTENSION));     

            bolResult &= _Voie.IsValid(ref myExceptionAdresse, string.Format("{0} : {1}", pStrLabel, AdresseLabel.VOIE));
            bolResult &= _Ligne2.IsValid(ref myExceptionAdresse, string.Format("{0} : {1}", pStrLabel, AdresseLabel.LIGNE2));
            bolResult &= _Ligne3.IsValid(ref myExceptionAdresse, string.Format("{0} : {1}", pStrLabel, AdresseLabel.LIGNE3));
            bolResult &= _LieuDit.IsValid(ref myExceptionAdresse, string.Format("{0} : {1}", pStrLabel, AdresseLabel.LIEUDIT));
            bolResult &= _CodePostal.IsValid(ref myExceptionAdresse, string.Format("{0} : {1}", pStrLabel, AdresseLabel.CP));
            // The letter check runs only when the length check passed, so a missing locality
            // yields one error, not two. Error code 9 matches the third constructor argument of
            // _Localite.
            if (_Localite.IsValid(ref myExceptionAdresse, string.Format("{0} : {1}", pStrLabel, AdresseLabel.LOCALITE)))            
            {                                
                if (!Regex.IsMatch(strLocalite, _COMBINAISON_CARACTERES_SPECIAUX))
                {
                    myExceptionAdresse.LstChildrenException.Add(new cStringBaseException(9,string.Format("{0} : La localité doit contenir au moins un caractère alphabétique", pStrLabel)));
                    bolResult = false;
                }
            }
            else
                bolResult = false;

			// The country must pass its own check and then match a LIL1LI entry in the country
			// table by its original text. A null table gives no rows and so counts as an unknown
			// country.
			if (_LibellePays.IsValid(ref myExceptionAdresse, string.Format("{0} : {1}", pStrLabel, AdresseLabel.LIBPAYS)))
			{
				DataTable countries = cApplicationBoFolderBase.Current.GetPersistenceBase().LocationDataSource.GetCountryList();
				// Single quotes are doubled because DataTable.Select parses the filter as an
				// expression; a name such as L'ILE would otherwise end the string literal early.
				DataRow[] DR = countries == null ? new DataRow[0] : countries.Select(
					string.Format("LIL1LI = '{0}'", _LibellePays.OriginalValue.Replace("'", "''")));

				if (DR.Length < 1)
				{
					myExceptionAdresse.LstChildrenException.Add(new cStringBaseException(10, string.Format("{0} : Le pays de l'adresse ({1}) est incorrect", pStrLabel, _LibellePays.OriginalValue.ToUpper())));
					bolResult = false;
				}
				else if (!Regex.IsMatch(strLibellePays, _COMBINAISON_CARACTERES_SPECIAUX))
				{
					myExceptionAdresse.LstChildrenException.Add(new cStringBaseException(10, string.Format("{0} : Le nom du pays doit contenir au moins un caractère alphabétique", pStrLabel)));
					bolResult = false;
				}
			}
			else
				bolResult = false;

            // The caller's exception gets one child holding every address error, and only on
            // failure.
            if (!bolResult) pAdresseEx.LstChildrenException.Add(myExceptionAdresse);

            return bolResult;
        }

        public bool IsValid(ref cExceptionBase pAdresseEx)
        {
            return IsValid(ref pAdresseEx, null);
        }

		#region Convertion à partire des variables de personne
		public static cAdresse_Type FromPerson(CyteNor.Knowledge.DataManager.IPerson pPerson)
		{
			// A missing variable or a null value becomes an empty string before trimming.
			if (pPerson == null) return null;

            string strAdr1, strAdr2, strAdr3, strAdr4, strAdr5, strPays;
			IVar myVar = pPerson.Vars.GetVarByKey("ADR1");
            strAdr1 = (myVar == null ? string.Empty : myVar.strValue ?? string.Empty).Trim();
            myVar = pPerson.Vars.GetVarByKey("ADR2");
            strAdr2 = (myVar == null ? string.Empty : myVar.strValue ?? string.Empty).Trim();
            strAdr3 = string.Empty; // Les variables ont changées de signification
            myVar = pPerson.Vars.GetVarByKey("ADR3");
            strAdr4 = (myVar == null ? string.Empty : myVar.strValue ?? string.Empty).Trim();
            myVar = pPerson.Vars.GetVarByKey("ADR4");
            strAdr5 = (myVar == null ? string.Empty : myVar.strValue ?? string.Empty).Trim();
            // A missing, empty or blank country falls back to FRANCE; any other value is trimmed
            // and upper-cased, so " france " also takes the French branch.
            myVar = pPerson.Vars.GetVarByKey("CPAYDO");
            if (myVar == null) strPays = PAYS_FRANCE;
            else if (string.IsNullOrEmpty(myVar.strValue) || string.IsNullOrEmpty(myVar.strValue.Trim())) strPays = PAYS_FRANCE;
            else strPays = myVar.strValue.Trim().ToUpper();  

            StringBuilder strAdresse;
            cAdresse_Type adrTypeFrance;
            // For France the non-empty street lines are joined with Environment.NewLine, parsed
            // into a cAdresse and cast through the operator below. strAdr3 is empty here, so at
            // most two lines are joined: ADR1 "12 rue X" with an empty ADR2 gives just "12 rue X".
            // Postal code, locality and country are then set from the variables, replacing
            // whatever the parse produced.
            if (string.Compare(strPays, PAYS_FRANCE, true) == 0)
            {
                strAdresse = new StringBuilder();
                if (!string.IsNullOrEmpty(strAdr1))
                    strAdresse.Append(strAdr1);
                if (!string.IsNullOrEmpty(strAdr2))
                {
                    if (strAdresse.Length > 0) strAdresse.AppendLine();
                    strAdresse.Append(strAdr2);
                }
                if (!string.IsNullOrEmpty(strAdr3))
                {
                    if (strAdresse.Length > 0) strAdresse.AppendLine();
                    strAdresse.Append(strAdr3);
                }
                adrTypeFrance = (cAdresse_Type)Immeuble.DAL.cAdresse.Parse(strAdresse.ToString());
                // The cast returns null for a null parse result, and the whole conversion then
                // returns null.
                if (adrTypeFrance == null) return null;
                adrTypeFrance.strCodePostal = strAdr4;
                adrTypeFrance.strLocalite = strAdr5;
                adrTypeFrance.strLibellePays = PAYS_FRANCE;

                return adrTypeFrance;
            }
            else
            {
				// Outside France the lines go as they are to ligne2 and ligne3, and the street
				// fields stay empty. VoieType must come before VoieTypeSpecified: its setter
				// raises the flag, and the later false clears it.
				return new cAdresse_Type()
				{
					strVoieNumero = string.Empty,
					strVoieExtension = string.Empty,
					VoieType = eTypeVoie.NON_DEFINI,
					VoieTypeSpecified = false,
					strVoie = string.Empty,
					strLigne2 = strAdr1,
					strLigne3 = strAdr2,
					strLieudit = strAdr3,
					strCodePostal = strAdr4,
					strLocalite = strAdr5,
					strLibellePays = strPays
				};
            }
		}

		public static explicit operator cAdresse(cAdresse_Type pAdresseType)
		{
			if (pAdresseType == null) return null;

            cAdresse result = new cAdresse((cAdresseCollection)null);
			result.strNumVoie = pAdresseType.strVoieNumero;

			result.strExtentionVoie = pAdresseType.strVoieExtension;

			// Compared case-insensitively, B becomes Bis and T becomes Ter; any other value passes
			// on unchanged.
			if (string.Compare(result.strExtentionVoie, "B", true) == 0)
				result.strExtentionVoie = "Bis";
			else if (string.Compare(result.strExtentionVoie, "T", true) == 0)
				result.strExtentionVoie = "Ter";

			// An unspecified type is sent as NON_DEFINI rather than as the stored enum value.
			result.TypeVoie = pAdresseType.VoieTypeSpecified ? pAdresseType.VoieType : eTypeVoie.NON_DEFINI;
			result.strVoie = pAdresseType.strVoie;
			result.strLigne2 = pAdresseType.strLigne2;
			result.strLigne3 = pAdresseType.strLigne3;
			result.strLieuDit = pAdresseType.strLieudit;
			result.strCodePostal = pAdresseType.strCodePostal;
			result.strLocalite = pAdresseType.strLocalite;
			result.strPays = pAdresseType.strLibellePays;

            // The city check against the location data is skipped when no application folder is
            // current.
            if (cApplicationBoFolderBase.Current != null)
                result.CheckCityCoherency(cApplicationBoFolderBase.Current.GetPersistenceBase().LocationDataSource);
			return result;
		}

		public static explicit operator cAdresse_Type(cAdresse pAdresse)
		{
			if (pAdresse == null) return null;
			// The VoieType setter marks the type as specified whatever cAdresse holds, and an
			// empty country becomes FRANCE through the strLibellePays fallback.
			return new cAdresse_Type()
			{
				strVoieNumero = pAdresse.strNumVoie,
				strVoieExtension = string.IsNullOrEmpty(pAdresse.strExtentionVoie) ? string.Empty : pAdresse.strExtentionVoie[0].ToString(),
				VoieType = pAdresse.TypeVoie,
				strVoie = pAdresse.strVoie,
				strLigne2 = pAdresse.strLigne2,
				strLigne3 = pAdresse.strLigne3,
				strLieudit = pAdresse.strLieuDit,
				strCodePostal = pAdresse.strCodePostal,
				strLocalite = pAdresse.strLocalite,
				strLibellePays = pAdresse.strPays
			};
        }
		#endregion

        /// <summary>
        /// Retourne l'addressse sous la forme d'une chaine
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ToString(", ");
        }

        /// <summary>
        /// Retourne l'addressse sous la forme d'une chaine
        /// </summary>
        /// <param name="pStrLineSeparator">Caractère de séparation des lignes NULL = retour à la ligne en XHTML</param>
        /// <returns></returns>
        public string ToString(string pStrLineSeparator)
        {
            // Builds the street line from number, extension, type label and street joined by
            // non-breaking spaces (U+00A0). It then adds ligne2, ligne3, the lieu-dit and the
            // postal code with the locality, putting the separator before each only when text
            // precedes, and ends with the country in parentheses. Example: 12, B, no type, de la
            // Paix, 75001, PARIS, FRANCE gives "12 B de la Paix, 75001 PARIS (FRANCE)", with
            // U+00A0 for every space except the one after the comma.
            StringBuilder result = new StringBuilder();

            // Ligne 1
            if (!string.IsNullOrEmpty(_VoieNumero.OriginalValue))
                result.Append(_VoieNumero.OriginalValue);

            if (!string.IsNullOrEmpty(_VoieExtension.OriginalValue))
            {
                if (result.Length > 0)
                    result.Append("\u00A0");

                result.Append(_VoieExtension.OriginalValue);
            }

            if (VoieTypeSpecified)
            {
                if (result.Length > 0) result.Append("\u00A0");
                // The label comes from cAdresse.GetLibelleTypeVoie, lower-cased, with its spaces
                // made non-breaking.
                result.Append(cAdresse.GetLibelleTypeVoie(this.VoieType).ToLower().Replace(" ", "\u00A0"));
            }

            if (!string.IsNullOrEmpty(_Voie.OriginalValue))
            {
                if (result.Length > 0) result.Append("\u00A0");
                result.Append(_Voie.OriginalValue.Replace(" ", "\u00A0"));
            }

            // Ligne 2
            if (!string.IsNullOrEmpty(_Ligne2.OriginalValue))
            {
                if (result.Length > 0)
                    result.Append(pStrLineSeparator);

                result.Append(_Ligne2.OriginalValue.Replace(" ", "\u00A0"));
            }

            // Ligne 3
            if (!string.IsNullOrEmpty(_Ligne3.OriginalValue))
            {
                if (result.Length > 0)
                    result.Append(pStrLineSeparator);

                result.Append(_Ligne3.OriginalValue.Replace(" ", "\u00A0"));
            }
            
            // Lieudit
            if (!string.IsNullOrEmpty(_LieuDit.OriginalValue))
            {
                if (result.Length > 0)
                    result.Append(pStrLineSeparator);

                result.Append(_LieuDit.OriginalValue.Replace(" ", "\u00A0"));
            }

            // Code postale et local
            StringBuilder tempResult = new StringBuilder();
            if (!string.IsNullOrEmpty(_CodePostal.OriginalValue))
                tempResult.Append(_CodePostal.OriginalValue);
            if (!string.IsNullOrEmpty(_Localite.OriginalValue))
            {
                if (tempResult.Length > 0) tempResult.Append("\u00A0");
                tempResult.Append(_Localite.OriginalValue.Replace(" ", "\u00A0"));
            }
            if (tempResult.Length > 0)
            {
                if (result.Length > 0)
                    result.Append(pStrLineSeparator);
                result.Append(tempResult);
            }

            // Libellé pays
            if (!string.IsNullOrEmpty(_LibellePays.OriginalValue))
            {
                if (result.Length > 0) result.Append("\u00A0");
                result.Append('(');
                result.Append(_LibellePays.OriginalValue.Replace(" ", "\u00A0"));
                result.Append(')');
            }

            return result.ToString();
        }

        public void CleanBeforeSign()
        {            
            //Remplace les guillements français en guillement droit
            if (this._LieuDit.Value != null)
            {
                // For example «Le Bourg» becomes "Le Bourg"; no other field is changed.
                string strFinal = this._LieuDit.Value.Replace('«', '"');
                this._LieuDit.Value = strFinal.Replace('»', '"');                
            }
        }
    }
}   
