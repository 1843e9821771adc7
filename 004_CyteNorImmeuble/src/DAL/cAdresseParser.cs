using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.XML;

namespace CyteNor.Immeuble.DAL
{
	/// <summary>
	/// Découpe une adresse saisie en texte libre en numéro, extension, type et nom de voie,
	/// lignes complémentaires, code postal et localité.
	/// Exemple : "12 bis avenue Foch\r\n75016 Paris".
	/// </summary>
	public static class cAdresseParser
	{
		#region Membres

		private static readonly Regex _regNumero = new Regex(@"^(\d+)\s*(bis|ter|quater|quinquies|[a-z])?(?=[\s,]|$)[\s,]*(.*)$", RegexOptions.IgnoreCase);
		private static readonly Regex _regCodePostal = new Regex(@"^(\d{4,5})(?:\s+(.*))?$");

		#endregion

		#region Méthodes publiques

		/// <summary>
		/// Les lignes sont séparées par des retours à la ligne (ou par des virgules si le texte
		/// tient sur une ligne). La première est la voie, la dernière le code postal et la
		/// localité si elle commence par un code postal ; les autres vont en lignes 2 et 3.
		/// </summary>
		public static cAdresse Parse(string pStrAddress)
		{
			cAdresse adresse = new cAdresse((cAdresseCollection)null);
			if (string.IsNullOrEmpty(pStrAddress))
				return adresse;

			List<string> lstLignes = _Decoupe(pStrAddress, new char[] { '\r', '\n' });
			if (lstLignes.Count == 1)
			{
				lstLignes = _Decoupe(lstLignes[0], new char[] { ',' });
				// "12, rue de la Paix" : la virgule qui suit le numéro ne coupe pas la voie.
				Match mSeulNumero = lstLignes.Count > 1 ? _regNumero.Match(lstLignes[0]) : Match.Empty;
				if (mSeulNumero.Success && mSeulNumero.Groups[3].Value.Length == 0)
				{
					lstLignes[1] = lstLignes[0] + " " + lstLignes[1];
					lstLignes.RemoveAt(0);
				}
			}
			if (lstLignes.Count == 0)
				return adresse;

			// Code postal et localité
			if (lstLignes.Count > 1)
			{
				Match mCodePostal = _regCodePostal.Match(lstLignes[lstLignes.Count - 1]);
				if (mCodePostal.Success)
				{
					adresse.strCodePostal = mCodePostal.Groups[1].Value;
					adresse.strLocalite = mCodePostal.Groups[2].Value;
					lstLignes.RemoveAt(lstLignes.Count - 1);
				}
			}

			// Première ligne : numéro, extension, type et nom de la voie
			string strVoie = lstLignes[0];
			Match mNumero = _regNumero.Match(strVoie);
			if (mNumero.Success)
			{
				adresse.strNumVoie = mNumero.Groups[1].Value;
				adresse.strExtentionVoie = mNumero.Groups[2].Value;
				strVoie = mNumero.Groups[3].Value;
			}
			eTypeVoie typeVoie;
			adresse.strVoie = _ExtraitTypeVoie(strVoie, out typeVoie);
			adresse.TypeVoie = typeVoie;

			if (lstLignes.Count > 1)
				adresse.strLigne2 = lstLignes[1];
			if (lstLignes.Count > 2)
				adresse.strLigne3 = string.Join(", ", lstLignes.GetRange(2, lstLignes.Count - 2).ToArray());

			return adresse;
		}

		#endregion

		#region Méthodes privées

		private static List<string> _Decoupe(string pStrTexte, char[] pArrSeparateurs)
		{
			List<string> lstLignes = new List<string>();
			foreach (string strLigne in pStrTexte.Split(pArrSeparateurs))
			{
				if (strLigne.Trim().Length > 0)
					lstLignes.Add(strLigne.Trim());
			}
			return lstLignes;
		}

		/// <summary>
		/// Reconnaît en tête de texte le libellé ("Avenue") ou le code ("AV") d'un type de voie,
		/// sans tenir compte de la casse ni des accents ; le plus long l'emporte.
		/// </summary>
		private static string _ExtraitTypeVoie(string pStrVoie, out eTypeVoie pTypeVoie)
		{
			string strVoie = pStrVoie.Normalize(NormalizationForm.FormC);
			string strSimple = _Simplifie(strVoie);
			int i32Longueur = 0;
			pTypeVoie = eTypeVoie.NON_DEFINI;
			foreach (cStringEnum<eTypeVoie> libelles in new cStringEnum<eTypeVoie>[] { cLibellesEnums.TypeVoie, cXmlAttributesValues.TypeVoie })
			{
				foreach (cStringEnumItem<eTypeVoie> item in libelles)
				{
					string strLibelle = _Simplifie(item.strText);
					if (strLibelle.Length > i32Longueur
						&& strSimple.StartsWith(strLibelle, StringComparison.Ordinal)
						&& (strSimple.Length == strLibelle.Length || strSimple[strLibelle.Length] == ' '))
					{
						i32Longueur = strLibelle.Length;
						pTypeVoie = item.Enum;
					}
				}
			}
			return strVoie.Substring(i32Longueur).Trim();
		}

		private static string _Simplifie(string pStrTexte)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in pStrTexte.Normalize(NormalizationForm.FormD))
			{
				if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
					sb.Append(char.ToUpperInvariant(c));
			}
			return sb.ToString();
		}

		#endregion
	}
}
