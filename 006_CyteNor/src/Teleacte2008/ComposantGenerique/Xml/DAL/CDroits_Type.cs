/*
 * Holds one row of a rights table: an article, a commune code, a department code and a taxable
 * base, all exposed as XML elements. IsValid validates the article, or an empty one when none is
 * set. It then checks the department and commune codes into temporary exceptions, whose messages
 * are merged into one entry each, and finally the taxable base. Every failure is grouped under one
 * cDroits_TypeException, which is added to the caller's list only when something failed.
 */
using System;
using System.Xml.Serialization;
using System.Text;

using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
	/// <summary>
	/// Tableau des droits de l'inscription
	/// </summary>
	#region cDroits_Type
	[Serializable()]
	[XmlType(TypeName = "cDroits_Type", Namespace = "http://teleactes.real.not/v2008l")]
	public class cDroits_Type
	{
		#region Internal class

		/// <summary>
		/// CODDEPT and CODCOMM hold the same text, so department and commune failures are labelled
		/// identically.
		/// </summary>
		private struct DroitLabel
		{
			public const string NUM_ART_CGI = "(Tableau des droits) Numéro article CGI";
			public const string NUM_PARAG_CGI = "(Tableau des droits) Numéro paragraphe CGI";
			public const string NUM_ALIN_CGI = "(Tableau des droits) Numéro alinea CGI";
			public const string ASSIETTE = "(Tableau des droits) Assiette des droits";
			public const string CODDEPT = "Le choix de la commune dans le tableau des droits doit être spécifié";
			public const string CODCOMM = "Le choix de la commune dans le tableau des droits doit être spécifié";
		}

		#endregion Internal class

		#region Local variables
		/// <summary>
		/// Numéro article CGI du droit
		/// </summary>
		private cArticle_CGI_Type _ArticleCgi = null;
		private cNumerique _CodeCommune = new cNumerique(1, 3, 1, true, true);

		/// <summary>
		/// Code Département de la commune du droit
		/// </summary>
		/// <remarks>
		/// En CSV/Monolithe, la valeur peut etre
		/// en dehors du pays en cours, donc maxLength = 3 dans le xsd
		/// </remarks>
		private cStringBase _CodeDepartement = new cStringBase(2, 3, 2, true, _strPatternCodeDpt);// 2A & 2B en plus, max ok

		/// <summary>
		/// Unlike the article level pattern this one ends with *, so after the optional leading
		/// space it accepts zero or more characters from the set. The _CodeDepartement initializer
		/// above can read it because static fields are set before any instance initializer.
		/// </summary>
		private static string _strPatternCodeDpt = @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µéèçàùâêîôûäëïöü]*$";

		/// <summary>
		/// Montant de l'assiette des droits
		/// </summary>
		private cDecimalBase _BaseTaxable = new cDecimalBase(11, 3, true);

		private int _i32Exception = 0;

		#endregion


		#region Constructors
		public cDroits_Type() { }
		#endregion Constructors

		#region Properties
		[XmlElement("article-cgi")]
		public cArticle_CGI_Type Articlecgi
		{
			get { return _ArticleCgi; }
			set { _ArticleCgi = value; }
		}

		[XmlElement("code-commune")]
		public string strCodecommune
		{
			get { return _CodeCommune.strValueForXml; }
			set { _CodeCommune.strValue = value; }
		}

		[XmlElement("code-departement")]
		public string strCodedepartement
		{
			get { return _CodeDepartement.strXmlValue; }
			set { _CodeDepartement.strValue = value; }
		}


		[XmlElement("base-taxable")]
		public string strBaseTaxable
		{
			// Unlike the other string properties, the setter also writes through ValueForXml
			// rather than strValue.
			get { return _BaseTaxable.ValueForXml; }
			set { _BaseTaxable.ValueForXml = value; }
		}

		[XmlIgnore()]
		public cDecimalBase dBaseTaxable
		{
			get { return _BaseTaxable; }
		}

		[XmlIgnore()]
		public int i32Exception
		{
			get { return _i32Exception; }
			set { _i32Exception = value; }
		}
		#endregion

		#region Methods
		public bool IsValid(ref cExceptionBase pDroitsEx)
		{
			bool bIdem = true;
			cExceptionBase xDroitsEx = new cDroits_TypeException(i32Exception);
			// A null article is validated as a new empty cArticle_CGI_Type, so a missing article
			// is reported through that object's own checks instead of being skipped.
			bIdem &= (_ArticleCgi ?? new cArticle_CGI_Type()).IsValid(ref xDroitsEx);

			// The department check writes into a separate exception so its child messages can be
			// merged. Each child description is appended followed by "\r\n", so two errors "X" and
			// "Y" become "X\r\nY\r\n", and that single text is added as one
			// cStringBaseException(2, ...) child.
			cExceptionBase exDep = new cStringBaseException(2);
			if (!_CodeDepartement.IsValid(ref exDep, DroitLabel.CODDEPT))
			{
				StringBuilder sbErrorCodDepColNotColBic = new StringBuilder();
				foreach (cExceptionBase child in exDep.LstChildrenException)
				{
					sbErrorCodDepColNotColBic.Append(child.strDescription + "\r\n");
				}
				xDroitsEx.LstChildrenException.Add(new cStringBaseException(2, sbErrorCodDepColNotColBic.ToString()));
				bIdem = false;
			}

			// exDep is replaced rather than reused so the commune result holds no department
			// errors; it is merged the same way, with 1 as the first argument.
			exDep = new cStringBaseException(1);
			if (!_CodeCommune.IsValid(ref exDep, DroitLabel.CODCOMM))
			{
				StringBuilder sbErrorCodDepColNotColBic = new StringBuilder();
				foreach (cExceptionBase child in exDep.LstChildrenException)
				{
					sbErrorCodDepColNotColBic.Append(child.strDescription + "\r\n");
				}
				xDroitsEx.LstChildrenException.Add(new cStringBaseException(1, sbErrorCodDepColNotColBic.ToString()));
				bIdem = false;
			}
			// bIdem may already have been set to false above, and &= keeps it false, so any single
			// failure makes the whole row invalid.
			bIdem &= _BaseTaxable.IsValid(ref xDroitsEx, "Base taxable");
			if (!bIdem)
			{
				pDroitsEx.LstChildrenException.Add(xDroitsEx);
			}
			return bIdem;
		}
		#endregion Methods
	}
	#endregion
}
