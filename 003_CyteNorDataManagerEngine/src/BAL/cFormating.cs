using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using CyteNor.Knowledge.DataManager;

using static CyteNor.Knowledge.DataManager.Formating;
using CyteNor.Common.Core;
using CyteNor.Common.Countries;
using CyteNor.Common.Money;
using CyteNor.Common;
using CyteNor.Immeuble.DAL;

namespace CyteNor.DataManager.Engine.BAL
{
	/// <summary>
	/// Classe utilitaire permettant la vérification de valeur et le formatage
	/// </summary>
	public static class cFormating
	{
        public const string CST_SOIT_UNE_CONTRE_VALEUR = "soit une contre-valeur de";
        public const string CST_DONT_LA_CONTRE_VALEUR = "dont la contre-valeur en {0}, indiquée ici à titre informatif, est de";


        private static cPays _defaultCountry;		
		/// <summary>
		/// Indicateur de Format Belge
		/// </summary>
		public static bool bolFormatBelge
		{
			get
			{
				BELGIQUE iBELGIQUE = new BELGIQUE();
				// The default country is read once and cached. While it is null, it is looked up
				// again on every read.
				if (_defaultCountry == null)
                {
					_defaultCountry = cApplicationBoFolderBase.Current.DefaultCountry;
                }

                // Only the country code is compared, and the Belgian spelling of tens such as
                // "septante" and "nonante" is used only when it matches.
                return (_defaultCountry != null && _defaultCountry.StrCode == iBELGIQUE.StrCode);
			}
		}

        #region Variables pour les indications de contre-valeur
        private static string _strCounterValueText = null;
        public static string StrCounterValueText
        {
            get
            {
                // Setting null or an empty string brings back the default phrase on the next read.
                if ( string.IsNullOrEmpty(_strCounterValueText) )
                    _strCounterValueText = CST_SOIT_UNE_CONTRE_VALEUR;
                return _strCounterValueText;    
            }
            set { _strCounterValueText = value; }
        }
        #endregion // Variables pour les indications de contre-valeur

        #region Tableaux de transformations
        /// <summary>
		/// Tableau des chiffres de 0 à 19
		/// </summary>
		public static readonly string[] strCHIFFRE = { "zéro", "un", "deux", "trois", "quatre", "cinq", "six", "sept", "huit", "neuf", "dix", "onze", "douze", "treize", "quatorze", "quinze", "seize", "dix sept", "dix huit", "dix neuf" };
		/// <summary>
		/// Tableau des dizaines
		/// </summary>
		public static readonly string[] strDIZAINE = { "", "dix", "vingt", "trente", "quarante", "cinquante", "soixante", "soixante dix", "quatre-vingts", "quatre-vingt dix" };
		/// <summary>
		/// Tableau des dizaines pour les montants en belgique
		/// </summary>
		public static readonly string[] strDIZAINE_BELGIQUE = { "", "dix", "vingt", "trente", "quarante", "cinquante", "soixante", "septante", "quatre-vingts", "nonante" };
		/// <summary>
		/// Tableau des centaines
		/// </summary>
		public static readonly string[] strCENTAINE = { "cent", "cents" };
		/// <summary>
		/// Tableau des milliers
		/// </summary>
		public static readonly string[] strMILLIERS = { "mil", "deux mil", "mille", "milles" };
		/// <summary>
		/// Tableau des millions
		/// </summary>
		public static readonly string[] strMILLIONS = { "million", "millions" };
		/// <summary>
		/// Tableau des milliards
		/// </summary>
		public static readonly string[] strMILLIARDS = { "milliard", "milliards" };
		/// <summary>
		/// Tableau des mois
		/// </summary>
		public static readonly string[] strMONTH = { "janvier", "février", "mars", "avril", "mai", "juin", "juillet", "août", "septembre", "octobre", "novembre", "décembre" };
		/// <summary>
		/// Tableau des hectares
		/// </summary>
		public static readonly string[] strHECTARES = { "hectare", "hectares" };
		/// <summary>
		/// Tableau des centiares
		/// </summary>
		public static readonly string[] strCENTIARES = { "centiare", "centiares" };
		/// <summary>
		/// Tableau des ares
		/// </summary>
		public static readonly string[] strARES = { "are", "ares" };
        #endregion
        

		/// <summary>
		/// Permet une vérification d'une valeur par rapport à un format
		/// </summary>
		/// <param name="pStrValue">Valeur à vérifier</param>
		/// <param name="pStrFormat">Type de format</param>
		/// <returns>Code Erreur</returns>
		/// <remarks>
		/// <para>La chaine du paramètre pStrValue pouvant être modifiée par la fonction, le passage par référence est nécessaire</para>
		/// </remarks>

		public static ERROR_CODE CheckValue(ref string pStrValue, string pStrFormat)
		{
			ERROR_CODE _iReturn = ERROR_CODE.NO_ERROR;

			// A null or blank value is cleared to an empty string and accepted. Formatting it
			// later does nothing.
			if (pStrValue != null && !string.IsNullOrEmpty(pStrValue.Trim()))
			{
				if (!string.IsNullOrEmpty(pStrFormat))
				{
					// Only the first letter of the format chooses the check, and case does not
					// matter. An unknown letter accepts the value as it is.
					switch (pStrFormat.Substring(0, 1).ToUpper())
					{
						case "D":
							_iReturn = CheckDateValue(ref pStrValue);
							break;
						case "M":
							_iReturn = CheckMontantValue(ref pStrValue, pStrFormat);
							break;
						case "C":
							_iReturn = CheckContenanceValue(ref pStrValue);
							break;
						case "E":
							_iReturn = CheckMilliemeValue(ref pStrValue);
							break;
						case "P":
							_iReturn = CheckQuantiemeValue(ref pStrValue);
							break;
						case "V":
							_iReturn = CheckVilleValue(ref pStrValue);
							break;
						case "Y":
							_iReturn = CheckPaysValue(ref pStrValue);
							break;
                        default:
                            _iReturn = ERROR_CODE.NO_ERROR;
                            break;
					}
				}
			}
			else
				pStrValue = string.Empty;

			return _iReturn;
		}


		private static ERROR_CODE CheckDateValue(ref string pStrValue)
		{
			ERROR_CODE _iReturn = ERROR_CODE.ERROR_FORMAT_DATE;
			string _strToModify = pStrValue;

			if (!string.IsNullOrEmpty(_strToModify))
			{
				_strToModify = _strToModify.Replace("/", string.Empty); //Supprimer les slashs à l'intérieur de la chaine

				if (!string.IsNullOrEmpty(_strToModify))
				{
					int _i32Value = 0;

					//Pour que les chaines ne comportant que des Int soit traitées
					if (int.TryParse(_strToModify, out _i32Value))
					{
						//Selon la longueur de la chaine et les informations qu'elle contient
						switch(_strToModify.Length)
						{
							// Any four digits are accepted as a year and left as they are.
							case 4: //Saisie de date sur 4 digit: 2005
								_iReturn = ERROR_CODE.NO_ERROR;
								break;
							case 6: //Saisie de date sur 6 digit: 122005
								// "MMYYYY" is checked for a month from 1 to 12 and stored as
								// "YYYYMM". For example, "12/2005" is stored as "200512".
								int _i32Mois = int.Parse(_strToModify.Substring(0, 2));
								if (_i32Mois >= 1 && _i32Mois <= 12)
								{
									pStrValue = string.Format("{0}{1}", _strToModify.Substring(2, 4), _strToModify.Substring(0, 2));
									_iReturn = ERROR_CODE.NO_ERROR;
								}
								break;
							case 8: //Saisie de date sur 8 digit: 17122005
								string _JJ = _strToModify.Substring(0, 2);
								string _MM = _strToModify.Substring(2, 2);
								string _YYYY = _strToModify.Substring(4, 4);
								DateTime _Date;

								// The rebuilt "JJ/MM/YYYY" text is parsed with the current
								// culture, so checking day and month in this order assumes a
								// culture that reads the day first. Impossible dates such as 31/02
								// are rejected.
								if (DateTime.TryParse(string.Format("{0}/{1}/{2} 00:00:00", _JJ, _MM, _YYYY), out _Date))
								{
									// The accepted date is stored year first as "YYYYMMDD", which
									// is the form the D formatters expect.
									pStrValue = string.Format("{0}{1}{2}", _YYYY, _MM, _JJ);
									_iReturn = ERROR_CODE.NO_ERROR;
								}
								break;
						}
					}
				}
			}
			return _iReturn;
		}

		private static ERROR_CODE CheckPaysValue(ref string pStrValue)
		{
			ERROR_CODE _iReturn = ERROR_CODE.NO_ERROR;
			if (pStrValue != null && pStrValue.Length > 0)
			{
				// Parentheses are removed only when the value starts with "(", so a country typed
				// as "(FRANCE)" is stored as "FRANCE" and is wrapped again by strFormatPays.
				if (pStrValue.Substring(0, 1).Equals("("))
				{
					pStrValue = pStrValue.Replace("(", "");
					pStrValue = pStrValue.Replace(")", "");
				}
			}
			return _iReturn;
		}

		private static ERROR_CODE CheckMontantValue(ref string pStrValue,string pStrFormat)
		{
			ERROR_CODE _iReturn = ERROR_CODE.NO_ERROR;
			decimal _decValue;

			if (pStrValue != null && pStrValue.Length > 0)
			{
				//on va vérifier toutes les chaines qui ne sont pas negative donc les formats M6, M7 ne sont pas testées
				switch (pStrFormat.ToUpper())
				{

                    case "M0":
                    case "M1":
                    case "M2":
                    case "M3":
                    case "M4":
                    case "M5":
                    case "M6":
                        // Spaces are removed before parsing so that grouped input such as "1 250
                        // 000" reads as one number. The stripped value is what the caller gets
                        // back through the ref parameter.
                        pStrValue = pStrValue.Replace(" ", string.Empty);

                        //Si la valeur est inférieure à 1 Trilin alors on la teste
                        if (decimal.TryParse(pStrValue, out _decValue) && _decValue < 1000000000000)
                        {
                            // The decimal separator is looked for as a comma in the
                            // culture-formatted value, so the check assumes a culture that writes
                            // decimals with a comma. For example, "1234,567" has three digits
                            // after the comma and returns ERROR_FORMAT_MONTANT, while
                            // "1234,56" passes.
                            int _d = Convert.ToString(_decValue).IndexOf(",");
                            if (_d > -1)
                            {
                                if (Convert.ToString(_decValue).Substring(_d + 1).Length> 2)
                                    return ERROR_CODE.ERROR_FORMAT_MONTANT;
                            }
                        }
                        else
                        {
                            #region // Contre-valeurs
                            //Recherche d'un code monnaie dans la valeur saisie
                            cMoneyList _objLstMoney = cApplicationBoFolderBase.Current.GetMoneys();
                            string _strTempValue = pStrValue;
                            // The first currency in the list whose code appears anywhere in the
                            // upper-cased text wins, so the order of LstMoney decides which code
                            // is picked when codes overlap.
                            cMoney iCurrentListMoney = _objLstMoney.LstMoney.Find(moneyToCompare => _strTempValue.ToUpper().Contains(moneyToCompare.StrCode.ToUpper()));
                            if (iCurrentListMoney != null)
                            {
                                pStrValue = pStrValue.ToUpper().Replace(iCurrentListMoney.StrCode, string.Empty); //On supprime le code de la devise contenu dans la valeur

                                //On vérifie que le contenu saisi est correct selon la destination sans le code de la devise
                                if (CheckMontantValue(ref pStrValue, pStrFormat) == ERROR_CODE.NO_ERROR)
                                {
                                    //On retransforme la valeur en rajoutant, cette fois-ci, une espace entre les chiffres et la devise.
                                    pStrValue = string.Format("{0} {1}", pStrValue, iCurrentListMoney.StrCode);
                                    return ERROR_CODE.NO_ERROR;
                                }
                            }
                            
                            // This branch is reached for any text that is not a number below one
                            // thousand billion and holds no known currency code, and every such
                            // value gets this same code.
                            return ERROR_CODE.ERROR_FORMAT_MONTANT;
                            #endregion // Contre-valeurs
                        }
                        break;
				}
			}
			return _iReturn;
		}

		private static ERROR_CODE CheckMilliemeValue(ref string pStrValue)
		{
			int _d32Index = 0;
			decimal _decNumerateur = 0;
			int _i32Denominateur = 0;

			string _strNumerateur = string.Empty;
			string _strDenominateur = string.Empty;

			if (pStrValue.Length > 0)
			{
				//Recherche du / caractère de séparation du numérateur et du dénominateur
				_d32Index = pStrValue.IndexOf("/");
				// A millième must have the form "numerator/denominator", with a numerator that
				// parses as a decimal, for example "12,5/1000", and a whole denominator greater
				// than 0.
				if (_d32Index > -1)
				{
					//Extraction du texte du numérateur et dénominateur
					_strNumerateur = pStrValue.Substring(0, _d32Index);
					_strDenominateur = pStrValue.Substring(_d32Index + 1);

					//Transformation des extractions en numérique
					if (decimal.TryParse(_strNumerateur, out _decNumerateur) && int.TryParse(_strDenominateur, out _i32Denominateur))
					{
						//On vérifie que le dénominateur est supérieur à 0
						if (_i32Denominateur > 0)
							return ERROR_CODE.NO_ERROR;
					}
				}
			}
			else
				return ERROR_CODE.NO_ERROR;
			return ERROR_CODE.ERROR_FORMAT_MILLIEME;
		}
		
		private static ERROR_CODE CheckVilleValue(ref string pStrValue)
		{
			//Saisie Libre
			return ERROR_CODE.NO_ERROR;
		}

		private static ERROR_CODE CheckContenanceValue(ref string pStrValue)
		{
			if (pStrValue != null && pStrValue.Length > 0)
			{
				int _i32Value;

				//Test si la valeur est un entier
				if (int.TryParse(pStrValue, out _i32Value))
				{
					//On vérifie que la valeur n'est pas négative
					if (_i32Value < 0)
						return ERROR_CODE.ERROR_FORMAT_CONTENANCE;
				}
				else
				{
					for (int i = 0; i < pStrValue.Length; i++)
					{
						switch (pStrValue.Substring(i, 1).ToUpper())
						{
							// "²" is allowed only if an "M" appears somewhere, as in "120m²". "/"
							// requires exactly three parts, as in "01/20/05". "H" or "C" requires
							// an "A" somewhere, as in "1ha 20a 5ca". These tests look at the whole
							// string, not the order of its characters.
							case "²":
								if (pStrValue.ToUpper().IndexOf("M") < 0)
									return ERROR_CODE.ERROR_FORMAT_CONTENANCE;
								break;
							case "/":
								if (pStrValue.Split('/').Length != 3)
									return ERROR_CODE.ERROR_FORMAT_CONTENANCE;
								break;
							case "H":
							case "C":
								if (pStrValue.ToUpper().IndexOf("A") < 0)
									return ERROR_CODE.ERROR_FORMAT_CONTENANCE;
								break;
							case " ":
							case "A":
							case "M":
							case ".":
							case ",":
								break;
							// Any other character must be a single digit. Letters other than H, A,
							// C and M are rejected.
							default:
								if (!int.TryParse(pStrValue.Substring(i, 1), out _i32Value))
									return ERROR_CODE.ERROR_FORMAT_CONTENANCE;
								break;
						}
					}
				}
			}
			return ERROR_CODE.NO_ERROR;
		}
		
