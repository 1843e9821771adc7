/*
 * Models a sale-deed filing as the ordered elements redacteur, prix-vente, droits, parties,
 * immeuble-acte, texte-acte and SignedTexteActe. The setters never leave a single child null: null
 * is replaced with a fresh instance. The constructor and every setter stamp each child with its
 * fixed exception type from cTeleacteExceptions. Collections are kept in lists for code and
 * exposed as arrays for serialization. Before signing, callers use CleanBeforeSign to pass the
 * cleanup down to immeubles and parties, and SetNullValueToTexteActe to drop the text.
 */
using System;
using System.Xml.Serialization;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.Exceptions;
using CyteNor.Teleacte.Base;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using CyteNor.Teleacte2008.Xml.Flux.ActeVente.BAL;
using System.Collections.Generic;
using TypeExceptionException = CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cTeleacteExceptions;
using System.Windows.Forms;

namespace CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL
{
	[Serializable]
    [XmlTypeAttribute(TypeName = "Formalite-Acte-De-Vente", Namespace = "http://teleactes.real.not/v2008l")]
    public class cFormalite_Acte_Vente_Type
    {
        /// <summary>
        /// The field initializers create the children unstamped; these calls give each child its
        /// exception type.
        /// </summary>
        public cFormalite_Acte_Vente_Type()
        {
            UpdatePrixVente();
            UpdateRedacteur();
            UpdateTexte();
        }

        /// <summary>
        /// le texte signé n'est pas enregistré dans le teleacte
        /// il est récupéré dans le teleacte et mis en forme par le front office
        /// </summary>
		private string _signedTexteActe;       
        private int _i32ExceptionType = 0;

		private cRedacteur _Redacteur = new cRedacteur();
		[XmlElement(ElementName = "redacteur",Order = 0)]
		public cRedacteur Redacteur
		{
			get
			{
				return _Redacteur;
			}
			set
			{ 
				// Null is swapped for a new empty writer, and the stamp is reapplied because the
				// incoming object may carry any exception type.
				if(value != null)
				{
					_Redacteur = value;
				}
				else
				{
					_Redacteur = new cRedacteur();
				}
				UpdateRedacteur();
			}
		}//Fin propriété 

		/// <summary>
		/// On met le type de l'exeption à jour
		/// </summary>
		private void UpdateRedacteur()
		{
			_Redacteur.i32ExceptionType = (int)TypeExceptionException.Redacteur;
        }
        private cPrixVente _PrixVente = new cPrixVente();
		[XmlElement(ElementName = "prix-vente",Order = 1)]
		public cPrixVente PrixVente
		{
			get
			{
				return _PrixVente;
			}
			set
			{ 
				if(value != null)
				{
					_PrixVente = value;
				}
				else
				{
					_PrixVente = new cPrixVente();
				}
				UpdatePrixVente();
			}
		}//Fin propriété 

