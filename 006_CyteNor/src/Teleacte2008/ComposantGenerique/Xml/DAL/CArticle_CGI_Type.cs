/*
 * Holds one article reference (a number, a label and up to six nested levels) as validating field
 * wrappers exposed as XML elements. The same seven parts can be filled by the XML serializer, from
 * a separator-joined string through SetNumberAndLevel, or from a cDroitsXmlItem. They can be read
 * back as a dash-joined display name or as a pipe-joined storage string. Both joined forms stop at
 * the first empty part, so a level is kept only if every level before it is filled. IsValid checks
 * all fields and attaches one grouped error to the caller's exception only when a check fails.
 */
using System;
using System.Xml.Serialization;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.Exceptions;
using CyteNor.Common.Xml;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
	#region cArticle_CGI_Type
	[Serializable()]
	[XmlType(Namespace = "http://teleactes.real.not/v2008l")]
	public class cArticle_CGI_Type
	{
		#region Local variables

		private cNumerique _Numero = new cNumerique(1, 5, 1, true, true);
		private cStringBase _Libelle = new cStringBase(1, 200, 2, true, string.Empty);
		/// <summary>
		/// The level fields use _strPatternNiveau even though it is declared further down: static
		/// fields are initialized before any instance initializer runs, so the pattern is already
		/// set here.
		/// </summary>
		private cStringBase _Niveau1 = new cStringBase(1, 30, 3, false, _strPatternNiveau);
		private cStringBase _Niveau2 = new cStringBase(1, 30, 4, false, _strPatternNiveau);
		private cStringBase _Niveau3 = new cStringBase(1, 30, 5, false, _strPatternNiveau);
		private cStringBase _Niveau4 = new cStringBase(1, 30, 6, false, _strPatternNiveau);
		private cStringBase _Niveau5 = new cStringBase(1, 30, 7, false, _strPatternNiveau);
		private cStringBase _Niveau6 = new cStringBase(1, 30, 8, false, _strPatternNiveau);
		/// <summary>
		/// Stays 0 unless the owner sets i32ExceptionType; IsValid passes it to
		/// cArticle_CGI_TypeException, so the grouped error carries that code.
		/// </summary>
		private int _I32Exception = 0;
		#endregion Local variables

		#region properties

		/// <summary>
		/// Pattern de contrôle des niveaux de l'article CGI
		/// </summary>
		private static string _strPatternNiveau = @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µéèçàùâêîôûäëïöü]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µéèçàùâêîôûäëïöü]*$";

		[XmlElement(ElementName = "numero", DataType = "nonNegativeInteger")]
		public string strNumero
		{
			get { return _Numero.strValueForXml; }
			set { _Numero.strValue = value; }
		}

		[XmlElement(ElementName = "libelle")]
		public string strLibelle
		{
			get { return _Libelle.strXmlValue; }
			set
			{
				// Keeps only the first 200 characters, so a 250-character value stores characters
				// 0 to 199 instead of being rejected; the value must not be null because its
				// Length is read first.
				if (value.Length > 200)
					_Libelle.strValue = value.Substring(0, 200);
				else
					_Libelle.strValue = value;
			}
		}

		[XmlElement(ElementName = "niveau1")]
		public string strNiveau1
		{
			get { return _Niveau1.strXmlValue; }
			set { _Niveau1.strValue = value; }
		}

		[XmlElement(ElementName = "niveau2")]
		public string strNiveau2
		{
			get { return _Niveau2.strXmlValue; }
			set { _Niveau2.strValue = value; }
		}

		[XmlElement(ElementName = "niveau3")]
		public string strNiveau3
		{
			get { return _Niveau3.strXmlValue; }
			set { _Niveau3.strValue = value; }
		}

		[XmlElement(ElementName = "niveau4")]
		public string strNiveau4
		{
			get { return _Niveau4.strXmlValue; }
			set { _Niveau4.strValue = value; }
		}

		[XmlElement(ElementName = "niveau5")]
		public string strNiveau5
		{
			get { return _Niveau5.strXmlValue; }
			set { _Niveau5.strValue = value; }
		}

		[XmlElement(ElementName = "niveau6")]
		public string strNiveau6
		{
			get { return _Niveau6.strXmlValue; }
			set { _Niveau6.strValue = value; }
		}

		/// <summary>
		/// Retourne le numéro d'article complet au format
		/// Numéro-lvl1-lvl2-lvl3-lvl4-lvl5-lvl6
		/// </summary>
		[XmlIgnore()]
		public string strNomComplet
		{
			get
			{
				// Built from the XML getters with each part trimmed. Each level is appended only
				// inside the check of the one before, so the first empty or blank part ends the
				// name. Example: numero " 12 ", niveau1 "A", niveau2 blank, niveau3 "B" gives
				// "12-A", and a blank numero gives an empty string whatever the levels hold.
				System.Text.StringBuilder sbReturn = new System.Text.StringBuilder();
				#region controle saisie
				if (!string.IsNullOrEmpty(strNumero) && !string.IsNullOrEmpty(strNumero.Trim()))
				{
					sbReturn.Append(strNumero.Trim());
					if (!string.IsNullOrEmpty(strNiveau1) && !string.IsNullOrEmpty(strNiveau1.Trim()))
					{
						sbReturn.Append("-");
						sbReturn.Append(strNiveau1.Trim());

						if (!string.IsNullOrEmpty(strNiveau2) && !string.IsNullOrEmpty(strNiveau2.Trim()))
						{
							sbReturn.Append("-");
							sbReturn.Append(strNiveau2.Trim());

							if (!string.IsNullOrEmpty(strNiveau3) && !string.IsNullOrEmpty(strNiveau3.Trim()))
							{
								sbReturn.Append("-");
								sbReturn.Append(strNiveau3.Trim());

								if (!string.IsNullOrEmpty(strNiveau4) && !string.IsNullOrEmpty(strNiveau4.Trim()))
								{
									sbReturn.Append("-");
									sbReturn.Append(strNiveau4.Trim());

									if (!string.IsNullOrEmpty(strNiveau5) && !string.IsNullOrEmpty(strNiveau5.Trim()))
									{
										sbReturn.Append("-");
										sbReturn.Append(strNiveau5.Trim());

										if (!string.IsNullOrEmpty(strNiveau6) && !string.IsNullOrEmpty(strNiveau6.Trim()))
										{
											sbReturn.Append("-");
											sbReturn.Append(strNiveau6.Trim());
										}
									}
								}
							}
						}
					}
				}
				#endregion controle saisie
				return sbReturn.ToString();
			}
		}

		[XmlIgnore()]
		public int i32ExceptionType
		{
			get { return _I32Exception; }
			set { _I32Exception = value; }
		}

		#endregion

		#region methods

		/// <summary>
		/// Controle les données du XML
		/// </summary>
		/// <param name="pArticle_CGIEx"></param>
		/// <returns></returns>
		public bool IsValid(ref cExceptionBase pArticle_CGIEx)
		{
			bool bIsIdem = true;
			// Every field check adds its errors to this one child exception, which reaches the
			// caller only if something failed.
			cExceptionBase xArticleCGIEx = new cArticle_CGI_TypeException(i32ExceptionType);
			// &= evaluates every IsValid call even after a failure, so the list holds every bad
			// field, not just the first.
			bIsIdem &= _Numero.IsValid(ref xArticleCGIEx, "Numéro d'article CGI");
			bIsIdem &= _Libelle.IsValid(ref xArticleCGIEx, "Libellé d'article CGI");

			bIsIdem &= _Niveau1.IsValid(ref xArticleCGIEx, "Niveau1 d'article CGI");
			bIsIdem &= _Niveau2.IsValid(ref xArticleCGIEx, "Niveau2 d'article CGI");
			bIsIdem &= _Niveau3.IsValid(ref xArticleCGIEx, "Niveau3 d'article CGI");
			bIsIdem &= _Niveau4.IsValid(ref xArticleCGIEx, "Niveau4 d'article CGI");
			bIsIdem &= _Niveau5.IsValid(ref xArticleCGIEx, "Niveau5 d'article CGI");
			bIsIdem &= _Niveau6.IsValid(ref xArticleCGIEx, "Niveau6 d'article CGI");
			if (!bIsIdem)
			{
				// pArticle_CGIEx is only dereferenced when a check fails; a valid article leaves
				// it untouched.
				pArticle_CGIEx.LstChildrenException.Add(xArticleCGIEx);
			}
			return bIsIdem;
		}

		/// <summary>
		/// Récupère la valeur packagée pour BD
		/// Numero|niveau1|niveau2|niveau3|niveau4|niveau5|niveau6
		/// </summary>
		/// <returns></returns>
		public string GetArtCgiStringFromNumberAndLevel()
		{
			// Joins the raw, untrimmed strValue of each part with '|' in the order numero then
			// levels 1 to 6, stopping at the first null or empty part. Example: numero "12",
			// niveau1 "A", niveau2 empty, niveau3 "B" gives "12|A". This is the separator and
			// order the one-argument SetNumberAndLevel splits on.
			System.Text.StringBuilder sbArtCgi = new System.Text.StringBuilder();
			if (_Numero != null && !string.IsNullOrEmpty(_Numero.strValue))
			{
				sbArtCgi.Append(_Numero.strValue);
				if (_Niveau1 != null && !string.IsNullOrEmpty(_Niveau1.strValue))
				{
					sbArtCgi.Append(string.Format("|{0}", _Niveau1.strValue));
					if (_Niveau2 != null && !string.IsNullOrEmpty(_Niveau2.strValue))
					{
						sbArtCgi.Append(string.Format("|{0}", _Niveau2.strValue));
						if (_Niveau3 != null && !string.IsNullOrEmpty(_Niveau3.strValue))
						{
							sbArtCgi.Append(string.Format("|{0}", _Niveau3.strValue));
							if (_Niveau4 != null && !string.IsNullOrEmpty(_Niveau4.strValue))
							{
								sbArtCgi.Append(string.Format("|{0}", _Niveau4.strValue));
								if (_Niveau5 != null && !string.IsNullOrEmpty(_Niveau5.strValue))
								{
									sbArtCgi.Append(string.Format("|{0}", _Niveau5.strValue));
									if (_Niveau6 != null && !string.IsNullOrEmpty(_Niveau6.strValue))
									{
										sbArtCgi.Append(string.Format("|{0}", _Niveau6.strValue));
									}
								}
							}
						}
					}
				}
			}
			return sbArtCgi.ToString();
		}

		/// <summary>
		/// Permet de récupérer le numero d'article CGI
		/// Numero|niveau1|niveau2|niveau3|niveau4|niveau5|niveau6
		/// </summary>
		/// <param name="pStrArticleCgi"></param>
		public void SetNumberAndLevel(string pStrArticleCgi)
		{
			// '|' matches the separator GetArtCgiStringFromNumberAndLevel writes.
			SetNumberAndLevel(pStrArticleCgi, '|');
		}

		/// <summary>
		/// Permet de récupérer le numero d'article CGI
		/// Numero, niveau1 à niveau6 séparés par pCharSeparator
		/// </summary>
		/// <param name="pStrArticleCgi"></param>
		/// <param name="pCharSeparator"></param>
		public void SetNumberAndLevel(string pStrArticleCgi, char pCharSeparator)
		{
			string[] lstImportArticleCgi = null;
			// A null or empty input leaves every field as it was.
			if (!string.IsNullOrEmpty(pStrArticleCgi))
			{
				lstImportArticleCgi = pStrArticleCgi.Split(pCharSeparator);
			}

			if (lstImportArticleCgi != null && lstImportArticleCgi.Length > 0)
			{
				// Parts are assigned by position. Fields past the last part keep their previous
				// values rather than being cleared, and parts after the seventh are ignored.
				// Example: "12||B" sets numero "12", niveau1 "" and niveau2 "B", and leaves
				// niveau3 to niveau6 unchanged.
				_Numero.strValue = lstImportArticleCgi[0];
				if (lstImportArticleCgi.Length > 1)
				{
					_Niveau1.strValue = lstImportArticleCgi[1];
					if (lstImportArticleCgi.Length > 2)
					{
						_Niveau2.strValue = lstImportArticleCgi[2];
						if (lstImportArticleCgi.Length > 3)
						{
							_Niveau3.strValue = lstImportArticleCgi[3];
							if (lstImportArticleCgi.Length > 4)
							{
								_Niveau4.strValue = lstImportArticleCgi[4];
								if (lstImportArticleCgi.Length > 5)
								{
									_Niveau5.strValue = lstImportArticleCgi[5];
									if (lstImportArticleCgi.Length > 6)
									{
										_Niveau6.strValue = lstImportArticleCgi[6];
									}
								}
							}
						}
					}
				}
			}

		}

		/// <summary>
		/// Remplissage des zones à partir du xml de droit de l'imp7G
		/// </summary>
		/// <param name="pDroitXml"></param>
		public void SetArticleValuesFromDroitXml(cDroitsXmlItem pDroitXml)
		{
			// A null item changes nothing.
			if (pDroitXml != null)
			{
				// Writes the label straight into the field, so the 200-character cut done by
				// strLibelle does not apply on this path. The number and levels are then split
				// from artcgi on '|'.
				_Libelle.strValue = pDroitXml.libelle;
				SetNumberAndLevel(pDroitXml.artcgi);
			}
		}

		#endregion

	}
	#endregion
}