		private static ERROR_CODE CheckQuantiemeValue(ref string pStrValue)
		{
			int _i32Value;
			StringBuilder _sbNumber = new StringBuilder();

			if (pStrValue != null && pStrValue.Length > 0)
			{
				//Test si la valeur est un entier
				if (int.TryParse(pStrValue, out _i32Value))
				{
					//On vérifie que la valeur est au moins égale à 1
					if (_i32Value < 1)
						return ERROR_CODE.ERROR_FORMAT_QUANTIEME;
				}
				else
				{
					//On va parcourir la chaine caractère par caractère pour ne conserver que les chiffres
					for (int i = 0; i < pStrValue.Length; i++)
					{
						// Ordinal suffixes made of E, M and R are skipped, so "3EME" and "1ER" are
						// reduced to their digits, "3" and "1".
						switch (pStrValue.Substring(i, 1).ToUpper())
						{
							case "E":
							case "M":
							case "R":
								//On passe aux caractère suivant
								break;
							default:
								//Tentative de conversion en numérique
								if (!int.TryParse(pStrValue.Substring(i, 1), out _i32Value))
									return ERROR_CODE.ERROR_FORMAT_QUANTIEME;

								//Si la conversion fonctionne, on ajoute le caractère 
								_sbNumber.Append(pStrValue.Substring(i, 1));
								break;
						}
					}

					//Vérification que la conversion est possible et affectation de la valeur à la variable !
					if (Convert.ToInt32(Convert.ToString(_sbNumber).ToString()) < 1)
						return ERROR_CODE.ERROR_FORMAT_QUANTIEME;

					//Affectation de la variable
					pStrValue = Convert.ToString(_sbNumber);
				}
			}
			return ERROR_CODE.NO_ERROR;
		}
		
		/// <summary>
		/// Permet le formatage d'une valeur avec le niveau de formatage souhaité
		/// </summary>
		/// <param name="pStrValueToFormat">Valeur à formater</param>
		/// <param name="pStrFormat">Niveau de formatage</param>
		/// <returns>La chaine formatée, la chaîne passée au départ si le format ne peut pas être atteint</returns>
		public static string strFormatValue(string pStrValueToFormat, string pStrFormat)
		{
			string returnresult = pStrValueToFormat;

			// The money list is null here, so no currency code is removed and the M formats that
			// add a currency name or code run without a currency.
			bolFormatValue(pStrValueToFormat, pStrFormat, ref returnresult, null);
			
			return returnresult;
		}

        /// <summary>
        /// Permet de formater une valeur avec le niveau de formatage souhaité
        /// </summary>
        /// <param name="pStrValueToFormat">Valeur à formater</param>
        /// <param name="pStrFormatToApply">Niveau de formatage à appliquer</param>
        /// <param name="pStrOutputFormattedValue">Chaîne formatée en sortie</param>
        /// <param name="pMoneyLst">Liste de monnaies à utiliser pour les monnaies non euro</param>
        /// <returns>Renvoi faux si le formatage dans le format souhaité n'a pas pu être réalisé</returns>
        public static bool bolFormatValue(string pStrValueToFormat, string pStrFormatToApply, ref string pStrOutputFormattedValue, cMoneyList pMoneyLst)
        {
            StackFrame _stFrame = new StackTrace().GetFrame(0);
            cAppStackLogFile.Current.TraceStart(_stFrame);
            pStrOutputFormattedValue = pStrValueToFormat;
            string _strFormattedValue = pStrValueToFormat;

			if (!string.IsNullOrEmpty(pStrValueToFormat) && !string.IsNullOrEmpty(pStrFormatToApply))
			{
                switch (pStrFormatToApply.Substring(0, 1).ToUpper())
				{
					case "D":
                        _strFormattedValue = strFormatDate(pStrValueToFormat, pStrFormatToApply);
						break;
					case "M":
                        _strFormattedValue = strFormatMontant(pStrValueToFormat, pStrFormatToApply, pMoneyLst);
						break;
					case "C":
                        _strFormattedValue = strFormatContenance(pStrValueToFormat, pStrFormatToApply);
						break;
					case "E":
                        _strFormattedValue = strFormatMillieme(pStrValueToFormat, pStrFormatToApply);
						break;
					case "P":
                        _strFormattedValue = strFormatQuantieme(pStrValueToFormat, pStrFormatToApply);
						break;
					case "V":
                        _strFormattedValue = strFormatVille(pStrValueToFormat, pStrFormatToApply);
						break;
					case "Y":
                        _strFormattedValue = strFormatPays(pStrValueToFormat, pStrFormatToApply);
						break;
                    case "S":
                        _strFormattedValue = strFormatString(pStrValueToFormat, pStrFormatToApply);
                        break;
                    case "L":
                        // "L" spells the value out in words, so it must be digits with an optional
                        // comma.
                        _strFormattedValue = strGetNumberToString(pStrValueToFormat);
                        break;
					default:
                        _strFormattedValue = pStrValueToFormat;
						break;
				}
			}
            // An empty result counts as a failure. The output keeps the original input rather than
            // the empty string, and the failure is logged.
            bool _bResultOk = !(string.IsNullOrEmpty(_strFormattedValue));
            pStrOutputFormattedValue = ( _bResultOk ? _strFormattedValue : pStrOutputFormattedValue);
            if ( !_bResultOk )
            {
                cLogFile.Current.Trace(string.Format("strFormatValue n'a pas réussi à convertir la valeur {0} dans le format {1}", pStrValueToFormat, pStrFormatToApply));
            }

            cAppStackLogFile.Current.TraceEnd(_stFrame);
            return _bResultOk;
        }
        /// <summary>
        /// Formatte une date
        /// </summary>
        /// <param name="pStrDateValue">Date à transformer</param>
        /// <param name="pStrFormat">Format de transformation</param>
        /// <returns>Retour la date transformée</returns>
        private static string strFormatDate(string pStrDateValue, string pStrFormat)
        {
            StackFrame _stFrame = new StackTrace().GetFrame(0);
            cAppStackLogFile.Current.TraceStart(_stFrame);
            string _strResult = pStrDateValue;

            //on transforme la date au format anne mois jour pour faciliter la tâche. afin que tous les formats soient uniformes
            if (_strResult.Contains("/"))
            {
                _strResult = _strResult.Replace("/", string.Empty); // on supprime la / de la modif

                switch (GetDateFormat(pStrDateValue)) // on recupère le format de la ddate en entrée (date, mois, année ?)
                {
                    case DATE_VALUE_FORMAT.YEAR: // si le format est l'année seule, on ne change rien
                        break;
                    case DATE_VALUE_FORMAT.YEAR_AND_MONTH: // si le format est mois année, on retourne année mois
                        // For example, "12/2005" becomes "122005" and then "200512". "17/12/2005"
                        // becomes "20051217".
                        _strResult = string.Format("{0}{1}", _strResult.Substring(2, 4), _strResult.Substring(0, 2));
                        break;
                    case DATE_VALUE_FORMAT.YEAR_MONTH_AND_DAY: // si le format est date mois année, on retourne année mois date
                        _strResult = string.Format("{0}{1}{2}", _strResult.Substring(4, 4), _strResult.Substring(2, 2), _strResult.Substring(0, 2));
                        break;
                }
            }

            // A length other than 4, 6 or 8 gives DATE_VALUE_FORMAT.UNDEFINED, and every D formatter
            // then returns an empty string, which bolFormatValue reports as a failure.
            switch (pStrFormat.ToUpper())
            {
                case "D1": //Format standart
                    _strResult = strFormatStandart(_strResult);
                    break;
                case "D2": //Format rédaction
                    _strResult = strFormatRedaction(_strResult);
                    break;
                case "D3": //Format tout en lettre
                    _strResult = strFormatToutEnLettre(_strResult);
                    break;
                case "D4": //Mise en forme an chiffre
                    _strResult = strFormatAnneeEnChiffre(_strResult);
                    break;
                case "D5": // mise en forme du jour et du mois
                    _strResult = strFormatJourEtMois(_strResult);
                    break;
                case "D6": // mise en lettres des années uniquement (ancien format utilisé dans COL_COU_COLOC et COGERCO)
                    // D6 writes the year with "mille" ("deux mille cinq"), while D2, D3 and D7 use
                    // the older "mil" and "deux mil" forms from strGetYearThousandsOldLettre.
                    _strResult = strFormatAnneeEnLettre(_strResult);
                    break;
                case "D7": // Format PM (ancien format 'études de charges')
                    _strResult = strFormatAnneeEnLettreAncienne(_strResult);
                    break;
            }

            //Si le 1er caractère du format ne correspond pas aux final, on renvoi la chaine telle qu'elle est
            if (pStrFormat.Substring(0, 1).Equals("D"))
                _strResult = _strResult.ToUpper();

            cAppStackLogFile.Current.TraceEnd(_stFrame);
			return _strResult;
		}

        /// <summary>
        /// Retourne le format de date en fonction de son nombre de caractères
        /// </summary>
        /// <param name="pStrValue">Valeur d'entrée</param>
        /// <returns>Format de la date</returns>
        private static DATE_VALUE_FORMAT GetDateFormat(string pStrValue)
        {
            DATE_VALUE_FORMAT _eFormat = DATE_VALUE_FORMAT.UNDEFINED;

            if (!string.IsNullOrEmpty(pStrValue))
            {
                switch (pStrValue.Replace("/", string.Empty).Length)
                {
                    case 4: //Format année
                        _eFormat = DATE_VALUE_FORMAT.YEAR;
                        break;
                    case 6: // Format mois
                        _eFormat = DATE_VALUE_FORMAT.YEAR_AND_MONTH;
                        break;
                    case 8: // Format jour
                        _eFormat = DATE_VALUE_FORMAT.YEAR_MONTH_AND_DAY;
                        break;
                }
            }

            return _eFormat;
        }

        /// <summary>
        /// Formatte en standard une date
        /// </summary>
        /// <param name="pStrDateValue">Date à transformer</param>
        /// <returns>Retour la date transformée</returns>
        private static string strFormatStandart(string pStrDateValue)
        {
            string pStrFormatValue = string.Empty;
			
            switch (GetDateFormat(pStrDateValue))
			{
                case DATE_VALUE_FORMAT.YEAR:
					pStrFormatValue = i32GetYearsInDate(pStrDateValue).ToString();
					break;
                case DATE_VALUE_FORMAT.YEAR_AND_MONTH:
					pStrFormatValue = string.Format("{0} {1}", strGetMonthToLetter(i32GetMonthInDate(pStrDateValue)), i32GetYearsInDate(pStrDateValue));
					break;
                case DATE_VALUE_FORMAT.YEAR_MONTH_AND_DAY:
					pStrFormatValue = string.Format("{0} {1} {2}", strGetDayToNumber(i32GetDayInDate(pStrDateValue)), strGetMonthToLetter(i32GetMonthInDate(pStrDateValue)), i32GetYearsInDate(pStrDateValue));
					break;
			}
            return pStrFormatValue;
		}

        /// <summary>
        /// Formatte rédactionnelle une date
        /// </summary>
        /// <param name="pStrDateValue">Date à transformer</param>
        /// <returns>Retour la date transformée</returns>
        private static string strFormatRedaction(string pStrDateValue)
        {
            string pStrFormatValue = string.Empty;
			
            switch (GetDateFormat(pStrDateValue))
			{
                case DATE_VALUE_FORMAT.YEAR:
					pStrFormatValue = string.Format("l'an {0}", strGetYearToOldLettre(i32GetYearsInDate(pStrDateValue)));
					break;
                case DATE_VALUE_FORMAT.YEAR_AND_MONTH:
					pStrFormatValue = string.Format("l'an {0} en {1}", strGetYearToOldLettre(i32GetYearsInDate(pStrDateValue)), strGetMonthToLetter(i32GetMonthInDate(pStrDateValue)));
					break;
                case DATE_VALUE_FORMAT.YEAR_MONTH_AND_DAY:
					pStrFormatValue = string.Format("l'an {0} le {1} {2}", strGetYearToOldLettre(i32GetYearsInDate(pStrDateValue)), strGetdayToLetter(i32GetDayInDate(pStrDateValue)), strGetMonthToLetter(i32GetMonthInDate(pStrDateValue)));
					break;
			}
            return pStrFormatValue;
		}

        /// <summary>
        /// Formatte entièrement en lettre une date
        /// </summary>
        /// <param name="pStrDateValue">Date à transformer</param>
        /// <returns>Retour la date transformée</returns>
        private static string strFormatToutEnLettre(string pStrDateValue)
        {
            string pStrFormatValue = string.Empty;
			
            switch (GetDateFormat(pStrDateValue))
			{
                case DATE_VALUE_FORMAT.YEAR:
					pStrFormatValue = string.Format("{0}", strGetYearToOldLettre(i32GetYearsInDate(pStrDateValue)));
					break;
                case DATE_VALUE_FORMAT.YEAR_AND_MONTH:
					pStrFormatValue = string.Format("{0} {1}", strGetMonthToLetter(i32GetMonthInDate(pStrDateValue)), strGetYearToOldLettre(i32GetYearsInDate(pStrDateValue)));
					break;
                case DATE_VALUE_FORMAT.YEAR_MONTH_AND_DAY:
					pStrFormatValue = string.Format("{0} {1} {2}", strGetdayToLetter(i32GetDayInDate(pStrDateValue)), strGetMonthToLetter(i32GetMonthInDate(pStrDateValue)), strGetYearToOldLettre(i32GetYearsInDate(pStrDateValue)));
					break;
			}
            return pStrFormatValue;
		}