		/// <summary>
		/// On met le type de l'exception à jour
		/// </summary>
		private void UpdatePrixVente()
		{
			_PrixVente.i32ExceptionType = (int)TypeExceptionException.PrixVente;
        }
        private List<cDroits_Type> _lstDroits = new List<cDroits_Type>(); 
		[XmlElement(ElementName = "droits",Order = 2)]
		public cDroits_Type[] DroitsForXML
		{
			get
			{			   				
				// Returns a fresh array, so resizing it does not change the list; an empty list
				// gives null, which keeps the element out of the XML.
				if (_lstDroits.Count>0){
				cDroits_Type[] tabDroits =new cDroits_Type[_lstDroits.Count];
				_lstDroits.CopyTo(tabDroits);
				return tabDroits;
				}
				else return null;   			
			}
			set
			{
				// Assignment replaces the contents rather than appending; null just empties the
				// list.
				_lstDroits.Clear();
				
				if( value != null)
				{
					foreach(cDroits_Type X in value)
					{
						_lstDroits.Add(X);
					}
				}
			}
        }
        /// <summary>
        /// This is the live list for code. It has no setter, so the list object itself is never
        /// replaced.
        /// </summary>
        [XmlIgnore()]
        public List<cDroits_Type> LstDroits
        {
            get
            {
                return _lstDroits;
            }
        }
        private List<cPartiesActe> _lstParties = new List<cPartiesActe>(); 
		[XmlElement(ElementName = "parties",Order = 3)]
		public cPartiesActe[] PartiesForXML
		{
			get
			{			   				
				if (_lstParties.Count>0){
					cPartiesActe[] tabParties = new cPartiesActe[_lstParties.Count];
					_lstParties.CopyTo(tabParties);

					return tabParties;
				}
				else return null;   			
			}
			set
			{
				_lstParties.Clear();
				
				if( value != null)
				{
					foreach(cPartiesActe X in value)
					{
						_lstParties.Add(X);
					}
				}
			}
        }
        [XmlIgnore()]
        public List<cPartiesActe> LstParties
        {
            get
            {
                return _lstParties;
            }
        }
        private List<cImmeubleActe> _lstImmeubleActe = new List<cImmeubleActe>(); 
		[XmlElement(ElementName = "immeuble-acte",Order = 4)]
		public cImmeubleActe[] ImmeubleActeForXML
		{
			get
			{			   				
				if (_lstImmeubleActe.Count>0){
					cImmeubleActe[] tabImmeubles = new cImmeubleActe[_lstImmeubleActe.Count];
					_lstImmeubleActe.CopyTo(tabImmeubles);

					return tabImmeubles;
				}
				else return null;   			
			}
			set
			{
				_lstImmeubleActe.Clear();
				
				if( value != null)
				{
					foreach(cImmeubleActe X in value)
					{
						_lstImmeubleActe.Add(X);
					}
				}
			}
        }
        [XmlIgnore()]
        public List<cImmeubleActe> LstImmeubleActe
        {
            get
            {
                return _lstImmeubleActe;
            }
        }
        private cTexteActe _TexteActe = new cTexteActe();
		[XmlElement(ElementName = "texte-acte",Order = 5)]
		public cTexteActe TexteActe
		{
			get
			{
				return _TexteActe;
			}
			set
			{ 
				if(value != null)
				{
					_TexteActe = value;
				}
				else
				{
					_TexteActe = new cTexteActe();
				}
				UpdateTexte();
			}
		}//Fin propriété 

		/// <summary>
		/// On met le type d'exception à jour 
		/// </summary>
		private void UpdateTexte()
		{
			_TexteActe.i32ExceptionType =(int)TypeExceptionException.Texte;
		}

		/// <summary>
        /// On enlève la ref au texte de l'acte XML avant signature
		/// </summary>
		public void SetNullValueToTexteActe()
		{
			// After this the TexteActe getter returns null and the element is left out of the XML;
			// assigning TexteActe again brings back a stamped instance.
			_TexteActe = null ;
        }

        /// <summary>
        /// Stays null until set, so the element is omitted until signed text is stored.
        /// </summary>
        [XmlElement(ElementName = "SignedTexteActe", Order = 6)]
        public String SignedTexteActe
        {
            get
            {
                return _signedTexteActe;
            }
            set
            {
                _signedTexteActe = value;
            }
        }

        /// <summary>
        /// Unlike the children's internal stamps, this one is public; nothing in this class reads
        /// it.
        /// </summary>
        [XmlIgnore()]
        public int i32ExceptionType
        {
            get { return _i32ExceptionType; }
            set { _i32ExceptionType = value; }
        }

        /// <summary>
        ///  Nettoie le xml rempli avant la signature
        /// </summary>
        public void CleanBeforeSign()
        {
			/// <summary>
			/// On enlève le XML avant la signature
			/// </summary>
            foreach (cImmeubleActe pImmeuble in _lstImmeubleActe) 
            {
                // Only immeubles and parties are cleaned; writer, price, droits and text are not
                // touched here.
                pImmeuble.CleanBeforeSign();
            }
            foreach (cPartiesActe pPartie in _lstParties)
            {
                pPartie.CleanBeforeSign();
            }
        }

		/// <summary>
		/// Messages for the act-level rules: droits table generated, at least one immeuble, at
		/// least two parties, and all immeubles under the same conservation.
		/// </summary>
		private struct ActeVentelabel
		{
			public const String msg_DROIT_COUNT = "Vous n’avez pas généré le tableau des droits";
			public const String msg_IO_Immeubcount = "Il faut spécifier au moins un immeuble dans l'acte";
			public const String msg_IO_PartieCount = "Il faut spécifier au minimum deux parties dans l'acte (vendeur et acquéreur pour un acte de vente)";
            public const String msg_DiffrentConservation = "Votre acte porte sur des immeubles ne dépendant pas de la même conservation, il ne peut pas être télépublié.";
		}

    }	
}
