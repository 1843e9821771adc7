namespace CyteNor.Common.Etude
{
	using System;
	using System.Collections.Generic;
    using System.Text.RegularExpressions;
	using System.Xml.Serialization;
	using CyteNor.Common.Exceptions;

	/// <summary>
	/// Classe définissant les propriétés d'une adresse.
	/// </summary>
	[Serializable]
	public class cAdresse
	{
		#region Variables globales
		// Récupération du lieu de résidence éventuel 
		// privée de la spécificité de la République Tchèque :
		// si la chaîne ne contient pas d'informations, par convention, on met un caractère null
		private string _strResidenceBatiment = null;
		// Les numéros et libellés de voies sont obligatoires pour tous les régimes
		// et ne peuvent pas – dans ce cadre - être remplacés par des espaces.
		// Etant donné que leur intégrité a été contrôlée en amont (s'assurer que les programmes
		// appelants effectuent ce contrôle) il n'est pas nécessaire de pratiquer un contrôle ici.
		// privée de la spécificité de la République Tchèque :
		// si la chaîne ne contient pas d'informations, par convention, on met une chaîne vide
		private string _strNumLib = string.Empty;
		// Récupération du lieudit - qui est facultatif - mais qui ne 
		// peut pas - dans ce cadre - être remplacé par des espaces.
		// privée de la spécificité de la République Tchèque :
		// si la chaîne ne contient pas d'informations, par convention, on met une chaîne vide
		private string _strLieuDit = string.Empty;
		// Récupération du code postal 
		// privée de la spécificité de la République Tchèque :
		// si la chaîne ne contient pas d'informations, par convention, on met une chaîne vide
		private string _strCodePostal = string.Empty;
		// Récupération de la commune
		// privée de la spécificité de la République Tchèque :
		// si la chaîne ne contient pas d'informations, par convention, on met une chaîne vide
		private string _strCommune = string.Empty;
		// Récupération du pays de résidence éventuel 
		// privée de la spécificité de la République Tchèque :
		// si la chaîne ne contient pas d'informations, par convention, on met une chaîne vide
		private string _strLieuResidence = string.Empty;
		// Informations optionnelles : téléphone :
		// privée de la spécificité de la République Tchèque :
		// si la chaîne ne contient pas d'informations, par convention, on met un caractère null
		private string _strTelephone	= null;
		// Informations optionnelles : fax :
		// privée de la spécificité de la République Tchèque :
		// si la chaîne ne contient pas d'informations, par convention, on met un caractère null
		private string _strFax			= null;
		// Informations optionnelles : email :
		// privée de la spécificité de la République Tchèque :
		// si la chaîne ne contient pas d'informations, par convention, on met un caractère null
		private string _strEmail		= null;
		/// <summary>
		/// Only kept true while an email is present: every read, write and IsValid pass goes
		/// through SetGetEmailPlaneteErrorValue, which forces it back to false once _strEmail is
		/// null, empty or whitespace.
		/// </summary>
		private bool _bolGetEmailPlaneteError = false;
		#endregion

		#region Propriétés
		/// <summary>
		/// Chaîne désignant le lieu de résidence ou Batiment propriété.
		/// Elément optionel.
		/// max 32.
		/// </summary>
		[XmlElement("ResidenceBatiment")]
		public string strResidenceBatiment
		{
			get
			{
				return this._strResidenceBatiment;
			}
			set
			{
				this._strResidenceBatiment = value;
			}
		}

		/// <summary>
		/// Chaîne désignant le numéro et le libellé de la voie.
		/// </summary>
		[XmlElement("NumLib")]
		public string strNumLib
		{
			get
			{
				return this._strNumLib;
			}
			set
			{
				// Les numéros et libellés de voies sont obligatoires pour tous les régimes
				// et ne peuvent pas – dans ce cadre - être remplacés par des espaces.
				// Etant donné que leur intégrité a été contrôlée en amont (s'assurer que les programmes
				// appelants effectuent ce contrôle) il n'est pas nécessaire de pratiquer un contrôle ici.
				this._strNumLib = value;
			}
		}

		/// <summary>
		/// Chaîne désignant le lieu-dit. Elément optionnel.
		/// </summary>
		[XmlElement("LieuDit")]
		public string strLieuDit
		{
			get
			{
				return this._strLieuDit;
			}
			set
			{
				this._strLieuDit = value;
			}
		}

		/// <summary>
		/// Chaîne désignant le code postal.
		/// </summary>
		[XmlElement("CodePostal")]
		public string strCodePostal
		{
			get
			{
				return this._strCodePostal;
			}
			set
			{
				this._strCodePostal = value;
			}
		}

		/// <summary>
		/// Chaîne désignant la commune.
		/// </summary>
		[XmlElement("Commune")]
		public string strCommune
		{
			get
			{
				return this._strCommune;
			}
			set
			{
				this._strCommune = value;
			}
		}

		/// <summary>
		/// Chaîne désignant le libellé du lieu de résidence lorsque celui-ci n'est pas la France. 
		/// Elément optionnel.
		/// </summary>
		[XmlElement("LieuResidence")]
		public string strLieuResidence
		{
			get
			{
				return this._strLieuResidence;
			}
			set
			{
				this._strLieuResidence = value;
			}
		}

		/// <summary>
		/// Chaîne désignant le n°de téléphone. Elément optionnel.
		/// </summary>
		[XmlElement("Telephone")]
		public string strTelephone
		{
			get
			{
				return this._strTelephone;
			}
			set
			{
				this._strTelephone = value;
			}
		}

		/// <summary>
		/// Chaîne désignant le n°de fax. Elément optionnel.
		/// </summary>
		[XmlElement("Fax")]
		public string strFax
		{
			get
			{
				return this._strFax;
			}
			set
			{
				this._strFax = value;
			}
		}

		/// <summary>
		/// Chaîne désignant une adresse électronique. Elément optionnel.
		/// </summary>
		[XmlElement("Email")]
		public string strEmail
		{
			get
			{
				return this._strEmail;
			}
			set
			{
				this._strEmail = value;
			}
		}

		/// <summary>
		/// Booléen indiquant une erreur à la récupération 
		/// de l'adresse(s) mail(s) depuis la base PLANETE (BO).
		/// </summary>
		[XmlElement("GetEmailPlaneteError")]
		public bool bolGetEmailPlaneteError
		{
			get
			{
				// The getter recomputes before returning, so a flag set while an email existed
				// reads false after the email is cleared.
				this.SetGetEmailPlaneteErrorValue(this._bolGetEmailPlaneteError);
				return this._bolGetEmailPlaneteError;
			}
			set
			{
				// Setting true without an email stores false; assign strEmail first when both come
				// from deserialization, or the flag is lost.
				this.SetGetEmailPlaneteErrorValue(value);
			}
		}
		#endregion
		#region Methodes
		/// <summary>
		/// Teste la validité des informations de la classe.
		/// </summary>
		/// <param name="pListErrors">Liste d'exception de type cTeleacteException</param>
		/// <returns></returns>
		public bool IsValid(ref List<cTeleacteException> pListErrors)
		{
			// Never set to false below: the result is always true, and callers learn about
			// failures only from entries added to pListErrors.
			bool bolIsValid = true;
			Regex regExp = null;
			// Contrôle du fax:
			if (this._strFax != null && this._strFax.Length > 0)
			{
				// Anchored pattern: exactly ten digits, so "01 23 45 67 89" or a "+33" prefix is
				// rejected despite the "maximum" wording of the message.
				regExp = new Regex(@"^[0-9]{10}$");
				if (!regExp.Match(this._strFax).Success)
				{
					pListErrors.Add(new cTeleacteException(17, "Fax : longueur maximum 10 (Chiffres) "));
				}
			}
			// Contrôle du téléphone:
			if (this._strTelephone != null && this._strTelephone.Length > 0)
			{
				regExp = new Regex(@"^[0-9]{10}$");
				if (!regExp.Match(this._strTelephone).Success)
				{
					pListErrors.Add(new cTeleacteException(16, "Telephone : longueur maximum 10 (Chiffres)"));
				}
			}

            // Contrôle des chaînes au format spécifié par la norme CyteNor et notamment pour 
            // les caractères acceptés
            regExp = new Regex(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µéèçàùâêîôûäëïöü]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µéèçàùâêîôûäëïöü]*$");
			// Contrôle du Lieu-dit:
			if (!string.IsNullOrEmpty(this._strLieuDit))
			{
				// The length test comes first, so a string over 32 characters reports only the
				// length error, never the character error.
				if (this._strLieuDit.Length > 32)
				{
					pListErrors.Add(
						new cTeleacteException(12, "Lieu dit : longueur maximum 32 caractères."));
				}
				else if(!regExp.Match(this._strLieuDit).Success)
				{
					pListErrors.Add(new cTeleacteException(12, "Lieu dit : contient des caractères non valide."));
				}
			}
			
			// Contrôle des lieux de résidence
			if (!string.IsNullOrEmpty(this._strLieuResidence))
			{
				if (this._strLieuResidence.Length > 32)
				{
					pListErrors.Add(
						new cTeleacteException(10, "Lieu résidence : longueur maximum 32 caractères."));
				}
				else if(!regExp.Match(this._strLieuResidence).Success)
				{
					pListErrors.Add(
						new cTeleacteException(10, "Lieu résidence : contient des caractères non valide."));
				}
			}

			// Contrôle de la commune
			if (this._strCommune != null && this._strCommune.Length > 0)
			{
				// Commune is limited to 26 characters, unlike the 32 of lieu-dit and lieu de
				// résidence.
				if (this._strCommune.Length > 26)
				{
					pListErrors.Add(
						new cTeleacteException(14, "Commune : longueur maximum 26 caractères."));
				}
				else if(!regExp.Match(this._strCommune).Success)
				{
					pListErrors.Add(
						new cTeleacteException(14, "Commune : contient des caractères non valide."));
				}
			}
			else
			{
				// Unlike the other text fields, an empty or null commune is an error.
				pListErrors.Add(new cTeleacteException(14, "Commune : la valeur doit être spécifiée. "));
			}

			// Controle de l'email:
			if (this._strEmail != null && this._strEmail.Length > 0)
			{
				regExp = new Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
				if (!regExp.IsMatch(this._strEmail))
				{
					pListErrors.Add(new cTeleacteException(18, "e-mail non valide"));
				}
			}

			// On s'assure que la propriété reflète la valeur actuel de la chaîne _strEmail
			this.SetGetEmailPlaneteErrorValue(this._bolGetEmailPlaneteError);

			// Contrôle du code postal:
			if (this._strCodePostal == null || this._strCodePostal.Length == 0)
			{
				// An empty code postal gets the same message as a malformed one.
				pListErrors.Add(new cTeleacteException(13, "Code Postal: longueur maximum 5 (Chiffres)"));
			}
			else
			{
				// {0,5} allows one to five digits once emptiness is excluded above, so "75" is
				// accepted.
				regExp = new Regex(@"^[0-9]{0,5}$");
				if (!regExp.IsMatch(_strCodePostal))
				{
					pListErrors.Add(new cTeleacteException(13, "Code Postal: longueur maximum 5 (Chiffres)"));
				}
			}

			// Controle du numero de rue:
			if (this._strNumLib == null || this._strNumLib.Length == 0)
			{
				// Only presence is checked; the 32-character limit in the message is not enforced
				// here.
				pListErrors.Add(new cTeleacteException(11, "No de voie : longueur maximum 32 caractères."));
			}
			return bolIsValid;
		}

		/// <summary>
		/// Met à jour la propriété bolGetEmailPlaneteError en fonction de la valeur de pBolValue
		/// </summary>
		/// <param name="pBolValue"></param>
		private void SetGetEmailPlaneteErrorValue(bool pBolValue)
		{
			this._bolGetEmailPlaneteError = pBolValue && !string.IsNullOrWhiteSpace(this._strEmail);
		}
		#endregion
	}
}