        /// <summary>
        /// Formatte d'une date
        /// </summary>
        /// <param name="pStrDateValue">Date à transformer</param>
        /// <returns>Retour la date transformée</returns>
        private static string strFormatAnneeEnChiffre(string pStrDateValue)
        {
            string pStrFormatValue = string.Empty;

            switch (GetDateFormat(pStrDateValue))
            {
                case DATE_VALUE_FORMAT.YEAR:
                    pStrFormatValue = i32GetYearsInDate(pStrDateValue).ToString();
                    break;
                case DATE_VALUE_FORMAT.YEAR_AND_MONTH:
                    pStrFormatValue = string.Format("{0} {1}", strGetMonthToLetter(i32GetMonthInDate(pStrDateValue)), i32GetYearsInDate(pStrDateValue));
                    break;
                case DATE_VALUE_FORMAT.YEAR_MONTH_AND_DAY:
                    pStrFormatValue = string.Format("{0} {1} {2}", strGetdayToLetter(i32GetDayInDate(pStrDateValue)), strGetMonthToLetter(i32GetMonthInDate(pStrDateValue)), i32GetYearsInDate(pStrDateValue));
                    break;
            }
            return pStrFormatValue;
        }

        /// <summary>
        /// On formatte le jour et le mois
        /// </summary>
        /// <param name="pStrDateValue">Date à transformer</param>
        /// <returns>Retour la date transformée</returns>
        private static string strFormatJourEtMois(string pStrDateValue)
        {
            string pStrFormatValue = string.Empty;

            switch (GetDateFormat(pStrDateValue))
            {
                case DATE_VALUE_FORMAT.YEAR:
                case DATE_VALUE_FORMAT.YEAR_AND_MONTH:
                    break;
                case DATE_VALUE_FORMAT.YEAR_MONTH_AND_DAY:
                    pStrFormatValue = string.Format("{0} {1}", strGetdayToLetter(i32GetDayInDate(pStrDateValue)), strGetMonthToLetter(i32GetMonthInDate(pStrDateValue)));
                    break;
            }

            return pStrFormatValue;
        }

        /// <summary>
        /// On formatte la date pour ne retourner que l'année
        /// </summary>
        /// <param name="pStrDateValue">Date à transformer</param>
        /// <returns>Retour la date transformée</returns>
        private static string strFormatAnneeEnLettre(string pStrDateValue)
        {
            string pStrFormatValue = string.Empty;

            switch (GetDateFormat(pStrDateValue))
            {
                case DATE_VALUE_FORMAT.YEAR:
                case DATE_VALUE_FORMAT.YEAR_AND_MONTH:
                case DATE_VALUE_FORMAT.YEAR_MONTH_AND_DAY:
                    pStrFormatValue = string.Format("l'an {0}", strGetYearToLettre(i32GetYearsInDate(pStrDateValue)));
                    break;
            }

            return pStrFormatValue;
        }

        /// <summary>
        /// On formatte la date pour ne retourner que l'année de façon à conserver l'ancien format utilisé dans COGERCO
        /// </summary>
        /// <param name="pStrDateValue">Date à transformer</param>
        /// <returns>Retour la date transformée</returns>
        private static string strFormatAnneeEnLettreAncienne(string pStrDateValue)
        {
            string pStrFormatValue = string.Empty;

            switch (GetDateFormat(pStrDateValue))
            {
                case DATE_VALUE_FORMAT.YEAR:
                case DATE_VALUE_FORMAT.YEAR_AND_MONTH:
                case DATE_VALUE_FORMAT.YEAR_MONTH_AND_DAY:
                    pStrFormatValue = string.Format("l'an {0}", strGetYearToOldLettre(i32GetYearsInDate(pStrDateValue)));
                    break;
            }

            return pStrFormatValue;
        }

		/// <summary>
		/// Formatte une ville selon le format V5
		/// </summary>
		/// <param name="pVille">Ville à transformer</param>
		/// <param name="pStrFormat">Format de transformation</param>
		/// <returns>Retour la Ville transformée</returns>
		public static string strFormatVille(DAL.cVille pVille, string pStrFormat)
		{
			string _strReturn = string.Empty;
			StackFrame _stFrame = new StackTrace().GetFrame(0);
			cAppStackLogFile.Current.TraceStart(_stFrame);

            if (pVille == null)
            {
                _strReturn = string.Empty;
            }
            else
            {
                // The passed cVille is changed in place, so the caller's object loses its postcode
                // or département after a Monaco or Paris format.
                if (string.Compare(pVille.strVille, "MONACO", true) == 0)
                {
                    switch (pStrFormat.ToUpper())
                    {
                        case "V0":
                        case "V1":
                        case "V2":
                            pVille.strCodePostal = string.Empty;
                            break;
                        case "V3":
                            pVille.strNomDepartement = string.Empty;
                            break;
                        case "V4":
                            pVille.strCodePostal = string.Empty;
                            pVille.strNomDepartement = string.Empty;
                            break;
                        case "V5":
                        case "V6":
                            // For V5 and V6, Monaco is shown by its own name in place of a
                            // département.
                            pVille.strNomDepartement = pVille.strVille;
                            break;
                    }
                }

                if (string.Compare(pVille.strNomDepartement, "PARIS", true) == 0)
                {
                    switch (pStrFormat.ToUpper())
                    {
                        case "V0":
                        case "V1":
                        case "V2":
                            break;
                        case "V3":
                        case "V4":
                            pVille.strNomDepartement = string.Empty;
                            break;
                        case "V5":
                        case "V6":
                            // Paris is both the city and the département, so V3 and V4 drop the
                            // duplicate and V5 and V6 show the city name.
                            pVille.strNomDepartement = pVille.strVille;
                            break;
                    }
                }

                switch (pStrFormat.ToUpper())
                {
                    case "V0":
                        _strReturn = strFormatVilleV0(pVille.strVille);
                        break;
                    case "V1":
                        _strReturn = strFormatVilleV1(pVille.strVille, pVille.strCodePostal);
                        break;
                    case "V2":
                        _strReturn = strFormatVilleV2(pVille.strCodePostal, pVille.strVille);
                        break;
                    case "V3":
                        _strReturn = strFormatVilleV3(pVille.strVille, pVille.strNomDepartement.ToUpper());
                        break;
                    case "V4":
                        _strReturn = strFormatVilleV4(pVille.strCodePostal, pVille.strVille, pVille.strNomDepartement.ToUpper());
                        break;
                    case "V5":
                        _strReturn = strFormatVilleV5(pVille.strNomDepartement.ToUpper());
                        break;
                    case "V6":
                        _strReturn = strFormatVilleV6(pVille.strNomDepartement.ToUpper());
                        break;
                    case "V7":
                        _strReturn = strFormatVilleV7(pVille.strCodePostal, pVille.strVille);
                        break;
                    default:
                        _strReturn = string.Empty;
                        break;
                }
            }

			//Si le 1er caractère du format ne correspond pas aux final, on renvoi la chaine telle qu'elle est
			if (pStrFormat.Substring(0, 1).Equals("v"))
				_strReturn = _strReturn.ToLower();

			cAppStackLogFile.Current.TraceEnd(_stFrame);
			return _strReturn;
		}

		/// <summary>
		/// Formatte une ville selon son format
		/// </summary>
		/// <param name="pStrVilleValue">Ville à transformer</param>
		/// <param name="pStrFormat">Format de transformation</param>
		/// <returns>Retour la Ville transformée</returns>
		private static string strFormatVille(string pStrVilleValue, string pStrFormat)
		{
			StackFrame _stFrame = new StackTrace().GetFrame(0);
			cAppStackLogFile.Current.TraceStart(_stFrame);
			string _strReturn = string.Empty;

			DAL.cVille _Ville = DAL.cVille.DecomposeFormatVille(pStrVilleValue);
            // Reference data, when found, takes the place of the parsed parts, so the postcode and
            // département come from the stored town.
            DAL.cVille _refVille = DAL.cVille.VerifieDonneesVille(_Ville, false);
            if ( _refVille == null )
            {
			    _strReturn = strFormatVille(_Ville, pStrFormat);
            }
            else
            {
                _strReturn = strFormatVille(_refVille, pStrFormat);
            }

			cAppStackLogFile.Current.TraceEnd(_stFrame);
			return _strReturn;
		}
	
		/// <summary>
		/// Formatte une ville selon le format V0
		/// </summary>
		/// <param name="pStrVille">Ville à transformer</param>
		/// <returns>Retour la Ville transformée</returns>
		private static string strFormatVilleV0(string pStrVille)
		{
			return pStrVille;
		}

		/// <summary>
		/// Formatte une ville selon le format V1
		/// </summary>
		/// <param name="pStrVille">Ville à transformer</param>
		/// <param name="pStrCodePostal">Code Postal à transformer</param>
		/// <returns>Retour la Ville transformée</returns>
		private static string strFormatVilleV1(string pStrVille, string pStrCodePostal)
		{
			if (string.IsNullOrEmpty(pStrCodePostal))
			{
				return pStrVille;
			}
			else
			{
				if (string.IsNullOrEmpty(pStrVille))
					return string.Format("({0})", pStrCodePostal);
				else
					return string.Format("{0} ({1})", pStrVille, pStrCodePostal);
			}
		}

		/// <summary>
		/// Formatte une ville selon le format V2
		/// </summary>
		/// <param name="pStrVille">Ville à transformer</param>
		/// <param name="pStrCodePostal">Code Postal à transformer</param>
		/// <returns>Retour la Ville transformée</returns>
		private static string strFormatVilleV2(string pStrCodePostal, string pStrVille)
		{
			if (string.IsNullOrEmpty(pStrCodePostal))
			{
				return pStrVille;
			}
			else
			{
				if (string.IsNullOrEmpty(pStrVille))
					return string.Format("{0}", pStrCodePostal);
				else
					return string.Format("{0} {1}", pStrCodePostal, pStrVille);
			}
		}

		/// <summary>
		/// Formatte une ville selon le format V3
		/// </summary>
		/// <param name="pStrVille">Ville à transformer</param>
		/// <param name="pStrNomDepartement">Nom du Département à transformer</param>
		/// <returns>Retour la Ville transformée</returns>
		private static string strFormatVilleV3(string pStrVille, string pStrNomDepartement)
		{
			if (string.IsNullOrEmpty(pStrNomDepartement))
			{
				return pStrVille;
			}
			else
			{
				if (string.IsNullOrEmpty(pStrVille))
					return string.Format("({0})", pStrNomDepartement);
				else
					return string.Format("{0} ({1})", pStrVille, pStrNomDepartement);
			}
		}

		/// <summary>
		/// Formatte une ville selon le format V4
		/// </summary>
		/// <param name="pStrVille">Ville à transformer</param>
		/// <param name="pStrCodePostal">Code Postal à transformer</param>
		/// <param name="pStrNomDepartement">Nom du Département à transformer</param>
		/// <returns>Retour la Ville transformée</returns>
		private static string strFormatVilleV4(string pStrCodePostal, string pStrVille, string pStrNomDepartement)
		{
			if (string.IsNullOrEmpty(pStrNomDepartement))
			{
				if (string.IsNullOrEmpty(pStrCodePostal))
					return pStrVille;
				else
				{
					if (string.IsNullOrEmpty(pStrVille))
						return pStrCodePostal;
					else
						return string.Format("{0} {1}", pStrCodePostal, pStrVille);
				}
			}
			else
			{
				if (string.IsNullOrEmpty(pStrCodePostal))
				{
					if (string.IsNullOrEmpty(pStrVille))
						return string.Format("({0})", pStrNomDepartement);
					else
						return string.Format("{0} ({1})", pStrVille, pStrNomDepartement);
				}
				else
				{
					if (string.IsNullOrEmpty(pStrVille))
						return string.Format("{0} ({1})", pStrCodePostal, pStrNomDepartement);
					else
						return string.Format("{0} {1} ({2})", pStrCodePostal, pStrVille, pStrNomDepartement);
				}
			}
		}

		/// <summary>
		/// Formatte une ville selon le format V5
		/// </summary>
		/// <param name="pStrNomDepartement">Nom du Département à transformer</param>
		/// <returns>Retour la Ville transformée</returns>
		private static string strFormatVilleV5(string pStrNomDepartement)
		{
			return string.Format("({0})", pStrNomDepartement);
		}

		/// <summary>
		/// Formatte une ville selon le format V6
		/// </summary>
		/// <param name="pStrNomDepartement">Nom du Département à transformer</param>
		/// <returns>Retour la Ville transformée</returns>
		private static string strFormatVilleV6(string pStrNomDepartement)
		{
			return pStrNomDepartement;
		}

		/// <summary>
		/// Formatte une ville selon le format V7
		/// </summary>
		/// <param name="pStrVille">Ville à transformer</param>
		/// <returns>Retour la Ville transformée</returns>
		private static string strFormatVilleV7(string pStrCodePostal, string pStrVille)
		{
			if (string.IsNullOrEmpty(pStrCodePostal))
				return pStrVille;
			else
				return string.Format("{0}", pStrCodePostal);
		}

