/*
 * Represents one property within a sale act, serialized as the immeuble element followed by
 * repeated vendeur, declaration-fiscale and droit-acquereur elements. The immeuble is kept
 * non-null and is stamped with its exception type on construction and on every assignment. Sellers
 * are stored as cAlphaNumeric wrappers built by CreateInstance and are exposed to XML as plain
 * strings. Declarations and buyer rights are kept as object lists with array views for
 * serialization. CleanBeforeSign, which the owning filing calls for each property, passes the
 * cleanup to the immeuble only.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Exceptions;
using System.Xml.Serialization;
using CyteNor.Teleacte2008.Xml.Flux.ActeVente.BAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using TypeExceptionException = CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cTeleacteExceptions;
using CyteNor.Teleacte.Base;


#endregion

namespace CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL
{
    [Serializable]
    [XmlTypeAttribute(TypeName = "Immeuble-Acte", Namespace = "http://teleactes.real.not/v2008l")]
    public class cImmeubleActe
    {
      
        public cImmeubleActe()
        {
            // The default immeuble from the field initializer stays unstamped until this call.
            UpdateImmeuble();
        }

        private cImmeuble_Type _Immeuble = new cImmeuble_Type();
        [XmlElement(ElementName = "immeuble", Order = 0)]
        public cImmeuble_Type Immeuble
        {
            get
            {
                return _Immeuble;
            }
            set
            {
                if (value != null)
                {
                    _Immeuble = value;
                }
                else
                {
                    // Null is replaced by a new immeuble, and UpdateImmeuble then stamps whichever
                    // instance is now held.
                    _Immeuble = new cImmeuble_Type();
                }
                UpdateImmeuble();
            }
        }//Fin propriété 

        /// <summary>
        /// On met le type de l'exeption à jour
        /// </summary>
        private void UpdateImmeuble()
        {
            _Immeuble.i32ExceptionType = (int)TypeExceptionException.Immeuble;
        }
        #region droit et calcul
        /// <summary>
        /// Sellers are held as wrappers, so every seller value passes through cAlphaNumeric's XML
        /// form in both directions.
        /// </summary>
        private List<cAlphaNumeric> _lstVendeur = new List<cAlphaNumeric>();
        [XmlElement(ElementName = "vendeur", Order = 1)]
        public String[] VendeurForXML
        {
            get
            {
                // Each seller is written as its strXmlValue text; an empty list returns null, so
                // no vendeur element is written.
                if (_lstVendeur.Count > 0)
                {
                    String [] strTab = new String[_lstVendeur.Count];
                    for (int i = 0; i < _lstVendeur.Count; i++)
                    {
                        strTab[i] = _lstVendeur[i].strXmlValue;
                    }
                    return strTab;
                }
                else return null;
            }
            set
            {
                // Assigning replaces all sellers. Every incoming string is wrapped through
                // AddVendeur, so sellers read from XML and sellers added in code are built the
                // same way.
                _lstVendeur.Clear();

                if (value != null)
                {
                    foreach (String X in value)
                    {
                        AddVendeur(X);
                    }
                }
            }
        }

        public void AddVendeur(String CurrentValue)
        {
            // The value is set through strXmlValue, the same member the getter reads back.
            cAlphaNumeric current = CreateInstance();
            current.strXmlValue = CurrentValue;
            _lstVendeur.Add(current);
            
        }

        private cAlphaNumeric CreateInstance()
        {
            // Every seller wrapper uses these same constructor arguments.
            return new cAlphaNumeric(1, 10, 2, true);
        }

        [XmlIgnore()]
        public List<cAlphaNumeric> LstVendeur
        {
            get
            {
                return _lstVendeur;
            }
        }
        private List<cDeclaration_Fiscale_Type> _lstDeclarationFiscale = new List<cDeclaration_Fiscale_Type>();
        [XmlElement(ElementName = "declaration-fiscale", Order = 2)]
        public cDeclaration_Fiscale_Type[] DeclarationFiscaleForXML
        {
            get
            {
                // Returns a copy array; an empty list gives null and omits the element.
                if (_lstDeclarationFiscale.Count > 0)
                {
                    cDeclaration_Fiscale_Type[] tabDeclarations = new cDeclaration_Fiscale_Type[_lstDeclarationFiscale.Count];
                    _lstDeclarationFiscale.CopyTo(tabDeclarations);

                    return tabDeclarations;
                }
                else return null;
            }
            set
            {
                _lstDeclarationFiscale.Clear();

                if (value != null)
                {
                    foreach (cDeclaration_Fiscale_Type X in value)
                    {
                        _lstDeclarationFiscale.Add(X);
                    }
                }
            }
        }
        [XmlIgnore()]
        public List<cDeclaration_Fiscale_Type> LstDeclarationFiscale
        {
            get
            {
                return _lstDeclarationFiscale;
            }
        }
        private List<cDroit_Acquereur_Type> _lstDroitAcquereur = new List<cDroit_Acquereur_Type>();
        [XmlElement(ElementName = "droit-acquereur", Order = 3)]
        public cDroit_Acquereur_Type[] DroitAcquereurForXML
        {
            get
            {
                if (_lstDroitAcquereur.Count > 0)
                {
                    cDroit_Acquereur_Type[] tabDroits = new cDroit_Acquereur_Type[_lstDroitAcquereur.Count];
                    _lstDroitAcquereur.CopyTo(tabDroits);

                    return tabDroits;
                }
                else return null;
            }
            set
            {
                // Assignment clears first, so droit-acquereur elements read from XML replace any
                // existing rights.
                _lstDroitAcquereur.Clear();

                if (value != null)
                {
                    foreach (cDroit_Acquereur_Type X in value)
                    {
                        _lstDroitAcquereur.Add(X);
                    }
                }
            }
        }
		[XmlIgnore()]
		public List<cDroit_Acquereur_Type> LstDroitAcquereur
		{
			get
			{
				return _lstDroitAcquereur;
			}
		}
			#endregion

		/// <summary>
		/// Defaults to 0; nothing in this class assigns it apart from its own setter.
		/// </summary>
		private int _i32ExceptionType = 0;
		
		/// <summary>
		/// donne le type d'exception (A ou B) de l'immeuble
		/// </summary>
		[XmlIgnore()]
		internal int i32ExceptionType
		{
			get
			{
				return _i32ExceptionType;
			}
			set
			{
				_i32ExceptionType = value;
			}
        }

        /// <summary>
        /// User-facing messages for the property rules: at least one seller, seller references to a
        /// party identifier, and at least one buyer right.
        /// </summary>
        private struct ImmeubleActeLabel
        {
			public const String ImmeubleActe_VendeurRequired = "Au moins un vendeur doit être spécifié pour un immeuble";
			public const String msg_IO_IdvendeurInvalide = "Référence à l'identifiant d'une des parties";
			public const String ImmeubleActe_DroitAcquereurRequired = "Au moins un droit acquereur doit être spécifié pour un immeuble";							
        }

        /// <summary>
        /// Builds a wrapper with the same arguments as CreateInstance.
        /// </summary>
        private CyteNor.Common.ComposantGenerique.cAlphaNumeric CreateInstanceAlphaNumeric()
{
          return new CyteNor.Common.ComposantGenerique.cAlphaNumeric(1, 10, 2, true);
}

        /// <summary>
        ///  Nettoie le xml rempli avant la signature
        /// </summary>
        public void CleanBeforeSign()
        {
            // Sellers, declarations and buyer rights are left as they are.
            _Immeuble.CleanBeforeSign();
        }
		}

   
}
