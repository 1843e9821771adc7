/*
 * Holds one postal address, its land-register references and its mortgage-office and Belgian
 * office codes, and keeps these values tidy. Property setters trim and collapse spaces, and some
 * of them uppercase or truncate, so values read from XML, copied or parsed all come out in the
 * same form. CheckCityCoherency queries an ILocationDataSource to check or fill the postal code,
 * locality, commune and department, and then finds the mortgage office. Parse and FromString go
 * through cAdresseParser, while OnSerializing and OnDeserializing map the fields to attributes of
 * an "adresse" XML element. GetModifications lists the fields that differ from another address.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml;
using CyteNor.Common.Compare;
using CyteNor.Common.Core;
using CyteNor.Common.Data;
using CyteNor.Common.Xml;
using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.XML;
using CyteNor.Common;

namespace CyteNor.Immeuble.DAL
{
	/// <summary>
	/// Each instance may belong to a cAdresseCollection, which links it to the building that
	/// decides the Belgian flag, and it owns its own cadastre collection.
	/// </summary>
	public class cAdresse : cSerializeBase, IModificationsLister<cAdresse>
	{
		#region Constantes

        /// <summary>
        /// XML attribute names for the address; the serialization methods below use literal strings
        /// that have the same values.
        /// </summary>
        public struct ATTRIBUTES
        {
            public const string LIGNE2 = "ligne2";
            public const string LIGNE3 = "ligne3";
            public const string LIEU_DIT = "lieu-dit";
            public const string VOIE_NUMERO = "voie-numero";
            public const string VOIE_EXTENSION = "voie-extension";
            public const string VOIE_TYPE = "type";
            public const string VOIE = "voie";
            public const string CODE_POSTAL = "cdpostal";
            public const string LOCALITE = "localite";
            public const string PAYS = "pays";

            /// <summary>
            /// Code postal -> Code INSEE Département correspondant
            /// </summary>
            public const string CODE_DEPT = "code-departement";

            public const string CODE_COMMUNE = "code-commune-insee";

            public const string CODE_BUREAU_HYPOTHEQUE = "code-bureau-hypotheque";

            public const string NOM_BUREAU_HYPOTHEQUE = "nom-bureau-hypotheque";

            #region Bureaux belges

            public const string CODE_BUREAU_BELGE_COMMUNAL = "code-bureau-belge-communal";

            public const string NOM_BUREAU_BELGE_COMMUNAL = "nom-bureau-belge-communal";

            public const string CODE_BUREAU_BELGE_PROVINCIAL = "code-bureau-belge-provincial";

            public const string NOM_BUREAU_BELGE_PROVINCIAL = "nom-bureau-belge-provincial";

            public const string CODE_BUREAU_BELGE_CADASTRE = "code-bureau-belge-cadastre";

            public const string NOM_BUREAU_BELGE_CADASTRE = "nom-bureau-belge-cadastre";
            #endregion
        }

		/// <summary>
		/// Element name returned by TagName, so each serialized address becomes an "adresse" node.
		/// </summary>
		public const string TAGNAME = "adresse";

		#endregion

		#region variables internes

        /// <summary>
        /// Created in every constructor and reset to an empty collection by the setter when given
        /// null, so code that reads it does not need a null check.
        /// </summary>
        cCadastreCollection _Cadastres;
        string _strNumVoie;
        string _strExtensionVoie;
		eTypeVoie _typeVoie;
        string _strVoie;
        string _strLigne2;
        string _strLigne3;
        string _strLieuDit;
        string _strCodePostal;
        string _strLocalite;
        string _strPays;
        string _strCodeDepartement;
        string _strCodeCommune;
        string _strCodeBureauHypotheque;
        string _strNomBureauHypotheque;

		string _strCodeBureauBelgeProvincial;
		string _strCodeBureauBelgeCommunal;
		string _strCodeBureauBelgeCadastre;

		bool _bolIsImmeubleBelgique;

        /// <summary>
        /// Back-reference to the owning collection; null for addresses made by Parse or by the
        /// strLigne1 setter.
        /// </summary>
        cAdresseCollection _parent;

		#endregion

		#region Constructeurs

		/// <summary>
		/// Sets every text field to an empty string rather than null, so that Trim, StartsWith and
		/// Length can be called on any field without a check.
		/// </summary>
		public cAdresse( cAdresseCollection pParent )
		{
			_strNumVoie = string.Empty ;
			_strExtensionVoie = string.Empty ;
			_typeVoie = eTypeVoie.NON_DEFINI ;
			_strVoie = string.Empty ;
			_strLigne2 = string.Empty ;
			_strLigne3 = string.Empty ;
			_strLieuDit = string.Empty ;
			_strCodePostal = string.Empty ;
			_strLocalite = string.Empty ;
			_strPays = string.Empty ;
			_strCodeDepartement = string.Empty ;
			_strCodeCommune = string.Empty ;
			_strCodeBureauHypotheque = string.Empty ;
            _strNomBureauHypotheque = string.Empty;

			_strCodeBureauBelgeProvincial = string.Empty;
			_strCodeBureauBelgeCommunal = string.Empty;
			_strCodeBureauBelgeCadastre = string.Empty;

            _parent = pParent;
			_Cadastres		= new cCadastreCollection( this ) ;
		}

		/// <summary>
		/// Copies every stored field from pAdresse, including the Belgian codes, but attaches the
		/// copy to pParent rather than to the source's parent.
		/// </summary>
		public cAdresse( cAdresse pAdresse, cAdresseCollection pParent )
		{
			_strNumVoie = pAdresse._strNumVoie ;
            _strExtensionVoie = pAdresse._strExtensionVoie;
			_typeVoie = pAdresse._typeVoie ;
			_strVoie = pAdresse._strVoie ;
			_strLigne2 = pAdresse._strLigne2 ;
			_strLigne3 = pAdresse._strLigne3 ;
			_strLieuDit = pAdresse._strLieuDit ;
			_strCodePostal = pAdresse._strCodePostal ;
			_strLocalite = pAdresse._strLocalite ;
			_strPays = pAdresse._strPays ;
			_strCodeDepartement = pAdresse._strCodeDepartement ;
			_strCodeCommune = pAdresse._strCodeCommune ;
			_strCodeBureauHypotheque = pAdresse._strCodeBureauHypotheque ;
            _strNomBureauHypotheque = pAdresse._strNomBureauHypotheque;

			_strCodeBureauBelgeProvincial = pAdresse._strCodeBureauBelgeProvincial ;
			_strCodeBureauBelgeCommunal = pAdresse._strCodeBureauBelgeCommunal ;
			_strCodeBureauBelgeCadastre = pAdresse._strCodeBureauBelgeCadastre ;

            _parent = pParent;
			// The new collection is built from the source's cadastres, with this address as its
			// owner.
			_Cadastres = new cCadastreCollection( pAdresse._Cadastres, this) ;
		}

		#endregion
		
		/// <summary>
		/// Read through the parent chain: address, then collection, then the collection's Parent. A
		/// detached address, or one whose collection has no Parent, reports false.
		/// </summary>
		public bool bolImmeubleBelgique
		{
			get
			{
				// Teste le conteneur Immeuble
				if( _parent != null
                    && _parent.Parent != null )
				{
                    return _parent.Parent.bolImmeubleBelgique;
				}
				return false;
			}
		}

		public cAdresseCollection Parent
		{
			get
			{
				return _parent;
			}
			set
			{
				_parent = value;
			}
		}
		/// <summary>
		/// True only when the stored department code is exactly "57", "67" or "68".
		/// </summary>
		public bool bolEstEnAlsaceMoselle
		{
			get
			{
				return EstEnAlsaceMoselle(_strCodeDepartement);
			}
		}

		/// <summary>
		/// The setter re-parents a supplied collection to this address; null is replaced by a fresh
		/// empty collection.
		/// </summary>
		public cCadastreCollection Cadastres
		{
			get 
			{ 
				return _Cadastres; 
			}
			set
			{
				// A null value never reaches the field, so Cadastres.Items can be read safely
				// after any assignment.
				if( value == null )
					_Cadastres = new cCadastreCollection( this );
				else
				{
					_Cadastres = value;
					_Cadastres.Parent = this;
				}
			}
		}

		/// <summary>
		/// The same setter pattern is repeated below: null or empty becomes string.Empty, otherwise
		/// the value is trimmed and each pair of spaces becomes one in a single pass, so four
		/// spaces in a row become two, not one.
		/// </summary>
		public string strNumVoie
		{
			get{ return _strNumVoie; }
			set
			{
				if( string.IsNullOrEmpty( value ) )
					_strNumVoie = string.Empty ;
				else
					_strNumVoie = value.Trim().Replace("  "," ");
			}
		}

		public string strExtentionVoie
		{
			get{ return _strExtensionVoie; }
			set
			{
				if( string.IsNullOrEmpty( value ) )
                    _strExtensionVoie = string.Empty;
				else
                    _strExtensionVoie = value.Trim().Replace("  "," ");
			}
		}

		public eTypeVoie TypeVoie
		{
			get{ return _typeVoie; }
			set{ _typeVoie = value; }
		}

		public string strVoie
		{
			get{ return _strVoie; }
			set
            {
                if (string.IsNullOrEmpty(value))
                    _strVoie = string.Empty;
                else
                    _strVoie = value.Trim().Replace("  "," ");
			}
		}

		/// <summary>
		/// Built from number, extension, street type and street name, with one space between parts
		/// that are present; empty parts and NON_DEFINI are skipped, so number "12" and street
		/// "Hugo" alone give "12 Hugo".
		/// </summary>
		public string strLigne1
		{
			get
			{
                StringBuilder sbLigne1 = new StringBuilder();

                bool bolUnAjoute = false;

                if (!string.IsNullOrEmpty(_strNumVoie))
                {
                    sbLigne1.Append(_strNumVoie);
                    bolUnAjoute = true;
                }
                if (!string.IsNullOrEmpty(this._strExtensionVoie))
                {
                    if (bolUnAjoute)
                        sbLigne1.Append(' ');

                    sbLigne1.Append(this._strExtensionVoie);
                    bolUnAjoute = true;
                }
                if (this._typeVoie != eTypeVoie.NON_DEFINI)
                {
                    if (bolUnAjoute)
                        sbLigne1.Append(' ');

                    // The street type's display label is lowercased, whatever case the label table
                    // uses.
                    sbLigne1.Append(cLibellesEnums.TypeVoie.ToString(this._typeVoie).ToLower());
                    bolUnAjoute = true;
                }
                if (!string.IsNullOrEmpty(_strVoie))
                {
                    if (bolUnAjoute)
                        sbLigne1.Append(' ');

                    sbLigne1.Append(_strVoie);
                }
				return sbLigne1.ToString();
			}
            // Only the four street fields are taken from the parsed result, so whatever else the
            // parser finds in the text (postal code, locality and so on) is discarded.
            set
            {
                // An empty value gives a blank address, which clears the number, extension and
                // street and sets the type back to NON_DEFINI.
                cAdresse adresseUnparsed;
                if (string.IsNullOrEmpty(value))
                    adresseUnparsed = new cAdresse(null);
                else
                    adresseUnparsed = cAdresse.Parse(value);

                _strNumVoie = adresseUnparsed._strNumVoie;
                _strExtensionVoie = adresseUnparsed._strExtensionVoie;
                _typeVoie = adresseUnparsed._typeVoie;
                _strVoie = adresseUnparsed._strVoie;
            }
		}

		public string strLigne3
		{
			get{ return _strLigne3; }
			set
			{
				if( string.IsNullOrEmpty( value ) )
					_strLigne3 = string.Empty ;
				else
					_strLigne3 = value.Trim().Replace("  "," ");
			}
		}

		public string strLigne2
		{
			get{ return _strLigne2; }
			set
			{
				if( string.IsNullOrEmpty( value ) )
					_strLigne2 = string.Empty ;
				else
					_strLigne2 = value.Trim().Replace("  "," ");
			}
		}

		public string strLieuDit
		{
			get{ return _strLieuDit; }
			set
			{
				if( string.IsNullOrEmpty( value ) )
					_strLieuDit = string.Empty ;
				else
					_strLieuDit = value.Trim().Replace("  "," ");
			}
		}

		/// <summary>
		/// Only normalized. The match with the locality is checked in CheckCityCoherency, not here.
		/// </summary>
		public string strCodePostal
		{
			get{ return _strCodePostal; }
			set
			{
				if( string.IsNullOrEmpty( value ) )
					_strCodePostal = string.Empty ;
				else
					_strCodePostal = value.Trim().Replace("  "," ");
			}
		}

		/// <summary>
		/// Locality and country (below) are also uppercased, so names taken from the location data
		/// source are stored in upper case too.
		/// </summary>
		public string strLocalite
		{
			get{ return _strLocalite; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    _strLocalite = string.Empty;
                else
                    _strLocalite = value.Trim().Replace("  ", " ").ToUpper();
            }
		}

		public string strPays
		{
			get{ return _strPays; }
			set
			{
				if( string.IsNullOrEmpty( value ) )
					_strPays = string.Empty ;
				else
					_strPays = value.Trim().Replace("  "," ").ToUpper();
			}
		}

		public string strCodeDepartement
		{
			get{ return _strCodeDepartement; }
			set
			{
				if( string.IsNullOrEmpty( value ) )
					_strCodeDepartement = string.Empty ;
				else
					_strCodeDepartement = value.Trim().Replace("  "," ");
			}
		}

		/// <summary>
		/// Keeps at most three characters: a longer value is cut to its last three, taken before
		/// any trim, so "59350" is stored as "350".
		/// </summary>
		public string strCodeCommune
		{
			get{ return _strCodeCommune; }
			set
			{
				if( string.IsNullOrEmpty( value ) )
					_strCodeCommune = string.Empty ;
				else if( value.Length > 3 )
				{
					// No trim or space collapsing is applied on this branch.
					_strCodeCommune = value.Substring( value.Length - 3 );
				}
				else
					_strCodeCommune = value.Trim().Replace("  "," ");
			}
		}

		public string strCodeBureauHypotheque
		{
			get{ return _strCodeBureauHypotheque; }
			set
			{
				if( string.IsNullOrEmpty( value ) )
					_strCodeBureauHypotheque = string.Empty ;
				else
					_strCodeBureauHypotheque = value.Trim().Replace("  "," ");
				
			}
		}

        public string strNomBureauHypotheque
        {
            get
            {
                return _strNomBureauHypotheque;
            }
            set
            {
                if( string.IsNullOrEmpty( value ) )
                    _strNomBureauHypotheque = string.Empty ;
                else
                    _strNomBureauHypotheque = value.Trim().Replace("  "," ").ToUpper();

            }
        }

        /// <summary>
        /// Derived from the office name: when the uppercased name has at least two words and the
        /// last is "BUREAU", the word before it is returned. "SAINT OMER 1 BUREAU" gives "1"; a
        /// name without the suffix gives an empty string.
        /// </summary>
        public string strNumeroBureauHypotheque
        {
            get
            {
				string[] arrComposition = this._strNomBureauHypotheque.ToUpper().Replace("  "," ").Split(' ');
				
				// String.Compare here is case-sensitive, but the name was uppercased just before,
				// so "Bureau" also matches.
				if (arrComposition.Length >= 2 && String.Compare(arrComposition[arrComposition.Length - 1], "BUREAU") == 0)
				{
					return arrComposition[arrComposition.Length - 2];
				}
				else
				    return string.Empty;
            }
            // Rebuilds the name from the city words, keeping them and dropping any old "<n>
            // BUREAU" tail. With "SAINT OMER 1 BUREAU" and value "2" this gives "SAINT OMER 2
            // BUREAU"; an empty value leaves just "SAINT OMER".
            set
            {
				string[] arrComposition = this._strNomBureauHypotheque.ToUpper().Replace("  "," ").Split(' ');

				int iLimiteParcours;
				// The limit stops the copy before the old number and suffix; without the suffix
				// every word counts as part of the city.
				if (arrComposition.Length >= 2 && String.Compare(arrComposition[arrComposition.Length - 1], "BUREAU") == 0)
				{
					iLimiteParcours = arrComposition.Length - 2;
				}
				else
				{
					iLimiteParcours = arrComposition.Length;
				}

				bool bolDejaUnMot = false;

				StringBuilder sbNomBureau = new StringBuilder();
				for(int i=0; i<iLimiteParcours; i++)
				{
					if(bolDejaUnMot)
					{
						sbNomBureau.Append(' ');
					}
					else
					{
						bolDejaUnMot = true;
					}
					sbNomBureau.Append(arrComposition[i]);
				}
				
				// A value that is only whitespace counts as no number, so the suffix is not added.
				if(!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(value.Trim()))
				{
					if(bolDejaUnMot)
					{
						sbNomBureau.Append(' ');
					}
					sbNomBureau.Append(value.Trim().ToUpper());
					sbNomBureau.Append(" BUREAU");
				}

                this._strNomBureauHypotheque = sbNomBureau.ToString();
            }
        }

		/// <summary>
		/// Returns every word before the "&lt;n&gt; BUREAU" tail, or the whole uppercased name when
		/// there is no tail, so "SAINT OMER 1 BUREAU" gives "SAINT OMER".
		/// </summary>
		public string strVilleBureauHypotheque
		{
			get
			{
				string[] arrComposition = this._strNomBureauHypotheque.ToUpper().Replace("  "," ").Split(' ');

				int iLimiteParcours;
				// Same suffix test as strNumeroBureauHypotheque, so the two properties always
				// split the name at the same place.
				if (arrComposition.Length >= 2 && String.Compare(arrComposition[arrComposition.Length - 1], "BUREAU") == 0)
				{
					iLimiteParcours = arrComposition.Length - 2;
				}
				else
				{
					iLimiteParcours = arrComposition.Length;
				}

				bool bolDejaUnMot = false;

				StringBuilder sbNomBureau = new StringBuilder();
				for(int i=0; i<iLimiteParcours; i++)
				{
					if(bolDejaUnMot)
					{
						sbNomBureau.Append(' ');
					}
					else
					{
						bolDejaUnMot = true;
					}
					sbNomBureau.Append(arrComposition[i]);
				}

				return sbNomBureau.ToString();
			}
			// Replaces the city part and keeps any existing number and suffix: "CALAIS 2 BUREAU"
			// with value "Lille" becomes "LILLE 2 BUREAU". Without a suffix the name becomes just
			// the new city.
			set
			{
				string[] arrComposition = this._strNomBureauHypotheque.ToUpper().Replace("  "," ").Split(' ');

				StringBuilder sbNomBureau = new StringBuilder();
				if(!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(value.Trim()))
				{
					sbNomBureau.Append(value.Trim().ToUpper().Replace("  "," "));
				}

			    // The number is written back only when the old name had the "BUREAU" suffix, so an
			    // empty city with "CALAIS 2 BUREAU" leaves "2 BUREAU".
			    if (arrComposition.Length >= 2 && String.Compare(arrComposition[arrComposition.Length - 1], "BUREAU") == 0)
				{
					if(sbNomBureau.Length > 0)
					{
						sbNomBureau.Append(' ');
					}
					sbNomBureau.Append(arrComposition[arrComposition.Length - 2]);
					sbNomBureau.Append(" BUREAU");
				}

				this._strNomBureauHypotheque = sbNomBureau.ToString();
			}
		}

		#region Bureaux "belges"

		public string strCodeBureauBelgeCommunal
		{
			get
			{
				return _strCodeBureauBelgeCommunal;
			}
			set
			{
				if( string.IsNullOrEmpty( value ) )
					_strCodeBureauBelgeCommunal = string.Empty ;
				else
					_strCodeBureauBelgeCommunal = value.Trim().Replace("  "," ");
			}
		}

		public string strCodeBureauBelgeProvincial
		{
			get
			{
				return _strCodeBureauBelgeProvincial;
			}
			set
			{
				if( string.IsNullOrEmpty( value ) )
					_strCodeBureauBelgeProvincial = string.Empty ;
				else
					_strCodeBureauBelgeProvincial = value.Trim().Replace("  "," ");
			}
		}

		public string strCodeBureauBelgeCadastre
		{
			get
			{
				return _strCodeBureauBelgeCadastre;
			}
			set
			{
				if( string.IsNullOrEmpty( value ) )
					_strCodeBureauBelgeCadastre = string.Empty ;
				else
					_strCodeBureauBelgeCadastre = value.Trim().Replace("  "," ");
			}
		}


		/// <summary>
		/// Vérifie la cohérence entre la ville et le code postale. 
		/// Met à jours les propriétés liées.
		/// </summary>
		/// <param name="pLocationDataSource">Datasource sur les lieux qui permet de vérifier la cohérence entre ville et code postal</param>
		public void CheckCityCoherency(ILocationDataSource pLocationDataSource)
		{
			// Without a data source nothing is checked and no field changes.
			if (pLocationDataSource == null)
				return;

			//======================Vérification du code postal fourni par l'utilisateur====================================

			//si un pays est fourni, il doit être le pays par défaut
			if (string.IsNullOrEmpty(strPays.Trim()))
			{
				// An empty country stands for the default country, and only such addresses are
				// checked further.
				strPays = string.Empty;
			}
			else
			{
                // A country that matches the default country is cleared to empty. Any other
                // country stops the method before any field is changed.
                if (cApplicationBoFolderBase.Current.DefaultCountry.CompareName(strPays))
                    strPays = string.Empty;
                else
				    return;
            }




            // When there is no postal code, the locality alone is used to find one.
            if (string.IsNullOrEmpty(strCodePostal))
            {
                //on peut déduire le code postal à partir du nom de la commune?

                if (!string.IsNullOrEmpty(strLocalite))
                {
                    //on récupère le code postal à partir du nom de la commune
                    DataTable LocalitiesDataTable = pLocationDataSource.GetDistinctCommunes(FieldSelectionFilter.EQUALS, null, FieldSelectionFilter.EQUALS, strLocalite);

                    //on ne prend la possibilité que si il n'y a qu'un résultat (c'est vachement plus sage! ^^)
                    if (LocalitiesDataTable.Rows.Count == 1)
                    {
                        // Exactly one matching row is needed; with two or more the postal code
                        // stays empty and the branch below clears the dependent fields.
                        DataRow PossibilityRow = LocalitiesDataTable.Rows[0];

                        object zipCode = PossibilityRow["CODPOS"];
                        strCodePostal = zipCode == null?string.Empty:zipCode.ToString();
                        
                        object localityName = PossibilityRow["COMLIB"];
                        strLocalite = localityName == null ? string.Empty : localityName.ToString();
                    }
                }

                //si le cp est encore vide... on n'a pas pu le déduire
                if (string.IsNullOrEmpty(strCodePostal))
                {
                    //on ne prend pas le risque d'etre plus précis que l'utilisateur: on nettoie tout
                    strLocalite = string.Empty;
                    strCodeDepartement = string.Empty;
                    strCodeCommune = string.Empty;
                    strCodeBureauHypotheque = string.Empty;
                    strNomBureauHypotheque = string.Empty;
                    return;
                }
            }


            //on recherche les infos correspondant au code postal tappé par l'utilisateur
			DataTable CommunesDataTable = pLocationDataSource.GetDistinctCommunes(FieldSelectionFilter.EQUALS, strCodePostal, FieldSelectionFilter.EQUALS, strLocalite);

			// Looks up the postal code together with the locality; on a match the locality's
			// casing and the commune code are taken from the first row.
			if (CommunesDataTable.Rows.Count >= 1)
			{
				// When several rows match, only the first is used and the others are ignored.
				DataRow ThisUniqueRow = CommunesDataTable.Rows[0]; //prend le premier

				// changement de casse de la commune
                object localityName = ThisUniqueRow["COMLIB"];
                strLocalite = localityName == null ? string.Empty : localityName.ToString();

                //récupération du code commune
                object county = ThisUniqueRow["COMCOD"];
				strCodeCommune = county == null?string.Empty:county.ToString();
			}
			else
			{
				// Falls back to a search on the first two characters of the postal code; a code
				// shorter than two characters searches with an empty prefix.
				string ZipCodeCompletion;
				if (strCodePostal.Length >= 2)
					ZipCodeCompletion = strCodePostal.Substring(0, 2);
				else
					ZipCodeCompletion = string.Empty;

				// à partir du cp donné au niveau du département...
				DataTable DepartementDataTable = pLocationDataSource.GetDistinctCommunes(FieldSelectionFilter.BEGINSWITH, ZipCodeCompletion, FieldSelectionFilter.EQUALS, strLocalite);
				
				// These fields are cleared first so that, if the fallback finds no row, the
				// address is left without postal code, locality or commune.
				strCodePostal = string.Empty;
				strLocalite = string.Empty;
				strCodeCommune = string.Empty;
                			
				// The first row fills the three fields; a second row finds the locality already
				// filled, clears the fields again and stops, so the fallback keeps a result only
				// when exactly one row matches.
				foreach (DataRow communeRow in DepartementDataTable.Rows)
				{
					//si on a dépassé une commune, on arrete (trop d'incertitude) 
					if (!string.IsNullOrEmpty(strLocalite))
					{
						strCodePostal = string.Empty;
						strLocalite = string.Empty;
						strCodeCommune = string.Empty;
						break;
					}
					else
					{
						// On les recopie ***Attention pas de contrôle sur de possibles Nulls dans la table
                        object zipCode = communeRow["CODPOS"];
                        strCodePostal = zipCode == null ? string.Empty : zipCode.ToString();

                        object localityName = communeRow["COMLIB"];
                        strLocalite = localityName == null ? string.Empty : localityName.ToString();
                        
                        object county = communeRow["COMCOD"];
                        strCodeCommune = county == null ? string.Empty : county.ToString();
					}
				}
			}
            // The department always comes from the data source, from whatever postal code and
            // locality the steps above left, even when both are empty.
            strCodeDepartement = pLocationDataSource.GetTOPADCityDptCodeFromZipCodeAndName(strCodePostal, strLocalite);

			//recherche du bureau des hypothèques à partir du code commune; 
            //On ne va pas chercher le bureau des hypothèques du dpt 57,67 ou 68 ou des dpt 98, 975 et 976
			if (!DepartementSansBureauHypotheques(strCodeDepartement))
			{
                // Skipped for an empty department and for the departments excluded by
                // DepartementSansBureauHypotheques. Otherwise the existing office code and commune
                // code narrow the candidate rows.
                DataTable CommuneBureauDataTable = pLocationDataSource.GetCityAndMortgagesOfficeList(FieldSelectionFilter.EQUALS, strCodePostal, FieldSelectionFilter.EQUALS, strLocalite);
			    DataRow[] rows;
				// Four cases: no filter; office code only, matched against CSAGES or NUMECH;
				// commune code only; or both. Single quotes are doubled so that the values stay
				// valid inside the DataTable filter expression.
				if (string.IsNullOrEmpty(strCodeCommune) && String.IsNullOrEmpty(strCodeBureauHypotheque))
				{
					rows = CommuneBureauDataTable.Select();
				}
				else if (string.IsNullOrEmpty(strCodeCommune))
				{
					rows = CommuneBureauDataTable.Select(String.Format("{0} = '{1}' OR {2} = '{1}'", "CSAGES", strCodeBureauHypotheque.Replace("'", "''"), "NUMECH"));
				}
				else if (string.IsNullOrEmpty(strCodeBureauHypotheque))
				{
					// LIKE '%code' matches any COMCOD that ends with the stored code, which is at
					// most three characters long.
					rows = CommuneBureauDataTable.Select(String.Format("{0} LIKE '%{1}'", "COMCOD", strCodeCommune.Replace("'", "''")));
				}
				else
				{
				    rows = CommuneBureauDataTable.Select(String.Format("({0} = '{1}' OR {2} = '{1}') AND {3} LIKE '%{4}'", "CSAGES",strCodeBureauHypotheque.Replace("'", "''"), "NUMECH", "COMCOD", strCodeCommune.Replace("'", "''")));
				}

				// on trie le résultat
		        if(rows.Length == 1)
		        {
		            // The office code and name are set only when exactly one row is left; zero
		            // rows or several rows clear both.
		            strCodeBureauHypotheque = rows[0]["CSAGES"] as string ?? string.Empty;
		            strNomBureauHypotheque = rows[0]["LIBECH"] as string ?? string.Empty;
		        }
		        else
		        {
		            strCodeBureauHypotheque = string.Empty;
		            strNomBureauHypotheque = string.Empty;
		        }
			}
		}
		#endregion

        /// <summary>
        /// Dit si l'adresse est dans le Pacifique (Wallis et Futuna, Nouvelle Calédonie et Polynésie francaise)
        /// </summary>
		public bool EstDansPacifique()
		{
			// A prefix test on the postal code only; an empty code gives false.
			return (_strCodePostal.StartsWith("986") || _strCodePostal.StartsWith("987")
		        || _strCodePostal.StartsWith("988"));
		}

        /// <summary>
        /// On ne va pas chercher le bureau des hypothèques du dpt 57,67 ou 68 ou des dpt 98, 975 et 976
        /// </summary>
        /// <param name="pStrNumeroDepartement"></param>
        /// <returns></returns>
        public static bool DepartementSansBureauHypotheques(string pStrNumeroDepartement)
        {
			// An unknown department counts as having no mortgage office, so CheckCityCoherency
			// does not look one up.
			if (String.IsNullOrEmpty(pStrNumeroDepartement)) 
				return true;
		    if (EstEnAlsaceMoselle(pStrNumeroDepartement))
		        return true;
		    // The "98" prefix covers every code that starts with 98, including three-digit codes
		    // such as "986" or "988".
		    if (pStrNumeroDepartement.StartsWith("98"))
		        return true;
		    if (pStrNumeroDepartement.StartsWith("975"))
                return true;
		    if (pStrNumeroDepartement.StartsWith("976"))
                return true;

            return false;
        }

        	public static bool EstEnAlsaceMoselle(string pStrDepartement)
		{
			// Exact matching only: "057" or " 57" do not count.
			string[] strArrDepartementsAlsaceMoselle = new string[] { "57", "67", "68" };

			if (string.IsNullOrEmpty(pStrDepartement)) 
				return false;

            foreach (string strDepartementAlsaceMoselle in strArrDepartementsAlsaceMoselle)
            {
                if (string.Compare(strDepartementAlsaceMoselle, pStrDepartement) == 0)
                    return true;
            }

			return false;
		}

        /// <summary>
        /// Prend un nom de bureau des hypothèques qui peut se présenter sous la forme "Calais 2 Bureau"
        /// et retourne "Calais".
        /// </summary>
        /// <param name="strNomBureauHypothequeCompose"></param>
        /// <returns></returns>
        public static string ExtraitNomBureauHypotheque(string strNomBureauHypothequeCompose)
        {
			if (string.IsNullOrEmpty(strNomBureauHypothequeCompose))
				return string.Empty;

			// Looks for " BUREAU" with its leading space after uppercasing, so "Bureau" alone with
			// no word before it is not found and the input comes back unchanged.
			int iIndexMotBureau = strNomBureauHypothequeCompose.ToUpper().LastIndexOf(" BUREAU");
			if (iIndexMotBureau < 0)
				return strNomBureauHypothequeCompose;

			strNomBureauHypothequeCompose = strNomBureauHypothequeCompose.Substring(0, iIndexMotBureau).Trim();
            
            // After the suffix is removed the last word is taken as the number, so "Saint Omer 1
            // Bureau" gives "Saint Omer"; a single word such as "1 Bureau" gives an empty string.
            int iIndexDerniersEspaces = strNomBureauHypothequeCompose.LastIndexOf(' ');
			if (iIndexDerniersEspaces < 0)
				return string.Empty;

			return strNomBureauHypothequeCompose.Substring(0, iIndexDerniersEspaces).Trim();
        }

        /// <summary>
        /// Prend un nom de bureau des hypothèques qui peut se présenter sous la forme "Calais 2 Bureau"
        /// et retourne "2".
        /// </summary>
        /// <param name="strNomBureauHypothequeCompose"></param>
        /// <returns></returns>
        public static string ExtraitNumeroBureauHypotheque(string strNomBureauHypothequeCompose)
        {
			if (string.IsNullOrEmpty(strNomBureauHypothequeCompose))
				return string.Empty;

			// Same split as ExtraitNomBureauHypotheque, but this returns the word after the last
			// space: "Saint Omer 1 Bureau" gives "1". Without " BUREAU" the result is empty.
			int iIndexMotBureau = strNomBureauHypothequeCompose.ToUpper().LastIndexOf(" BUREAU");
			if (iIndexMotBureau < 0)
				return string.Empty;

			strNomBureauHypothequeCompose = strNomBureauHypothequeCompose.Substring(0, iIndexMotBureau).Trim();
            
            int iIndexDerniersEspaces = strNomBureauHypothequeCompose.LastIndexOf(' ');
			if (iIndexDerniersEspaces < 0)
				return string.Empty;

			return strNomBureauHypothequeCompose.Substring(iIndexDerniersEspaces + 1).Trim();
        }

        /// <summary>
        /// Overwrites this address with what cAdresseParser extracts from the text. The Belgian
        /// office codes and the parent are not part of the copy.
        /// </summary>
        public void FromString(string pStrAddress)
        {
            cAdresse adresse = cAdresseParser.Parse(pStrAddress);

            //Clonage de l'adresse parsée...
            this._Cadastres = new cCadastreCollection(adresse._Cadastres, this);
            this._strCodeBureauHypotheque = adresse._strCodeBureauHypotheque;
            this._strCodeCommune = adresse._strCodeCommune;
            this._strCodeDepartement = adresse._strCodeDepartement;
            this._strCodePostal = adresse._strCodePostal;
            this._strExtensionVoie = adresse._strExtensionVoie;
            this._strLieuDit = adresse._strLieuDit;
            this._strLigne2 = adresse._strLigne2;
            this._strLigne3 = adresse._strLigne3;
            this._strLocalite = adresse._strLocalite;
            this._strNomBureauHypotheque = adresse._strNomBureauHypotheque;
            this._strNumVoie = adresse._strNumVoie;
            this._strPays = adresse._strPays;
            this._strVoie = adresse._strVoie;
            this._typeVoie = adresse._typeVoie;
        }
        

        /// <summary>
        /// Uses the same display labels as strLigne1, but without lowercasing.
        /// </summary>
        public static string GetLibelleTypeVoie(eTypeVoie pTypeVoie)
        {
            return cLibellesEnums.TypeVoie.ToString(pTypeVoie);
        }

        #region IModificationsLister<cAdresse> Membres

        /// <summary>
        /// Compares pAdresse, the earlier value, with this one and adds a labelled entry for each
        /// field that differs. A null pAdresse gives an empty list.
        /// </summary>
        public List<cComparedValue> GetModifications(cAdresse pAdresse, string pStrNumActe)
        {
            List<cComparedValue> modifications = new List<cComparedValue>();

            if (pAdresse != null)
            {
                cComparedValue.GetModifications("N° de la voie", pAdresse.strNumVoie, this.strNumVoie, ref modifications);
                cComparedValue.GetModifications("Extension de la voie", pAdresse.strExtentionVoie, this.strExtentionVoie, ref modifications);
                cComparedValue.GetModifications<eTypeVoie>("Type de voie", pAdresse.TypeVoie, this.TypeVoie, ref modifications, pStrNumActe);
                cComparedValue.GetModifications("Nom de la voie", pAdresse.strVoie, this.strVoie, ref modifications);
                cComparedValue.GetModifications("2ème ligne d'adresse", pAdresse.strLigne2, this.strLigne2, ref modifications);
                cComparedValue.GetModifications("3ème ligne d'adresse", pAdresse.strLigne3, this.strLigne3, ref modifications);
                cComparedValue.GetModifications("4ème ligne d'adresse", pAdresse.strLieuDit, this.strLieuDit, ref modifications);
                cComparedValue.GetModifications("Code postal", pAdresse.strCodePostal, this.strCodePostal, ref modifications);
                cComparedValue.GetModifications("Ville", pAdresse.strLocalite, this.strLocalite, ref modifications);
                cComparedValue.GetModifications("Code INSEE de la commune", pAdresse.strCodeCommune, this.strCodeCommune, ref modifications);
                cComparedValue.GetModifications("N° du département", pAdresse.strCodeDepartement, this.strCodeDepartement, ref modifications);
                cComparedValue.GetModifications<cCadastreCollection>("Références cadastrales", pAdresse.Cadastres, this.Cadastres, ref modifications, pStrNumActe);
                cComparedValue.GetModifications("Code SAGES du bureau d'hypothèques", pAdresse.strCodeBureauHypotheque, this.strCodeBureauHypotheque, ref modifications);
                cComparedValue.GetModifications("Nom du bureau d'hypothèques", pAdresse.strNomBureauHypotheque, this.strNomBureauHypotheque, ref modifications);
                // The office number and city are derived from the office name, so a single change
                // of name can yield up to three entries.
                cComparedValue.GetModifications("N° du bureau d'hypothèques", pAdresse.strNumeroBureauHypotheque, this.strNumeroBureauHypotheque, ref modifications);
                cComparedValue.GetModifications("Ville du bureau d'hypothèques", pAdresse.strVilleBureauHypotheque, this.strVilleBureauHypotheque, ref modifications);
                cComparedValue.GetModifications("Code du bureau des cadastres", pAdresse.strCodeBureauBelgeCadastre, this.strCodeBureauBelgeCadastre, ref modifications);
                cComparedValue.GetModifications("Code du bureau communal", pAdresse.strCodeBureauBelgeCommunal, this.strCodeBureauBelgeCommunal, ref modifications);
                cComparedValue.GetModifications("Code du bureau provincial", pAdresse.strCodeBureauBelgeProvincial, this.strCodeBureauBelgeProvincial, ref modifications);
                cComparedValue.GetModifications("Pays", pAdresse.strPays, this.strPays, ref modifications);
            }
            return modifications;
        }
        #endregion


        #region Public Static Methods - Parse

        /// <summary>
        /// Builds a detached address, with no parent, from free text and logs the call's start and
        /// end to the application trace.
        /// </summary>
        public static cAdresse Parse(string pStrAddress)
        {
            // Frame 0 is this method, so the trace entries carry Parse's own name.
            System.Diagnostics.StackFrame procedure = new System.Diagnostics.StackTrace().GetFrame(0);
            cAppStackLogFile.Current.TraceStart(procedure);
            
            cAdresse parsedAdress = new cAdresse(null);
            parsedAdress.FromString(pStrAddress); 
            
            cAppStackLogFile.Current.TraceEnd(procedure);
			return parsedAdress;
        }
        #endregion

        public string ToString(string pStrLineSeparator)
        {
            StringBuilder address = new StringBuilder(this.strLigne1);
            bool trueIfOnAlreadyAdded = address.Length > 0;
            
            #region ligne2
            if (!string.IsNullOrEmpty(this._strLigne2))
            {
                if (trueIfOnAlreadyAdded)
                    address.Append(pStrLineSeparator);

                address.Append(this._strLigne2);

                trueIfOnAlreadyAdded = true;
            }
            #endregion
            #region ligne3
            if (!string.IsNullOrEmpty(this._strLigne3))
            {
                if (trueIfOnAlreadyAdded)
                    address.Append(", ");

                address.Append(this._strLigne3);

                trueIfOnAlreadyAdded = true;
            }
            #endregion
            #region lieu-dit
            if (!string.IsNullOrEmpty(this._strLieuDit))
            {
                if (trueIfOnAlreadyAdded)
                    address.Append(", ");

                address.Append(this._strLieuDit);

                trueIfOnAlreadyAdded = true;
            }
            #endregion
            #region cdpostal+localite
            // Either part alone is enough for the last line; with both present they are joined by
            // one space.
            if (!string.IsNullOrEmpty(this._strCodePostal) || !string.IsNullOrEmpty(this._strLocalite))
            {
                if (trueIfOnAlreadyAdded)
                    address.Append(pStrLineSeparator);

                if (string.IsNullOrEmpty(this._strCodePostal))
                {
                    //il n'y a que la localite
                    address.Append(this._strLocalite);
                }
                else if (string.IsNullOrEmpty(this._strLocalite))
                {
                    //il n'y a que le cdpostal
                    address.Append(this._strCodePostal);
                }
                else//les deux
                {
                    address.Append(this._strCodePostal);
                    address.Append(' ');
                    address.Append(this._strLocalite);
                }
            }
            #endregion
            return address.ToString();
            
        }

        #region surcharge, constructeur, accesseurs, destructeur

        /// <summary>
        /// Uses CR LF between lines, for multi-line display.
        /// </summary>
        public override string ToString()
        {
            return this.ToString("\r\n");
        }
        #endregion

        /// <summary>
        /// Copies the same fields as FromString, writing straight to the fields so the setters'
        /// normalization is not applied again. Cadastres, Belgian codes and parent are left
        /// unchanged.
        /// </summary>
        public void setPostalAddress(cAdresse pNewAddress)
        {
            this._strCodeBureauHypotheque = pNewAddress._strCodeBureauHypotheque;
            this._strCodeCommune = pNewAddress._strCodeCommune;
            this._strCodeDepartement = pNewAddress._strCodeDepartement;
            this._strCodePostal = pNewAddress._strCodePostal;
            this._strExtensionVoie = pNewAddress._strExtensionVoie;
            this._strLieuDit = pNewAddress._strLieuDit;
            this._strLigne2 = pNewAddress._strLigne2;
            this._strLigne3 = pNewAddress._strLigne3;
            this._strLocalite = pNewAddress._strLocalite;
            this._strNomBureauHypotheque = pNewAddress._strNomBureauHypotheque;
            this._strNumVoie = pNewAddress._strNumVoie;
            this._strPays = pNewAddress._strPays;
            this._strVoie = pNewAddress._strVoie;
            this._typeVoie = pNewAddress._typeVoie;
        }

        
        #region protected methodes

        #region protected properties
        
        /// <summary>
        /// Tells the serialization base class which element name to use.
        /// </summary>
        public override string TagName { get { return cAdresse.TAGNAME; } }
        #endregion
        #region serialisation
        
        /// <summary>
        /// Writes each text field as an attribute named like its ATTRIBUTES constant, reading
        /// through the getters so the values are already normalized.
        /// </summary>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            base.AddAttributeToNode(pSerialisedNode, "voie-numero", this.strNumVoie, false);
            base.AddAttributeToNode(pSerialisedNode, "voie-extension", this.strExtentionVoie, false);
            // The street type is written with the XML value table, not the display labels that
            // strLigne1 uses.
            base.AddAttributeToNode(pSerialisedNode, "type", cXmlAttributesValues.TypeVoie.ToString(this._typeVoie), false);
            base.AddAttributeToNode(pSerialisedNode, "voie", this.strVoie, false);
            base.AddAttributeToNode(pSerialisedNode, "ligne2", this.strLigne2, false);
            base.AddAttributeToNode(pSerialisedNode, "ligne3", this.strLigne3, false);
            base.AddAttributeToNode(pSerialisedNode, "lieu-dit", this.strLieuDit, false);
            base.AddAttributeToNode(pSerialisedNode, "cdpostal", this.strCodePostal, false);
            base.AddAttributeToNode(pSerialisedNode, "localite", this.strLocalite, false);
            base.AddAttributeToNode(pSerialisedNode, "pays", this.strPays, false);
            base.AddAttributeToNode(pSerialisedNode, "code-departement", this.strCodeDepartement, false);
            base.AddAttributeToNode(pSerialisedNode, "code-commune-insee", this.strCodeCommune, false);
            base.AddAttributeToNode(pSerialisedNode, "code-bureau-hypotheque", this.strCodeBureauHypotheque, false);
            base.AddAttributeToNode(pSerialisedNode, "nom-bureau-hypotheque", this.strNomBureauHypotheque, false);
            base.AddAttributeToNode(pSerialisedNode, "code-bureau-belge-communal", this.strCodeBureauBelgeCommunal, false);
            base.AddAttributeToNode(pSerialisedNode, "code-bureau-belge-provincial", this.strCodeBureauBelgeProvincial, false);
            base.AddAttributeToNode(pSerialisedNode, "code-bureau-belge-cadastre", this.strCodeBureauBelgeCadastre, false);
					
            // The cadastre sub-element is written only when there is at least one cadastre.
            if (this.Cadastres.Items.Count > 0)
            {
				this.Cadastres.Serialize(pSerialisedNode);
			}
        }
        
        /// <summary>
        /// Every value goes through its property setter, so values read from XML are trimmed,
        /// uppercased or truncated as in normal use. Missing attributes become empty strings.
        /// </summary>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            this.strNumVoie =  this.strGetAttributeValue(pDeserialisedNode, "voie-numero", "");
            this.strExtentionVoie = this.strGetAttributeValue(pDeserialisedNode, "voie-extension", "");
            // A "voie-type" attribute, read with the display-label table, takes priority;
            // otherwise "type" is read with the XML value table, and NON_DEFINI is used when
            // neither gives a value.
            string voieStrType = this.strGetAttributeValue(pDeserialisedNode, "voie-type","");
            if (string.IsNullOrEmpty(voieStrType))
                this._typeVoie = cXmlAttributesValues.TypeVoie.FromString(this.strGetAttributeValue(pDeserialisedNode, "type",""), eTypeVoie.NON_DEFINI, true);
            else
                this._typeVoie = cLibellesEnums.TypeVoie.FromString(voieStrType, eTypeVoie.NON_DEFINI, true);

            this.strVoie = this.strGetAttributeValue(pDeserialisedNode, "voie", "");
            this.strLigne2 = this.strGetAttributeValue(pDeserialisedNode, "ligne2", "");
            this.strLigne3 = this.strGetAttributeValue(pDeserialisedNode, "ligne3", "");
            this.strLieuDit = this.strGetAttributeValue(pDeserialisedNode, "lieu-dit", "");
            this.strCodePostal = this.strGetAttributeValue(pDeserialisedNode, "cdpostal", "");
            this.strLocalite =  this.strGetAttributeValue(pDeserialisedNode, "localite", "");
            this.strPays = this.strGetAttributeValue(pDeserialisedNode, "pays", "");
            this.strCodeDepartement = this.strGetAttributeValue(pDeserialisedNode, "code-departement", "");
            this.strCodeCommune = this.strGetAttributeValue(pDeserialisedNode, "code-commune-insee", "");
            this.strCodeBureauHypotheque = this.strGetAttributeValue(pDeserialisedNode, "code-bureau-hypotheque", "");
            this.strNomBureauHypotheque = this.strGetAttributeValue(pDeserialisedNode, "nom-bureau-hypotheque", "");
            this.strCodeBureauBelgeCommunal = this.strGetAttributeValue(pDeserialisedNode, "code-bureau-belge-communal", "");
            this.strCodeBureauBelgeProvincial = this.strGetAttributeValue(pDeserialisedNode, "code-bureau-belge-provincial", "");
            this.strCodeBureauBelgeCadastre = this.strGetAttributeValue(pDeserialisedNode, "code-bureau-belge-cadastre", "");

            // The cadastres are reset before they are read. SelectSingleNode returns null when
            // there is no "cadastres" child, and that null is passed on to Deserialize.
            this.Cadastres = new cCadastreCollection(this);
            this.Cadastres.Deserialize(pDeserialisedNode.SelectSingleNode("cadastres"), false);
        }
        #endregion
        #endregion
	}
}