		/// <summary>
		/// Formatte une valeur monétaire selon son format transmit
		/// </summary>
		/// <param name="pStrMontantValue">Valeur à formater</param>
		/// <param name="pStrFormat">Format de formatage</param>
		/// <returns>Retour la chaine formatée</returns>
		private static string strFormatMontant(string pStrMontantValue, string pStrFormat, cMoneyList pMoneyLst)
		{
			StackFrame _stFrame = new StackTrace().GetFrame(0);
			cAppStackLogFile.Current.TraceStart(_stFrame);

			//On instancie les variables
			StringBuilder _sbReturn = new StringBuilder();
			string _strFormat = pStrFormat;

            //
            // Objet monnaie dans la liste des monnaies des arguments
            //
            cMoney _iCurrentListMoney = null;

            //On enlève le code de monnaie et on récupère sa valeur
            bool _bolShowRoundValue = false;

            // 
            // Le format contient §1 : le montant est arrondi à l'unité
            //
			if (pStrFormat.IndexOf("§1") > 0)
			{
				_bolShowRoundValue = true;
			}

			try
			{
				//On fait le traitement si le format de formatage possède plus de 2 caractères
				if (pStrFormat.Length > 2)
				{
					// Only the first two characters choose the formatter. The rest of the format
					// carries options such as "C" plus a three-letter currency code at positions 3
					// to 5.
					_strFormat = pStrFormat.Substring(0, 2);
				}

                if (pMoneyLst != null)
                {
                    //Vérifie si le montant ne contient pas uniquement des chiffres.
                    int _i32Value;

                    // A plain integer never searches for a currency code and falls back to the
                    // default currency from the list.
                    if (!int.TryParse(pStrMontantValue, out _i32Value))
                    {
                        // 
                        // On récupère le montant de la monnaie dans la liste des monnaies de l'argument
                        // 
                        _iCurrentListMoney = pMoneyLst.LstMoney.Find(currentListMoney => pStrMontantValue.ToUpper().Contains(currentListMoney.StrCode.ToUpper()));
                    }
                    if (_iCurrentListMoney == null)
                    {
                        _iCurrentListMoney = pMoneyLst.GetDefaultMoney();
                    }
                
                    // 
                    // On supprime le code pour de formatage par la suite.
                    //
                    pStrMontantValue = pStrMontantValue.ToUpper().Replace(_iCurrentListMoney.StrCode, string.Empty);

                }

				//Selon le format souhaité on applique le bon formatage
				switch (_strFormat.ToUpper())
				{
                    case "M0":
                    case "M1":
                    case "M2":
                    case "M3":
                    case "M4":
                    case "M5":
                    case "M6":
                    case "M8":
						// Spaces are removed so that "1 250" parses as 1250. M7 keeps them because
						// it uses spaces to separate words from numbers.
						pStrMontantValue = pStrMontantValue.Replace(" ", string.Empty);
						break;
				}



				switch (_strFormat.ToUpper())
				{
					case "M0":
                        _sbReturn.Append(strFormatMontantM0(pStrMontantValue, _bolShowRoundValue, _iCurrentListMoney));
						break;
					case "M1":
					case "M2":
					case "M3":
					case "M4":
					case "M5":
                        _sbReturn.Append(strFormatMontantM1ToM5(pStrMontantValue, _strFormat.ToUpper(), _iCurrentListMoney, _bolShowRoundValue));
						break;
					case "M6":
                        _sbReturn.Append(strFormatMontantM6(pStrMontantValue, _iCurrentListMoney, _bolShowRoundValue));
						break;
					case "M7":
                        _sbReturn.Append(strFormatMontantM7(pStrMontantValue, _bolShowRoundValue));
						break;
                    case "M8":
                        _sbReturn.Append(strFormatMontantM8(pStrMontantValue, _iCurrentListMoney, _bolShowRoundValue));
                        break;
					default:
						// Never true in practice, because _strFormat is already cut to two
						// characters. An unknown format therefore returns the value unchanged
						// after currency stripping.
						if (pStrFormat.Length > 2)
						{
							string _str = _strFormat.Substring(0, 2);
							pStrMontantValue = strFormatMontant(pStrMontantValue, _str, pMoneyLst);
						}
						_sbReturn.Append(pStrMontantValue);
						break;
				}

                
				//On transforme en majuscule si le 1er caractère du format correspond au formatage final
				if (pStrFormat.Substring(0, 1).Equals("M"))
					_sbReturn = new StringBuilder(_sbReturn.ToString().ToUpper());

            #region // Contre-valeurs
				//On met le résultat dans la zone de retour et on insére le formatage de la deuxième monnaie, si le format contient un C
                if ((_sbReturn.Length > 0) && (_strFormat != pStrFormat) && (pStrFormat.ToUpper().Substring(2, 1) == "C"))
                {
                    cMoney _objMoney = pMoneyLst.GetMoney(pStrFormat.Substring(3,3));
                    if (_objMoney != null)
                    {
                        // String.Format inserts the target code only if the text has a {0}
                        // placeholder, as CST_DONT_LA_CONTRE_VALEUR does. The default
                        // CST_SOIT_UNE_CONTRE_VALEUR has none, so the code is dropped from that
                        // phrase.
                        string _strTempMoney = string.Format(StrCounterValueText, _objMoney.StrCode);
                        _sbReturn.Append(" ");
                        if (pStrFormat.Substring(0, 1).Equals("M"))
                            _strTempMoney = _strTempMoney.ToUpper();
                        _sbReturn.Append(_strTempMoney);
                        _sbReturn.Append(" ");
                    }

                    //Text de contre valeur
                    string _strTxtContreValeur = strConvertMoneyAmount(_iCurrentListMoney, _objMoney, pStrMontantValue);
                    if (!string.IsNullOrEmpty(_strTxtContreValeur))
                    {
                        _strTxtContreValeur = string.Format("{0} {1}", _strTxtContreValeur, _objMoney.StrCode);
                        // The converted amount is formatted again with the two-character format
                        // only, so this recursion cannot add a second counter-value.
                        string _strTempValue = strFormatMontant(_strTxtContreValeur, _strFormat, pMoneyLst);
                        _sbReturn.Append(_strTempValue);
                    }
                }
            #endregion // Contre-valeurs
			}
			catch
			{
				// Any exception during formatting yields an empty string, which bolFormatValue
				// reports as a failure and replaces with the original input.
				_sbReturn = new StringBuilder();
			}

			cAppStackLogFile.Current.TraceEnd(_stFrame);
			return _sbReturn.ToString();
		}
        /// <summary>
        /// Récupération d'un montant exprimé dans une monnaie
        /// </summary>
        /// <param name="pStrMoneyAmount">Montant m suivi ou non d'une monnaie</param>
        /// <param name="pDecAmount">Montant seul</param>
        /// <param name="pMoney">Monnaie correspondante, monnaie par défaut si non insdiquée</param>
        /// <returns>Vrai si tout se passe bien, faux sinon</returns>
        public static bool bolExtractMoneyAmount(string pStrMoneyAmount, out decimal pDecAmount, out cMoney pMoney)
        {
            pDecAmount = -1;
            pMoney = null;
            if (cApplicationBoFolderBase.Current == null)
            {
                return false;
            }
            cMoneyList _objLstMoney = cApplicationBoFolderBase.Current.GetMoneys();
            if (_objLstMoney == null)
            {
                return false;
            }
            // The default currency is set before the empty check, so pMoney is not null even when
            // false is returned for empty input.
            pMoney = _objLstMoney.GetDefaultMoney();
            if (string.IsNullOrEmpty(pStrMoneyAmount))
            {
                return false;
            }
            // Amount and currency are split at the last space, which matches the "<amount> <CODE>"
            // form written by CheckMontantValue. Without a space, the default currency is kept.
            int _k = pStrMoneyAmount.LastIndexOf(' ');
            if (_k < 0)
            {
                return decimal.TryParse(pStrMoneyAmount, out pDecAmount);
            }
            pMoney = _objLstMoney.GetMoney(pStrMoneyAmount.Substring(_k + 1));
            return decimal.TryParse(pStrMoneyAmount.Substring(0, _k), out pDecAmount);
        }
        /// <summary>
        /// Affichage d'un montant avec sa monnaie
        /// </summary>
        /// <param name="pDecAmount">Montant</param>
        /// <param name="pMoney">Monnaie correspondante</param>
        /// <returns>Texte d'affichage</returns>
        public static string strFormatMoneyAmount(decimal pDecAmount, cMoney pMoney)
        {
            if (pMoney == null)
            {
                return null;
            }
            // "N2" always shows two decimals with the culture's group separator. For example,
            // 1234.5 appears as "1 234,50 EUR" in French.
            return string.Format("{0:N2} {1}",pDecAmount,pMoney.StrCode);
        }
        public static string strConvertMoneyAmount(cMoney money1, cMoney money2, string pStrAmount)
        {
            string _strreturn = null;
            if (money1 != null && money2 != null)
            {
                if (!string.IsNullOrEmpty(pStrAmount))
                {
                    try
                    {
                        Decimal _montant = Decimal.Zero;
                        Decimal _montantConverti = Decimal.Zero;
                        if (Decimal.TryParse(pStrAmount, out _montant))
                        {
                            // Amounts pass through the first currency's rate and then the
                            // second's. For example, 100 with DecConversion 1 and 6.55957 gives
                            // 655.957, written "655,96" or "655.96" depending on the current
                            // culture.
                            _montantConverti = _montant / money1.DecConversion * money2.DecConversion;
                            // A value that fails to parse, or any exception in the division (such
                            // as a zero rate), leaves the result null, and the caller then adds no
                            // counter-value text.
                            _strreturn = _montantConverti.ToString("0.00");
                        }
                    }
                    catch
                    {
                    }
                }
            }
            
            return _strreturn;
        }

        /// <summary>
        /// Transformation d'un montant en chiffre
        /// </summary>
        /// <param name="pStrValue">Valeur à transformer</param>
        /// <returns>Retour la valeur transformée</returns>
        private static string strFormatMontantM0(string pStrValue)
        {
            return strFormatMontantM0(pStrValue, false, null);
        }

        /// <summary>
        /// Transformation d'un montant en chiffre
        /// </summary>
        /// <param name="pStrValue">Valeur à transformer</param>
        /// <param name="pBolRound">Valeur arrondie</param>
        /// <returns>Retour la valeur transformée</returns>
        private static string strFormatMontantM0(string pStrValue, bool pBolRound, cMoney pMoney)
		{
			StringBuilder _sbReturn = new StringBuilder();
			decimal _decValeurConvertie;
			// The first character is removed when a "-" appears anywhere in the value, so the sign
			// is expected at the front.
			if (!pStrValue.IndexOf("-").Equals(-1))
			{
				_sbReturn.Append("moins ");
				pStrValue = pStrValue.Substring(1);
			}

			if (decimal.TryParse(pStrValue, out _decValeurConvertie))
			{
				// "§1" rounds half away from zero before display. For example, 2.5 becomes 3.
				if (pBolRound)
				{
					_decValeurConvertie = Math.Round(_decValeurConvertie, MidpointRounding.AwayFromZero);
				}

                if (pMoney != null && !pMoney.BolHasDecimal)
				{
					// For currencies without decimals, Convert.ToInt32 rounds half to even. For
					// example, 2.5 becomes 2 and 3.5 becomes 4.
					_sbReturn.Append(Convert.ToInt32(_decValeurConvertie).ToString("#,#,#;(#,#,#)"));
				}
				else
				{
					_sbReturn.Append(_decValeurConvertie.ToString("N"));
				}
				return Convert.ToString (_sbReturn);
			}
            else
                return string.Empty;
		}
		
		/// <summary>
		/// Transformation d'un montant en toute lettre
		/// </summary>
		/// <param name="pStrValue">Valeur à transformer</param>
		/// <param name="pStrTypeMontant">Type de montant à formater</param>
		/// <returns>Retour la valeur transformée</returns>
        private static string strFormatMontantM1ToM5(string pStrValue, string pStrTypeMontant, cMoney pMoneyToUse)
        {
            return strFormatMontantM1ToM5(pStrValue, pStrTypeMontant, pMoneyToUse, false);
        }

		/// <summary>
		/// Transformation d'un montant en toute lettre
		/// </summary>
		/// <param name="pStrValue">Valeur à transformer</param>
		/// <param name="pStrTypeMontant">Type de montant à formater</param>
        /// <param name="pBolRound">Formater selon le mode arrondie ou non</param>
		/// <returns>Retour la valeur transformée</returns>
		private static string strFormatMontantM1ToM5(string pStrValue, string pStrTypeMontant, cMoney pMoneyToUse, bool pBolRound)
		{
			StringBuilder _sbReturn = new StringBuilder();
			StringBuilder _sbAfterFloatValue = new StringBuilder();
			decimal _decValeurConvertie;
			decimal _decPartieEntiere = 0;
			StringBuilder _sbPartieDecimale = new StringBuilder();

			pStrValue = pStrValue.Replace(" ", string.Empty);

			//Si le paramêtre est un numéric
			if (decimal.TryParse(pStrValue, out _decValeurConvertie))
			{
                if (pBolRound)
                {
                    _decValeurConvertie = Math.Round(_decValeurConvertie, MidpointRounding.AwayFromZero);
                }

				//On récupère la position de la , si la chaine est de type montant
				int _i32Position = Convert.ToString(_decValeurConvertie).IndexOf(",");

				if (_decValeurConvertie < 0)
				{
					//dont une valeur négative on la préfixe par moins
					_sbReturn.Append("moins ");
				}

				//S'il y a une virgule et que la décimal est > 0 on décompose la valeur en deux partie Entiére et Décimal
				if (_i32Position > -1 && Convert.ToInt32(Convert.ToString(_decValeurConvertie).Substring(_i32Position + 1)) > 0)
				{
					_decPartieEntiere = Convert.ToDecimal(Convert.ToString(_decValeurConvertie).Substring(0, _i32Position));
					_sbPartieDecimale.Append(Convert.ToString(_decValeurConvertie).Substring(_i32Position + 1));
					if (_sbPartieDecimale.Length < 2)
						_sbPartieDecimale.Append("0");

					//Si la partie entière est 0 on ne la transforme pas
					if (_decPartieEntiere.Equals(0))
					{
						_sbReturn.Append(strCHIFFRE[0]);
						_sbReturn.Append(" ");
					}
					else
					{
						if (_decPartieEntiere < 0)
							_decPartieEntiere = _decPartieEntiere * -1;
						_sbReturn.Append(strGetNumberToString(Convert.ToString(_decPartieEntiere)));
					}

					//On transforme la partie decimal si jamais on n'est pas sur le format M5 (on ne transforme pas en mode numérique)
					if (pStrTypeMontant.Equals("M5"))
					{
						_sbAfterFloatValue.Append(_sbPartieDecimale);
					}
					else
					{
						_sbAfterFloatValue.Append(strGetNumberToString(Convert.ToString(_sbPartieDecimale)));
					}
				}
				else
				{
					//Sinon on prend la valeur tel qu'elle
					_decPartieEntiere = _decValeurConvertie;
					if (_decPartieEntiere.Equals(0))
					{
						_sbReturn.Append(strCHIFFRE[0]);
						_sbReturn.Append(" ");
					}
					else
					{
						_sbReturn.Append(strGetNumberToString(Convert.ToString(_decPartieEntiere).Replace("-", string.Empty)));
					}
				}

				//On check si le montant est en montant ou en monnaie.
				if (pStrTypeMontant.Equals("M1") || pStrTypeMontant.Equals("M3") || pStrTypeMontant.Equals("M5"))
				{
					//Si la partie entière se termine par au moins six zéros, on ajoute DE ou D' devant la monnaie
                    if (System.Text.RegularExpressions.Regex.IsMatch(_decPartieEntiere.ToString(), @"^[1-9][0-9]*[0]{6,}$"))
                    {
                        string _strAeiouAEIOU = "aeiouAEIOU";
                        if ( pMoneyToUse != null && pMoneyToUse.StrFullName.Length > 0)
                        {
                            if (_strAeiouAEIOU.Contains( pMoneyToUse.StrFullName.Substring(0, 1)))
                            {
                                _sbReturn.Append("D'");
                            }
                            else
                            {
                                _sbReturn.Append("DE ");
                            }
                        }
                    }

                    //1 ou nombre sup a 01 ==> singulier, sinon pluriel ( exemple 0.05 ==> un cinquième )
                    if (pMoneyToUse != null)
                    {
                        // The currency name is singular for whole parts 0 and 1 and plural from 2
                        // upward. The cents name follows the same rule with the cents value.
                        if ( _decPartieEntiere < 2 )
                        {
                            _sbReturn.Append(pMoneyToUse.StrFullName);
                        }
                        else 
                        {
                            _sbReturn.Append(pMoneyToUse.StrFullNamePlurial);
                        }
                    }

					//Pour le format en monnaie on ajoute et <chiffre> (cents, centimes ...)
					if (_sbPartieDecimale.Length > 0)
					{
                        if (pMoneyToUse == null || pMoneyToUse.BolHasDecimal)
                        {
                            _sbReturn.Append(" et ");
                            _sbReturn.Append(Convert.ToString(_sbAfterFloatValue));
                            if (pMoneyToUse != null)
                            {
                                if (pStrTypeMontant.Equals("M5"))
                                {
                                    _sbReturn.Append(pMoneyToUse.StrCentName);
                                }
                                else
                                {
                                    if (Convert.ToInt32(_sbPartieDecimale.ToString()) < 2)
                                    {
                                        _sbReturn.Append(pMoneyToUse.StrCentName);
                                    } else {
                                        _sbReturn.Append(pMoneyToUse.StrCentNamePlurial);
                                    }
                                }
                            }
                        }
					}
				}

				//Si le type de montant et le montant 3 on ajoute le montant en chiffre entre parenthése à la fin de la chaine
				if (pStrTypeMontant.Equals("M3"))
				{
					// M3 repeats the amount in digits with the currency short name, using the same
					// integer or "N" display as M0.
					_sbReturn.Append(" (");
					if (pMoneyToUse != null && !pMoneyToUse.BolHasDecimal)
					{
						_sbReturn.Append(Convert.ToInt32(_decValeurConvertie).ToString("#,#,#;(#,#,#)"));
					}
					else
					{
						_sbReturn.Append(_decValeurConvertie.ToString("N"));
					}
                    if (pMoneyToUse != null)
                    {
                        _sbReturn.Append(" " + pMoneyToUse.StrShortName);
                    }
					_sbReturn.Append(")");
				}

				//Si le type de montant et le montant 4 on ajoute le montant en chiffre entre parenthése à la fin de la chaine
				if (pStrTypeMontant.Equals("M4"))
				{
					_sbReturn.Append(" (");
					// M4 repeats the raw decimal value with no currency.
					_sbReturn.Append(_decValeurConvertie.ToString());
					_sbReturn.Append(")");
				}

				return Convert.ToString(_sbReturn);
			}
			else
				return string.Empty;
		}

        /// <summary>
        /// Transformation d'un montant en toute lettre
        /// </summary>
        /// <param name="pStrValue">Valeur à transformer</param>
        /// <returns>Retour la valeur transformée</returns>
        private static string strFormatMontantM6(string pStrValue, cMoney pMoney)
		{
				return strFormatMontantM6(pStrValue, pMoney, false);
		}

		/// <summary>
		/// Transformation d'un montant en toute lettre
		/// </summary>
		/// <param name="pStrValue">Valeur à transformer</param>
		/// <returns>Retour la valeur transformée</returns>
        private static string strFormatMontantM6(string pStrValue, cMoney pMoney, bool pBolRound)
		{
			string _strReturn = string.Empty;
			decimal _decValeurConvertie;

			//Si le paramêtre est un numéric
			if (decimal.TryParse(pStrValue, out _decValeurConvertie))
			{
				if (pBolRound)
				{
					_decValeurConvertie = Math.Round(_decValeurConvertie, MidpointRounding.AwayFromZero);
				}

                if (pMoney != null && !pMoney.BolHasDecimal)
				                {
					// A currency without decimals shows a rounded integer with group separators.
					// Other currencies show exactly two decimals, as in "1250,00".
					_strReturn = string.Format("{0} {1}", Convert.ToInt32(_decValeurConvertie).ToString("#,#,#;(#,#,#)"), pMoney.StrShortName);
				}
				else
				{
                    _strReturn = (pMoney == null) ? _decValeurConvertie.ToString("0.00") : string.Format("{0} {1}", _decValeurConvertie.ToString("0.00"), pMoney.StrShortName);
				}
			}
			
			return _strReturn;
		}

        /// <summary>
		/// Transformation d'un montant en toute lettre
		/// </summary>
		/// <param name="pStrValue">Valeur à transformer</param>
		/// <returns>Retour la valeur transformée</returns>
		private static string strFormatMontantM7(string pStrValue)
		{
            return strFormatMontantM7(pStrValue, false);
        }

        /// <summary>
		/// Transformation d'un montant en toute lettre
		/// </summary>
		/// <param name="pStrValue">Valeur à transformer</param>
		/// <returns>Retour la valeur transformée</returns>
        private static string strFormatMontantM7(string pStrValue, bool pBolRound)
		{
			StringBuilder _strReturn = new StringBuilder();
			string _strStringToTransform = pStrValue;

			//on commence par vérifier si on a juste du texte à transformer
			//sans chiffres donc : <lettre> [<lettre> ... ]
			if (System.Text.RegularExpressions.Regex.IsMatch(_strStringToTransform, "^[^0-9]+$"))
			{
				_strReturn.Append(_strStringToTransform);
				return _strReturn.ToString();
			}

			//on passe à l'étape suivante : créer un espace entre tous les char qui change de type : chiffre versus non chiffre
			StringBuilder _sb = new StringBuilder();

			char _charInitial = '\0' ;
			// A space is inserted at each switch between digits and non-digits. For example,
			// "12lots" becomes "12 lots". A comma or point counts as a non-digit, so "12,5" splits
			// into three pieces.
			foreach (char _charCourant in _strStringToTransform.ToCharArray())
			{
				if (_charInitial == '\0')
				{
					_sb.Append(_charCourant);
				}
				else
				{
					// si _charInitial et _charCourant ne sont pas de même type
					if (System.Text.RegularExpressions.Regex.IsMatch(_charCourant.ToString(), "^[0-9]*$") != System.Text.RegularExpressions.Regex.IsMatch(_charInitial.ToString(), "^[0-9]*$"))
					{
						_sb.AppendFormat(" {0}", _charCourant);
					}
					else
					{
						_sb.Append(_charCourant);
					}
				}
				_charInitial = _charCourant;
			}

			_strStringToTransform = _sb.ToString();

			//à ce point là on a donc : <chaine de caractère> [ <chiffre>,<chiffre>,...<chiffre> <chaine de caractère> ]...
			//on va pouvoir maintenant distinguer les chiffres des autres chaine de caractère
			StringBuilder _sbText = new StringBuilder();
			StringBuilder _sbNumber = new StringBuilder();
			string[] arrayOfStringToTransform = _strStringToTransform.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string _strCourant in arrayOfStringToTransform)
			{
				decimal _decCourant;
				if (decimal.TryParse(_strCourant, out _decCourant))
				{
                    if (pBolRound)
                    {
                        // Rounding changes only the figures in parentheses. The spelled words come
                        // from the unrounded piece.
                        _decCourant = decimal.Round(_decCourant, MidpointRounding.AwayFromZero);
                    }

					// Each number is spelled through M2 with no currency, while the parenthesised
					// copy keeps the figures. For example, "12 lots" gives the words for twelve
					// followed by "lots", then "(12 lots)".
					string _strNombreFormattéM2 = strFormatMontantM1ToM5(_strCourant, "M2",null); //les éventuels nombres doivent obligatoirement être formattés en nombre
					_sbText.AppendFormat("{0}{1}", (string.IsNullOrEmpty(_sbText.ToString())) ? string.Empty : " ", _strNombreFormattéM2);
					_sbNumber.AppendFormat("{0}{1}", (string.IsNullOrEmpty(_sbNumber.ToString())) ? string.Empty : " ", _decCourant);
				}
                else
				{
					_sbText.AppendFormat("{0}{1}", (string.IsNullOrEmpty(_sbText.ToString())) ? string.Empty : " ", _strCourant);
					_sbNumber.AppendFormat("{0}{1}", (string.IsNullOrEmpty(_sbNumber.ToString())) ? string.Empty : " ", _strCourant);
				}
			}
			_strReturn.AppendFormat("{0} ({1})", _sbText.ToString(), _sbNumber.ToString());
			return _strReturn.ToString();
		}

        /// <summary>
        /// Transformation d'un montant en chiffre suivi du sigle de la monnaie
        /// </summary>
        /// <param name="pStrValue">Valeur à transformer</param>
        /// <returns>Retour la valeur transformée</returns>
        private static string strFormatMontantM8(string pStrValue, cMoney pMoney, bool pBolRound)
        {
            StringBuilder _sbReturn = new StringBuilder();
            decimal _decValeurConvertie;
            if (!pStrValue.IndexOf("-").Equals(-1))
            {
                _sbReturn.Append("moins ");
                pStrValue = pStrValue.Substring(1);
            }

            if (decimal.TryParse(pStrValue, out _decValeurConvertie))
            {
                if (pBolRound)
                {
                    _decValeurConvertie = Math.Round(_decValeurConvertie, MidpointRounding.AwayFromZero);
                }

                if (pMoney != null && !pMoney.BolHasDecimal)
                {
                    _sbReturn.Append(Convert.ToInt32(_decValeurConvertie).ToString("#,#,#;(#,#,#)"));
                }
                else
                {
                    _sbReturn.Append(_decValeurConvertie.ToString("N"));
                }

                // M8 ends with the currency sigle rather than its name.
                return (pMoney == null) ? Convert.ToString(_sbReturn) : string.Format("{0} {1}", Convert.ToString(_sbReturn), pMoney.StrSigle );
            }
            else
                return string.Empty;
        }
		/// <summary>
		/// Transformation d'une contenance en message lisible
		/// </summary>
		/// <param name="pStrValue">Valeur à transformer</param>
		/// <param name="pStrFormat">Format de Formatage</param>
		/// <returns>Retour la valeur formatée</returns>
		private static string strFormatContenance(string pStrContenanceValue, string pStrFormat)
		{
			StackFrame _stFrame = new StackTrace().GetFrame(0);
			cAppStackLogFile.Current.TraceStart(_stFrame);
			string _strReturn;

			//Assignation de la valeur à convertir dans une variable de travail inutilsable pour le Formatage C4
			string _strValueToFormat = pStrContenanceValue;
			int _i32Value;
			decimal _decValue;

            switch (pStrFormat.ToUpper())
            {
                case "C1":
                case "C2":
                case "C3":
                    // For C1 to C3, a bare number is taken as square metres and converted first. A
                    // decimal is cut toward zero by decimal.ToInt32, so "1234,9" is treated as
                    // 1234.
                    if (int.TryParse(_strValueToFormat, out _i32Value))
                        _strValueToFormat = cSurface.strConvertToHaACa(_i32Value);
                    else if (decimal.TryParse(_strValueToFormat, out _decValue))
                    {
                        _i32Value = decimal.ToInt32(_decValue);
                        _strValueToFormat = cSurface.strConvertToHaACa(_i32Value);
                    }
                    break;
                case "C4":
                    //On vérifie si la chaine est formattable en numérique car il se peut qu'on ait dans le cas d'une convertion deux format contenances différents (HaCa vers M2 par exemple)
                    if ((!int.TryParse(_strValueToFormat, out _i32Value)) && (!decimal.TryParse(_strValueToFormat, out _decValue)))
                    {
                        bool bolIsAreCentiareM2 = false;

					cSurface _Surface = cSurface.Parse(_strValueToFormat,out bolIsAreCentiareM2);

					//Inscription de la contenance convertire dans la chaine mais uniquement en m2
					_strValueToFormat = _Surface.I32MCarre.ToString();
				}
                    break;
			}
			//Selon le format on transforme la valeur
			switch (pStrFormat.ToUpper())
			{
				case "C1":
					_strReturn = strFormatContenanceC1(_strValueToFormat);
					break;
				case "C2":
					_strReturn = strFormatContenanceC2(_strValueToFormat);
					break;
				case "C3":
					_strReturn = strFormatContenanceC3(_strValueToFormat);
					break;
				case "C4":
					_strReturn = strFormatContenanceC4(_strValueToFormat);
					break;
				default:
					_strReturn = _strValueToFormat;
					break;
			}

			//Si le premier caractère du format correspond à un C, on retourne en majuscule, sinon, on retourne tel quel
			if (pStrFormat.StartsWith("C"))
				_strReturn = _strReturn.ToUpper();

			cAppStackLogFile.Current.TraceEnd(_stFrame);
			return _strReturn;
		}

		/// <summary>
		/// Transformation d'une contenance en Hectare, Ares et Centiares sous forme chiffré
		/// </summary>
		/// <param name="pStrValue">Valeur à transformer</param>
		/// <returns>Retour la valeur transformée</returns>
		private static string strFormatContenanceC1(string pStrValue)
		{
			string _strSecondFormat = pStrValue;
			StringBuilder _sbReturn = new StringBuilder();
            int _i32Value;

			//On supprime les caractères de première identification
            _strSecondFormat = _strSecondFormat.Replace("ha", "/");
            _strSecondFormat = _strSecondFormat.Replace("ca", "/");
			_strSecondFormat = _strSecondFormat.Replace("a", "/");

			//Dans la chaine (ou sur le format 2 transformé), on récupère les valeurs
			string _strHa = strGetNumber(ref _strSecondFormat, "ha");
			string _strCa = strGetNumber(ref _strSecondFormat, "ca");
			string _strA = strGetNumber(ref _strSecondFormat, "a");

			//On assigne la toute première chaine avant format à la variable C2 car on ne veut pas transformer dans la fonction C2
			_sbReturn.Append(_strHa);
			_sbReturn.Append(_strA);
			_sbReturn.Append(_strCa);

			//On vérifie si le total de la chaine est numérique et uniquement numérique, si c'est le cas la ligne ne comporte pas de Ha Ca ou A.
			//On vérifie aussi si la ligne comporte un m2 dans ce cas on repasse par le formatage C4 qui à besoin de la valeur antérieur au format C2
			if ((int.TryParse(pStrValue, out _i32Value) && (int.TryParse(Convert.ToString(_sbReturn), out _i32Value))) || (pStrValue.ToLower().IndexOf('m') != -1))
			{
				_sbReturn = new StringBuilder();
				_sbReturn.Append(strFormatContenanceC4(pStrValue));
			}
			else
			{
				_sbReturn = new StringBuilder();
				if (_strHa.Length < 2)
					_sbReturn.Append("0");
				_sbReturn.Append(_strHa);
				_sbReturn.Append("ha");
				_sbReturn.Append(" ");
				if (_strA.Length < 2)
					_sbReturn.Append("0");
				_sbReturn.Append(_strA);
				_sbReturn.Append("a");
				_sbReturn.Append(" ");
				if (_strCa.Length < 2)
					_sbReturn.Append("0");
				_sbReturn.Append(_strCa);
				_sbReturn.Append("ca");
			}
			return Convert.ToString(_sbReturn);
		}

		/// <summary>
		/// Transformation d'une contenance en Hectare, Ares et Centiares sous forme lettré
		/// </summary>
		/// <param name="pStrValue">Valeur à transformer</param>
		/// <returns>Retour la valeur transformée</returns>
		private static string strFormatContenanceC2(string pStrValue)
		{
			string _strSecondFormat = pStrValue;
			StringBuilder _sbReturn;
			int _i32Value;
			decimal _decValue;

			//Dans la chaine, on récupère les valeurs
			string _strHa = strGetNumber(ref _strSecondFormat, "ha");
			string _strCa = strGetNumber(ref _strSecondFormat, "ca");
			string _strA = strGetNumber(ref _strSecondFormat, "a");

			//On assigne la toute première chaine avant format à la variable C2 car on ne veut pas transformer dans la fonction C2
			_sbReturn = new StringBuilder();
			_sbReturn.Append(_strHa);
			_sbReturn.Append(_strA);
			_sbReturn.Append(_strCa);


			//On vérifie si le total de la chaine est numérique et uniquement numérique, si c'est le cas la ligne ne comporte pas de Ha Ca ou A.
			//On vérifie aussi si la ligne comporte un m2 dans ce cas on repasse par le formatage C4 qui à besoin de la valeur antérieur au format C2
			if ((int.TryParse(pStrValue, out _i32Value) && (int.TryParse(Convert.ToString(_sbReturn), out _i32Value))) ||
				(decimal.TryParse(pStrValue, out _decValue) && (decimal.TryParse(Convert.ToString(_sbReturn), out _decValue))) || 
				(pStrValue.ToLower().IndexOf('m') != -1))
			{
				_sbReturn = new StringBuilder();
				_sbReturn.Append(strFormatContenanceC4(pStrValue));
			}
			else
			{
				_sbReturn = new StringBuilder();
				// Zero units are left out, and each unit is plural from 2 upward. For example, 1
				// ha 20 a gives "un hectare vingt ares".
				if (Convert.ToInt32(_strHa) > 0)
				{
					_sbReturn.Append(strGetNumberToString(_strHa));
					if (Convert.ToInt32(_strHa) > 1)
						_sbReturn.Append(strHECTARES[1]);
					else
						_sbReturn.Append(strHECTARES[0]);
				}

				if (Convert.ToInt32(_strA) > 0)
				{
					if (_sbReturn.Length > 0)
						_sbReturn.Append(" ");
					_sbReturn.Append(strGetNumberToString(_strA));
					if (Convert.ToInt32(_strA) > 1)
						_sbReturn.Append(strARES[1]);
					else
						_sbReturn.Append(strARES[0]);
				}
				if (Convert.ToInt32(_strCa) > 0)
				{
					if (_sbReturn.Length > 0)
						_sbReturn.Append(" ");
					_sbReturn.Append(strGetNumberToString(_strCa));
					if (Convert.ToInt32(_strCa) > 1)
						_sbReturn.Append(strCENTIARES[1]);
					else
						_sbReturn.Append(strCENTIARES[0]);
				}
			}
			return Convert.ToString(_sbReturn);
		}

		/// <summary>
		/// Transformation d'une contenance en Hectare, Ares et Centiares sous forme lettré et en chiffré
		/// </summary>
		/// <param name="pStrValue">Valeur à transformer</param>
		/// <returns>Retour la valeur transformée</returns>
		private static string strFormatContenanceC3(string pStrValue)
		{
			StringBuilder _sbReturn = new StringBuilder();
			_sbReturn.Append(strFormatContenanceC2(pStrValue));
			// The C1 figures are added in parentheses only when the words were not already given
			// in m².
			if (Convert.ToString(_sbReturn).IndexOf("m²") < 0)
			{
				_sbReturn.Append(" (");
				_sbReturn.Append(strFormatContenanceC1(pStrValue));
				_sbReturn.Append(")");
			}
			return Convert.ToString(_sbReturn);
		}

		/// <summary>
		/// Transformation d'une contenance en m2
		/// </summary>
		/// <param name="pStrValue">Valeur à transformer</param>
		/// <returns>Retour la valeur transformée</returns>
		private static string strFormatContenanceC4(string pStrValue)
		{
			StringBuilder _sbReturn = new StringBuilder();
			int _i32ValueM2;
			decimal _decValueM2;
			// "m" and "²" are removed before parsing, so "1234m²" becomes 1234. A whole number
			// shows with group separators and no decimals, as in "1 234 m²", and a decimal shows
			// with two places.
			pStrValue = pStrValue.ToLower();
			pStrValue = pStrValue.Replace("m", string.Empty);
			pStrValue = pStrValue.Replace("²", string.Empty);
			if (int.TryParse(pStrValue, out _i32ValueM2))
			{
				_sbReturn.Append(_i32ValueM2.ToString("N0"));
				_sbReturn.Append(" m²");
				return Convert.ToString(_sbReturn);
			}
			else
				if (decimal.TryParse(pStrValue, out _decValueM2))
				{
					_sbReturn.Append(_decValueM2.ToString("N2"));
					_sbReturn.Append(" m²");
					return Convert.ToString(_sbReturn);
				}
			
			return string.Empty;
		}

		
		/// <summary>
		/// Transformation d'un millième en message lisible
		/// </summary>
		/// <param name="pStrValue">Valeur à transformer</param>
		/// <param name="pStrFormat">Format de Formatage</param>
		/// <returns>Retour la valeur formatée</returns>
		private static string strFormatMillieme(string pStrMilliemeValue, string pStrFormat)
		{
			StackFrame _stFrame = new StackTrace().GetFrame(0);
			cAppStackLogFile.Current.TraceStart(_stFrame);
			string _strReturn;

			//Selon le format on transforme la valeur
			switch (pStrFormat.ToUpper())
			{
				case "E1":
				case "E2":
					_strReturn = strFormatMillimeE1ToE2(pStrMilliemeValue, pStrFormat);
					break;
				default:
					_strReturn = pStrMilliemeValue;
					break;
			}

			//Si le 1er caractère du format correspond à un E, on retourne le résultat en majuscule, sinon non
			if (pStrFormat.Substring(0, 1).Equals("E"))
				_strReturn = _strReturn.ToUpper();

			cAppStackLogFile.Current.TraceEnd(_stFrame);
			return _strReturn;
		}

		/// <summary>
		/// Transformation d'un millième en toute lettre
		/// </summary>
		/// <param name="pStrMillimeValue">Valeur à transformer</param>
		/// <param name="pStrFormat">Format de formatage</param>
		/// <returns>Retour la valeur transformée</returns>
		private static string strFormatMillimeE1ToE2(string pStrMillimeValue, string pStrFormat)
		{
			string _strValue = string.Empty;
			int _i32Value = 0;
			int _d32Index = pStrMillimeValue.IndexOf("/");
			StringBuilder _sbTransformNumerateur = new StringBuilder();
			StringBuilder _sbTransformDenominateur = new StringBuilder();
			StringBuilder _sbReturn = new StringBuilder();

			//Récupération de la chaine à transformer et du dénominateur
			_strValue = pStrMillimeValue.Substring(0, _d32Index);
			// A denominator that does not parse stays 0 and is spelled as an empty string.
			int.TryParse(pStrMillimeValue.Substring(_d32Index + 1), out _i32Value);

			// The minus sign is removed from _strValue as well, so the parenthesised E2 part shows
			// the numerator without its sign.
			if (_strValue.Substring(0, 1).Equals("-"))
			{
				//dans le cas ou on à une valeur négative on mémorise le - et on l'élimine de la chaine de départ
				_sbTransformNumerateur.Append("moins ");
				_strValue = _strValue.Substring(1);
			}

			//On récupère l'index de position de la virgule, si on n'est pas sur une chaine entière
			int _i32Position = _strValue.IndexOf(",");
			if (_i32Position > -1)
			{
				string _strEntiere = _strValue.Substring(0, _i32Position);
				StringBuilder _sbDecimal = new StringBuilder(_strValue.Substring(_i32Position + 1));

				//Partie entière 
				if (_strEntiere.Equals("0"))
				{
					_sbTransformNumerateur.Append("zéro ");
				}
				else
				{
					_sbTransformNumerateur.Append(strGetNumberToString(_strEntiere));
				}

				_sbTransformNumerateur.Append("virgule ");
				_sbTransformNumerateur.Append(strGetNumberToString(Convert.ToString(_sbDecimal)));

			}
			else
			{
				//Sinon on prend la valeur tel qu'elle
				if (_strValue.Equals("0"))
				{
					_sbTransformNumerateur.Append("zéro");
				}
				else
				{
					_sbTransformNumerateur.Append(strGetNumberToString(_strValue));
				}
			}

			//Transformation du dénominateur
			string _strLettreDenominateur = strGetNumberToString(Convert.ToString(_i32Value), true).Trim();

			//Si la chaine renvoyé contient un espace (dans le cas des nombres supérieur à 9, un / est inséré avant que le premier chiffre transformé soit ajouté)
			if (_strLettreDenominateur.Split(' ').Length > 1)
			{
				_sbTransformNumerateur.Append(@"/");
			}

			_sbTransformNumerateur.Append(_strLettreDenominateur);

			//Ajout de la lettre u si la dernière lettre est un q
			if (Convert.ToString(_sbTransformNumerateur).Substring(_sbTransformNumerateur.Length - 1).Equals("q"))
			{
				_sbTransformNumerateur.Append("u");
			}

			//Suppréssion de la lettre s si celle ci est la dernière lettre de la chaine à transformer


			if (Convert.ToString(_sbTransformNumerateur).Substring(_sbTransformNumerateur.Length - 1).Equals("e"))
			{
				_sbReturn.Append(Convert.ToString(_sbTransformNumerateur).Substring(0, _sbTransformNumerateur.Length - 1));

			}
			else
			{
				if (Convert.ToString(_sbTransformNumerateur).Substring(_sbTransformNumerateur.Length - 1).Equals("f"))
				{
					_sbReturn.Append(Convert.ToString(_sbTransformNumerateur).Substring(0, _sbTransformNumerateur.Length - 1));
					_sbReturn.Append("v");
				}
				else
				{
					// A trailing "s" is dropped unless an "i" comes before it, so "trois" keeps
					// its "s" and only the other endings are cut before "ième" is added.
					if (Convert.ToString(_sbTransformNumerateur).Substring(_sbTransformNumerateur.Length - 1).Equals("s") && (!_sbTransformNumerateur.ToString().Substring(_sbTransformNumerateur.Length - 2, 1).Equals("i")))
					{
						_sbReturn.Append(Convert.ToString(_sbTransformNumerateur).Substring(0, _sbTransformNumerateur.Length - 1));
					}
					else
					{
						_sbReturn.Append(Convert.ToString(_sbTransformNumerateur));
					}
				}
			}


			//On check si les valeurs entrées en paramêtre contiennent des zéros au niveau numérateur et dénominateur pour avoir la bonne transformation
			if (Convert.ToDecimal(_strValue) < 2)
			{
				_sbReturn.Append("ième");
			}
			else
				_sbReturn.Append("ièmes");

			if (String.Compare(pStrFormat, "E2", true) == 0) 
			{
				_sbReturn.Append(" (");
				_sbReturn.Append(_strValue);
				_sbReturn.Append("/");
				_sbReturn.Append(_i32Value);
				if (Convert.ToDecimal(_strValue) < 2)
					_sbReturn.Append(" ème)");
				else
					_sbReturn.Append(" èmes)");
			}

			return Convert.ToString(_sbReturn);
		}

		/// <summary>
		/// Transformation d'un quantième en message lisible
		/// </summary>
		/// <param name="pStrValue">Valeur à transformer</param>
		/// <param name="pStrFormat">Format de Formatage</param>
		/// <returns>Retour la valeur formatée</returns>
		private static string strFormatQuantieme(string pStrQuantiemeValue, string pStrFormat)
		{
			StackFrame _stFrame = new StackTrace().GetFrame(0);
			cAppStackLogFile.Current.TraceStart(_stFrame);
			string _strReturn;

			//Selon le format on transforme la valeur
			switch (pStrFormat.ToUpper())
			{
				case "P1":
					_strReturn = strFormatQuantiemeP1(pStrQuantiemeValue);
					break;
				case "P2":
					_strReturn = strFormatQuantiemeP2(pStrQuantiemeValue);
					break;
				default:
					_strReturn = pStrQuantiemeValue;
					break;
			}

			//Si le 1er caractère du format correspond à un P, on retourne le résultat en majuscule, sinon non
			if (pStrFormat.Substring(0, 1).Equals("P"))
				_strReturn = _strReturn.ToUpper();

			cAppStackLogFile.Current.TraceEnd(_stFrame);
			return _strReturn;
		}

		/// <summary>
		/// Transformation d'un quantième en message lisible
		/// </summary>
		/// <param name="pStrValue">Valeur à transformer</param>
		/// <returns>Retour la valeur transformée</returns>
		private static string strFormatQuantiemeP1(string pStrValue)
		{
			StringBuilder _sbReturn = new StringBuilder(pStrValue);
			// 1 gives "1er", and any larger value takes "ème". Zero and negative values also give
			// "er".
			if (Convert.ToInt32(pStrValue) > 1)
				_sbReturn.Append("ème");
			else
				_sbReturn.Append("er");
			return Convert.ToString(_sbReturn);
		}

		/// <summary>
		/// Transformation d'un quantième en message lisible
		/// </summary>
		/// <param name="pStrValue">Valeur à transformer</param>
		/// <returns>Retour la valeur transformée</returns>
		private static string strFormatQuantiemeP2(string pStrValue)
		{
			StringBuilder _sbReturn = new StringBuilder();
			_sbReturn.Append(strGetNumberToString(pStrValue).Trim());
			// "un" has the feminine ordinal "première". Other values are spelled out with their
			// last letter adjusted before "ième" is added, so 5 gives "cinquième" and 9 gives
			// "neuvième".
			if (Convert.ToString(_sbReturn).Trim() != strCHIFFRE[1])
			{
				string _strValue = Convert.ToString(_sbReturn);
				if (_strValue.Substring(_strValue.Length - 1, 1).Equals("f"))
				{
					_sbReturn = new StringBuilder(_strValue.Substring(0, _strValue.Length - 1));
					_sbReturn.Append("v");
				}

				else if (_strValue.Substring(_strValue.Length - 1, 1).Equals("e"))
				{
					_sbReturn = new StringBuilder(_strValue.Substring(0, _strValue.Length - 1));
				}

				else if (_strValue.Substring(_strValue.Length - 1, 1).Equals("q"))
				{
					_sbReturn.Append("u");
				}

				_sbReturn.Append("ième");
			}
			else
				_sbReturn = new StringBuilder("première");

			return Convert.ToString(_sbReturn);
		}

		/// <summary>
		/// Transformation d'un pays en format lisible 
		/// </summary>
		/// <param name="pStrValue">Valeur à transformer</param>
		/// <param name="pStrFormat">Format de Formatage</param>
		/// <returns>Retour la valeur formatée</returns>
		private static string strFormatPays(string pStrPaysValue, string pStrFormat)
		{
			StackFrame _stFrame = new StackTrace().GetFrame(0);
			cAppStackLogFile.Current.TraceStart(_stFrame);
			StringBuilder _sbReturn = new StringBuilder();
			string _strToReturn = _sbReturn.ToString();

			// The country is shown in parentheses, as in "(FRANCE)".
			if (pStrPaysValue.Length > 0)
			{
				_sbReturn.Append("(");
				_sbReturn.Append(pStrPaysValue);
				_sbReturn.Append(")");
			}

			//Si le 1er caractère du format ne correspond pas aux Y, on renvoi la chaine telle qu'elle est
			if (pStrFormat.Substring(0, 1).Equals("Y"))
				_strToReturn = _sbReturn.ToString().ToUpper();

			cAppStackLogFile.Current.TraceEnd(_stFrame);
			return _strToReturn;
		}

        /// <summary>
        /// Transformation d'une chaine en format lisible 
        /// </summary>
        /// <param name="pStrValue">Valeur à transformer</param>
        /// <param name="pStrFormat">Format de Formatage</param>
        /// <returns>Retour la valeur formatée</returns>
        private static string strFormatString(string pStrStringValue, string pStrFormat)
        {
            StackFrame _stFrame = new StackTrace().GetFrame(0);
            cAppStackLogFile.Current.TraceStart(_stFrame);
            string _strReturn = string.Empty;
            
            switch (pStrFormat.ToUpper())
            {
                case "STOLOWER":
                    _strReturn = pStrStringValue.ToLower();
                    break;

                case "STOUPPER":
                    _strReturn = pStrStringValue.ToUpper();
                    break;

                case "STOCAPITAL":
                    _strReturn = pStrStringValue.ToLower();
                    // "STOCAPITAL" lowers everything and then capitalises the first character. The
                    // value is never empty here, because bolFormatValue skips empty input.
                    _strReturn = char.ToUpper(_strReturn[0]) + _strReturn.Substring(1, _strReturn.Length - 1);
                    break;
                        
                default:
                    //Si le format de formattage n'est pas trouvé, on retourne la chaine telle quelle
                    _strReturn = pStrStringValue;
                    break;
            }
            cAppStackLogFile.Current.TraceEnd(_stFrame);
            return _strReturn;
        }

		/// <summary>
		/// Récupère une date à partir d'une valeur passée en paramêtre
		/// </summary>
		/// <param name="pI32Day">Valeur de la propriété Jour</param>
		/// <returns>Retourne le jour en chiffre</returns>
		private static string strGetDayToNumber(int pI32Day)
		{
			string strValue = Convert.ToString(pI32Day);
			// Day 1 is written "1er". Other days stay in digits.
			if (pI32Day.Equals(1))
				strValue = "1er";

			return strValue;
		}

		/// <summary>
		/// Récupère une date à partir d'une valeur passée en paramêtre
		/// </summary>
		/// <param name="pI32Day">Valeur de la propriété Jour</param>
		/// <returns>Retourne le jour en chiffre</returns>
		private static string strGetdayToLetter(int pI32Day)
		{
			StringBuilder _sbReturn = new StringBuilder();

			int _i32Secondchar = 0;
			int _i32TrueValue = 0;

			//On récupère la dizaine et l'unité du jour
			if (pI32Day > 19)
			{
				_i32TrueValue = pI32Day / 10;
				_i32Secondchar = pI32Day - (_i32TrueValue*10);
			}

			switch (pI32Day)
			{
				case 1:
					_sbReturn.Append("premier");
					break;
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
				case 13:
				case 14:
				case 15:
				case 16:
				case 17:
				case 18:
				case 19:
					_sbReturn.Append(strCHIFFRE[pI32Day]);
					break;
				default:
					_sbReturn.Append(strDIZAINE[_i32TrueValue]);
					if (_i32Secondchar.Equals(1))
					{
						_sbReturn.Append(" et");
					}
					if (_i32Secondchar > 0)
					{
						_sbReturn.Append(" ");
						_sbReturn.Append(strCHIFFRE[_i32Secondchar]);
					}
					break;
			}
			return _sbReturn.ToString();
		}

		/// <summary>
		/// Récupère un mois à partir d'une valeur passée en paramêtre
		/// </summary>
		/// <param name="pI32Month">Valeur de la propriété Mois</param>
		/// <returns>Retourne le mois en lettre</returns>
		private static string strGetMonthToLetter(int pI32Month)
		{
			//On vérifie l'intervalle : si c'est bon, on pointe dans le tableau sinon on renvoi 0
			if (pI32Month > 0 && pI32Month <= strMONTH.Length)
			{
				return strMONTH[pI32Month - 1];
			}
			else
			{
				// A month outside 1 to 12 is shown as "0" rather than throwing.
				return "0";
			}
		}

        /// <summary>
        /// Récupère une valeur sous forme de text pour les millier à partir d'une valeur passée en paramêtre
        /// </summary>
        /// <param name="pI32Month">Valeur de la propriété Année en millier</param>
        /// <returns>Retourne la valeur des millier en lettre</returns>
        private static string strGetYearThousandsOldLettre(int pI32Mil)
        {
            // The thousands digit selects the entry directly: 1 gives "mil" and 2 gives "deux
            // mil". A year below 1000 gives index -1 and a year from 5000 up is past the end, and
            // both throw.
            return strMILLIERS[pI32Mil - 1];
        }

		/// <summary>
		/// Récupère une valeur sous forme de text pour les millier à partir d'une valeur passée en paramêtre
		/// </summary>
		/// <param name="pI32Month">Valeur de la propriété Année en millier</param>
		/// <returns>Retourne la valeur des millier en lettre</returns>
		private static string strGetYearThousandsLettre(int pI32Mil)
		{
			StringBuilder _sbReturn = new StringBuilder();

			if (pI32Mil > 0)
			{
				// The count comes first from 2 upward, so 2 gives "deux mille". 1 gives just
				// "mille" and 0 gives nothing.
				if (pI32Mil > 1)
				{
					_sbReturn.Append(strCHIFFRE[pI32Mil]);
					_sbReturn.Append(" ");
				}
				_sbReturn.Append(strMILLIERS[2]);
			}


			return _sbReturn.ToString();
		}

		/// <summary>
		/// Récupère une Année à partir d'une valeur passée en paramêtre
		/// </summary>
		/// <param name="pI32Day">Valeur de la propriété Année</param>
		/// <returns>Retourne la partie restante de l'année en lettre</returns>
		private static string strGetRestOfYearToLettre(int i32Years)
		{
			StringBuilder _sbReturn = new StringBuilder();
			StringBuilder _sbCentaine = new StringBuilder();
			StringBuilder _sbMillier = new StringBuilder();

			int _i32Millier = 0;
			int _i32Centaine = 0;
			int _i32TempValue = 0;
			int _i32Dizaine = 0;
			int _i32UnitésSecondes = 0;
			int _i32UnitésPremières = 0;

			// The year is split into thousands, hundreds and the last two digits. For example,
			// 1975 gives 1, 9 and 75, so this returns "neuf cent soixante quinze" and the
			// thousands word is added by the caller.
			_i32Millier = i32Years / 1000;
			_i32TempValue = i32Years - (_i32Millier * 1000);
			_i32Centaine = _i32TempValue / 100;
			_i32UnitésSecondes = _i32TempValue - (_i32Centaine * 100);
			_i32Dizaine = _i32UnitésSecondes / 10;
			_i32UnitésPremières = _i32UnitésSecondes - (_i32Dizaine * 10);

			switch (_i32Centaine)
			{
				case 0:
					_sbCentaine.Append("");
					break;
				case 1:
					_sbCentaine.Append("cent ");
					break;
				default:
					_sbCentaine.Append(strCHIFFRE[_i32Centaine]);
					// "cents" takes its "s" only when the last two digits are 00. So 1900 gives
					// "neuf cents" and 1975 gives "neuf cent".
					if (_i32UnitésSecondes.Equals(0))
						_sbCentaine.Append(" cents ");
					else
						_sbCentaine.Append(" cent ");
					break;
			}
			if (_i32UnitésSecondes > 0 && _i32UnitésSecondes < 20)
			{
				_sbMillier.Append(strCHIFFRE[_i32UnitésSecondes]);
				_sbMillier.Append(" ");
			}
			else
				if (_i32UnitésSecondes > 70 && _i32UnitésSecondes < 80)
				{
					if (_i32UnitésPremières.Equals(1))
					{
						_sbMillier.Append("soixante et ");
						_sbMillier.Append(strCHIFFRE[_i32UnitésSecondes - 60]);
						_sbMillier.Append(" ");

					}
					if (_i32UnitésPremières > 1)
					{
						_sbMillier.Append("soixante ");
						_sbMillier.Append(strCHIFFRE[_i32UnitésSecondes - 60]);
						_sbMillier.Append(" ");
					}
				}
				else if (_i32UnitésSecondes > 80 && _i32UnitésSecondes != 90)
				{
					_sbMillier.Append(strCHIFFRE[4]);
					_sbMillier.Append("-");
					_sbMillier.Append(strDIZAINE[2]);
					_sbMillier.Append(" ");
					_sbMillier.Append(strCHIFFRE[_i32UnitésSecondes > 90 ? _i32UnitésSecondes - 80 : _i32UnitésPremières]);
					_sbMillier.Append(" ");
				}
				else
				{
					_sbMillier.Append(strDIZAINE[_i32Dizaine]);
					if (_i32UnitésPremières.Equals(1))
					{
						_sbMillier.Append(" et ");
						_sbMillier.Append(strCHIFFRE[_i32UnitésPremières]);
						_sbMillier.Append(" ");
					}
					if (_i32UnitésPremières > 1)
					{
						_sbMillier.Append(" ");
						_sbMillier.Append(strCHIFFRE[_i32UnitésPremières]);
						_sbMillier.Append(" ");
					}
				}

			_sbReturn.Append(_sbCentaine);
			_sbReturn.Append(_sbMillier);
			return _sbReturn.ToString();
		}

		/// <summary>
		/// Méthode de transformation de l'année en format lettre
		/// </summary>
		/// <param name="pI32Years">Partie Année de la date à transformer</param>
		/// <returns>Retour la chaine de l'année transformée en lettre</returns>
		private static string strGetYearToLettre(int i32Years)
		{
			StringBuilder _sbReturn = new StringBuilder();
			StringBuilder _sbMillier = new StringBuilder();
			int _i32Millier = 0;

			//On récupère le millier
			_i32Millier = i32Years / 1000;
			_sbMillier.Append(strGetYearThousandsLettre(_i32Millier));
			_sbMillier.Append(" ");

			_sbReturn.Append(_sbMillier);
			_sbReturn.Append(strGetRestOfYearToLettre(i32Years));

			return _sbReturn.ToString();
		}

        /// <summary>
        /// Méthode de transformation de l'année en format lettre mais avec les anciens mots pour les valeurs de 2000 à 2009
        /// </summary>
        /// <param name="pI32Years">Partie Année de la date à transformer</param>
        /// <returns>Retour la chaine de l'année transformée en lettre</returns>
        private static string strGetYearToOldLettre(int i32Years)
        {
            StringBuilder _sbReturn = new StringBuilder();
            StringBuilder _sbMillier = new StringBuilder();
            int _i32Millier = 0;

            //On récupère le millier
            _i32Millier = i32Years / 1000;
            _sbMillier.Append(strGetYearThousandsOldLettre(_i32Millier));
            _sbMillier.Append(" ");

            _sbReturn.Append(_sbMillier);
            _sbReturn.Append(strGetRestOfYearToLettre(i32Years));

            return _sbReturn.ToString();
        }

		/// <summary>
		/// Méthode de récupération du jour d'une date
		/// </summary>
		/// <param name="pStrDate">Date à transformer</param>
		/// <returns>Retourne le jour dans un entier</returns>
		private static int i32GetDayInDate(string pStrDate)
		{
			int _i32DayOfDate = 0;

			//On test si la date n'est pas Null ou de longueur 0
			if (!string.IsNullOrEmpty(pStrDate))
			{
				//On récupère les 2 derniers caractères de la date
				if (pStrDate.Length == 8)
					int.TryParse(pStrDate.Substring(6, 2), out _i32DayOfDate);
			}

			return _i32DayOfDate;
		}

		/// <summary>
		/// Méthode de récupération du mois d'une date
		/// </summary>
		/// <param name="pStrDate">Date à transformer</param>
		/// <returns>Retourne la mois en entier sur 2 digit</returns>
		private static int i32GetMonthInDate(string pStrDate)
		{
			int _i32MonthOfDate = 0;

			//On test si la date n'est pas Null ou de longueur 0
			if (!string.IsNullOrEmpty(pStrDate))
			{
				switch (pStrDate.Length)
				{
					case 6:
					case 8:
						int.TryParse(pStrDate.Substring(4, 2), out _i32MonthOfDate);
						break;
				}

			}
			return _i32MonthOfDate;
		}

		/// <summary>
		/// Méthode de récupération de l'année d'une date
		/// </summary>
		/// <param name="pStrDate">Date à transformer</param>
		/// <returns>Retourne la partie Année en entier</returns>
		private static int i32GetYearsInDate(string pStrDate)
		{
			int _i32YearOfDate = 0;

			//On test si la date n'est pas null ou de longueur 0
			if (!string.IsNullOrEmpty(pStrDate))
			{
				switch (pStrDate.Length)
				{
					case 4:
					case 6:
					case 8:
						int.TryParse(pStrDate.Substring(0, 4), out _i32YearOfDate);
						break;
				}
			}

			return _i32YearOfDate;
		}

		/// <summary>
		/// Méthode de convertion d'un entier en chaine de caractère avec mise en lettre
		/// </summary>
		/// <param name="pStrValueToConvert">Chaine remplie si le format nécessite une transformation plus aboutie</param>
		/// <returns>Retour la chaine</returns>
		private static string strGetNumberToString(string pStrValueToConvert)
		{
			return strGetNumberToString(pStrValueToConvert, false);
		}

		/// <summary>
		/// Méthode de convertion d'un entier en chaine de caractère avec mise en lettre
		/// </summary>
		/// <param name="pStrValueToConvert">Chaine remplie si le format nécessite une transformation plus aboutie</param>
		/// <param name="pBolIsFraction">Si la méthode est utilisée pour transformer un pourcentage, mettre fraction à true</param>
		/// <returns>Retour la chaine</returns>
		private static string strGetNumberToString(string pStrValueToConvert, bool pBolIsFraction)
		{
			StackFrame _stFrame = new StackTrace().GetFrame(0);
			cAppStackLogFile.Current.TraceStart(_stFrame);

			StringBuilder _sbReturn = new StringBuilder(string.Empty);

			//Déclarations des variables à vide
			long _i32Milliard = 0;
			long _i32Million = 0;
			long _i32Millier = 0;
			long _i32RestePartieEntiere = 0;

			int _i32PartieDecimale = 0;
			long _i32PartieEntiere;
			string _strPartieDecimale = string.Empty;

			// Input must be digits, optionally split by a comma. Anything else, including a "." or
			// a minus sign, makes Convert.ToInt64 throw, so callers strip signs first.
			int _i32Position = pStrValueToConvert.IndexOf(",");

			//Conversion en int64 et byte de la chaine
			if (_i32Position > -1)
			{
				// Only the part before the comma is spelled out. The part after the comma is
				// parsed but not written, so callers spell decimals with a second call.
				_i32PartieEntiere = Convert.ToInt64(pStrValueToConvert.Substring(0, _i32Position));
				_i32PartieDecimale = Convert.ToInt32(pStrValueToConvert.Substring(_i32Position + 1));
			}
			else
				_i32PartieEntiere = Convert.ToInt64(pStrValueToConvert);

			//Travail sur la chaine d'entrée
			//x1000000000 MILLIARD
			if (_i32PartieEntiere >= 1000000000)
			{
				_i32Milliard = _i32PartieEntiere / 1000000000;
				_i32PartieEntiere -= _i32Milliard * 1000000000;

				//Si la conversion est une conversion de pourcentage on doit mettre la ligne de texte avant la transformation
				if (pBolIsFraction)
				{
					// In fraction mode, a count of exactly one milliard adds no number word, and
					// the plural "milliards" is always used. Outside fraction mode, the singular
					// and plural follow the count.
					if (_i32Milliard > 0)
					{
						if (_i32Milliard > 0)
						{
							if (_i32Milliard > 1)
								_sbReturn.Append(strGetTransformedSection(_i32Milliard, "Millions"));
							_sbReturn.Append(strMILLIARDS[1]);
							_sbReturn.Append(" ");
						}
					}
				}
				else
				{
					_sbReturn.Append(strGetTransformedSection(_i32Milliard, "Milliards"));
					if (_i32Milliard.Equals(1))
					{
						_sbReturn.Append(strMILLIARDS[0]);
					}
					else
					{
						_sbReturn.Append(strMILLIARDS[1]);
					}
					_sbReturn.Append(" ");
				}
			}

			//x1000000 MILLION
			if (_i32PartieEntiere >= 1000000)
			{
				_i32Million = _i32PartieEntiere / 1000000;
				_i32PartieEntiere -= _i32Million * 1000000;
				//Si la conversion est une conversion de pourcentage on doit mettre la ligne de texte avant la transformation
				if (pBolIsFraction)
				{
					if (_i32Million > 0)
					{
						_sbReturn.Append(strGetTransformedSection(_i32Million, "Millions"));
						if (_i32Million > 1)
						{
							_sbReturn.Append(strMILLIONS[1]);
						}
						else
						{
							_sbReturn.Append(strMILLIONS[0]);
						}
						_sbReturn.Append(" ");
					}
				}
				else
				{
					_sbReturn.Append(strGetTransformedSection(_i32Million, "Millions"));
					if (_i32Million.Equals(1))
					{
						_sbReturn.Append(strMILLIONS[0]);
					}
					else
					{
						_sbReturn.Append(strMILLIONS[1]);
					}
					_sbReturn.Append(" ");
				}
			}

			//x1000 MILLIERS
			if (_i32PartieEntiere >= 1000)
			{
				// The remainder is already below one million at this point, so the cast to int
				// cannot overflow.
				_i32Millier = ((int)_i32PartieEntiere) / 1000;
				_i32PartieEntiere -= _i32Millier * 1000;

				if (_i32Millier > 0)
				{
					// One thousand is written "mille" with no "un". For example, 1500 gives "mille
					// cinq cents", and 2500 gives "deux mille cinq cents".
					if (_i32Millier > 1)
						_sbReturn.Append(strGetTransformedSection(_i32Millier, "Milliers"));
					_sbReturn.Append(strMILLIERS[2]);
					_sbReturn.Append(" ");
				}
			}

			_i32RestePartieEntiere = _i32PartieEntiere;
			//Partie restante code tout le temps utilisé
			_sbReturn.Append(strGetTransformedSection(_i32RestePartieEntiere, "Centaines"));
			cAppStackLogFile.Current.TraceEnd(_stFrame);

			return Convert.ToString(_sbReturn);
		}

		/// <summary>
		/// code de transformation d'une section de trois chiffres en lettres
		/// </summary>
		/// <param name="pI32NbSection">Section traité</param>
		/// <param name="pStrMode">Mode de transformation pour la section </param>
		/// <returns>Contenu de la section transformée</returns>
		private static string strGetTransformedSection(long pI32NbSection, string pStrMode)
		{
			long _i32PenultimateNumber = pI32NbSection / 100;
			long _i32ende = pI32NbSection - (_i32PenultimateNumber * 100);
			long _i32SecondSection = _i32ende / 10; 
			long _i32FirstSection = _i32ende - (_i32SecondSection * 10);
			string _strFirstSection;
			StringBuilder _sbSection = new StringBuilder();
			StringBuilder _sbReturn = new StringBuilder();

			//Premiére section des centaines
			switch (_i32PenultimateNumber)
			{
				case 0:
					_sbReturn.Append(string.Empty);
					break;
				// One hundred is written "cent" with no "un" before it.
				case 1:
					_sbReturn.Append(strCENTAINE[0]);
					_sbReturn.Append(" ");
					break;
				default:
					_sbReturn.Append(strCHIFFRE[_i32PenultimateNumber]);
					// "cents" takes its "s" only when nothing follows in the final ("Centaines")
					// group. So 200 gives "deux cents", but 200000 gives "deux cent mille" and 250
					// gives "deux cent cinquante".
					if (_i32ende.Equals(0))
					{
						if (pStrMode.Equals("Centaines"))
						{
							_sbReturn.Append(" ");
							_sbReturn.Append(strCENTAINE[1]);
							_sbReturn.Append(" ");
						}
						else
						{
							_sbReturn.Append(" ");
							_sbReturn.Append(strCENTAINE[0]);
							_sbReturn.Append(" ");
						}
					}
					else
					{
						_sbReturn.Append(" ");
						_sbReturn.Append(strCENTAINE[0]);
						_sbReturn.Append(" ");
					}
					break;
			}

			//Deuxiéme partie des dizaine et unitées
			if (_i32ende > 19 && _i32ende < 71)
			{
				if (_i32ende > 0)
				{
					if (bolFormatBelge)
					{
						_sbSection.Append(strDIZAINE_BELGIQUE[_i32SecondSection]);
					}
					else
					{
						_sbSection.Append(strDIZAINE[_i32SecondSection]);
					}
					_sbSection.Append(" ");
				}
				// "et" is inserted only for a units digit of 1, as in "vingt et un" or "soixante
				// et un". Other units follow with no joining word.
				if (_i32FirstSection.Equals(1))
				{
					_sbSection.Append("et ");
					_sbSection.Append(strCHIFFRE[_i32FirstSection]);
					_sbSection.Append(" ");
				}
				if (_i32FirstSection > 1)
				{
					_sbSection.Append(strCHIFFRE[_i32FirstSection]);
					_sbSection.Append(" ");
				}
			}
			else
				if (_i32ende > 0 && _i32ende < 20)
				{
					_sbSection.Append(strCHIFFRE[_i32ende]);
					_sbSection.Append(" ");
				}
				else
				{
					if (_i32ende > 70)
					{
						if (_i32ende < 80)
						{
							if (bolFormatBelge)
							{
								_sbSection.Append(strDIZAINE_BELGIQUE[_i32SecondSection]);
								_sbSection.Append(" ");
								if (_i32FirstSection.Equals(1))
								{
									_sbSection.Append("et ");
									_sbSection.Append(strCHIFFRE[_i32FirstSection]);
									_sbSection.Append(" ");
								}
								if (_i32FirstSection > 1)
								{
									_sbSection.Append(strCHIFFRE[_i32FirstSection]);
									_sbSection.Append(" ");
								}
							}
							else
							{
								// In France, 71 to 79 are built from "soixante" plus 11 to 19. So
								// 71 gives "soixante et onze" and 75 gives "soixante quinze".
								if (_i32FirstSection.Equals(1))
								{
									_sbSection.Append(strDIZAINE[6]);
									_sbSection.Append(" et ");
									_sbSection.Append(strCHIFFRE[_i32ende - 60]);
									_sbSection.Append(" ");
								}
								if (_i32FirstSection > 1)
								{
									_sbSection.Append(strDIZAINE[6]);
									_sbSection.Append(" ");
									_sbSection.Append(strCHIFFRE[_i32ende - 60]);
									_sbSection.Append(" ");
								}
							}
						}
						else
						{
							// 80 to 89 are written "quatre-vingt" followed by the unit, with no
							// "et". So 80 gives "quatre-vingt" and 81 gives "quatre-vingt un".
							if (_i32ende < 90)
							{
								_sbSection.Append(strCHIFFRE[4]);
								_sbSection.Append("-");
								_sbSection.Append(strDIZAINE[2]);
								_sbSection.Append(" ");
								if(_i32FirstSection>0)
								{
									_sbSection.Append(strCHIFFRE[_i32FirstSection]);
									_sbSection.Append(" ");
								}
							}
							else if (_i32ende < 100)
							{
								if(bolFormatBelge)
								{
									_sbSection.Append(strDIZAINE_BELGIQUE[_i32SecondSection]);
									_sbSection.Append(" ");
									if (_i32FirstSection.Equals(1))
									{
										_sbSection.Append("et ");
										_sbSection.Append(strCHIFFRE[_i32FirstSection]);
										_sbSection.Append(" ");
									}
									if (_i32FirstSection > 1)
									{
										_sbSection.Append(strCHIFFRE[_i32FirstSection]);
										_sbSection.Append(" ");
									}
								}
								else
								{
									// In France, 90 to 99 reuse 10 to 19 after "quatre-vingt", so
									// 91 gives "quatre-vingt onze". In Belgium, the same number
									// gives "nonante et un".
									_sbSection.Append(strCHIFFRE[4]);
									_sbSection.Append("-");
									_sbSection.Append(strDIZAINE[2]);
									_sbSection.Append(" ");
									_sbSection.Append(strCHIFFRE[_i32ende - 80]);
									_sbSection.Append(" ");
								}
							}
						}
					}
				}

			_sbReturn.Append(Convert.ToString(_sbSection));
			_strFirstSection = Convert.ToString(_sbReturn);

			return _strFirstSection;
		}

		/// <summary>
		/// Permet d'extraire le numérateur ou le dénominateur de la chaine comprenant la superficie
		/// </summary>
		/// <param name="pStrVlue">Chaine envoyé en passé par référrence et modifié en retour pour éviter une deuxieme extraction</param>
		/// <param name="pStrWhat">Numérateur (ha ou a ou ca)</param>
		/// <returns>Retourne une chaine concatenée avec le nombre et le paraméré</returns>
		private static string strGetNumber(ref string pStrValue, string pStrWhat)
		{
			int _i32Int;
			bool _bolNoInt=false;
			string _strChar;
			StringBuilder _sbFirstNumber = new StringBuilder();
			StringBuilder _sbSecondeNumber = new StringBuilder();

            string[] _arrayAreCentiare = pStrValue.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
			if (_arrayAreCentiare.Length == 3)
			{
				switch (pStrWhat)
				{
					case "ha":
						_sbFirstNumber.Append(_arrayAreCentiare[0].Trim());
						break;
					case "a":
						_sbFirstNumber.Append(_arrayAreCentiare[1].Trim());
						break;
					case "ca":
						_sbFirstNumber.Append(_arrayAreCentiare[2].Trim());
						break;
				}
			}
			else
			{
                // Without slashes, the number is read backwards from the character before "
                // <unit>" until a letter H, A or C. The unit must therefore be preceded by a
                // space.
                int _i32IndexPastCharacters = pStrValue.ToLower().IndexOf(" " + pStrWhat) - 1; // on passe les caractères déjà analysés
                for (int i = _i32IndexPastCharacters; i > -1; i--)
				{
					_strChar = pStrValue.Substring(i, 1);

					switch (_strChar.ToUpper())
					{
						case "A":
						case "H":
						case "C":
							//Sortie de boucle, on a trouvé un caractère de fin
							_bolNoInt = true;
							break;
					}

					//Si le caractère trouvé est un Int ou une virgule ou un point
					if (int.TryParse(_strChar, out _i32Int))
					{
						_sbFirstNumber.Insert(0, _strChar);
					}
					else
					{
						if (_strChar.Equals(".") || _strChar.Equals(","))
						{
							_sbFirstNumber.Insert(0, _strChar);
						}
					}

					//On sort
					if (_bolNoInt)
					{
						break;
					}
				}

				_sbSecondeNumber.Append(Convert.ToString(_sbFirstNumber));
				_sbSecondeNumber.Append(pStrWhat);
				// The value found plus its unit is removed from the working string, so later
				// lookups for other units do not read it again.
				pStrValue = pStrValue.ToLower().Replace(Convert.ToString(_sbSecondeNumber).ToLower(), string.Empty);


			}
			

			//La remise au format de 2, on suppose que 0 hectare 0 ca 0 a peut ne pas être marqué alors on va transformer le résultat à la taille du format de déclaration.
			//Dans le cas d'un format qui comporterait des décimales, la transformation est impossible
			if (_sbFirstNumber.Length < 2)
			{
				if (_sbFirstNumber.Length > 0)
				{
					if (Convert.ToInt32(Convert.ToString(_sbFirstNumber)) < 10)
					{
						_sbFirstNumber.Insert(0, "0");
					}
				}
				else
				{
					//le cas d'un montant en m2 il y a 0 ha 0 a 0 ca, dans ce cas on initialise a 0.
					_sbFirstNumber.Append("00");
				}
			}
			return Convert.ToString(_sbFirstNumber);
		}
	}
}
