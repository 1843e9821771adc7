/*
 * Models the sale price element: a list of payment modalities plus two decimal attributes wrapped
 * in cDecimalBase. The XML serializer reads and writes their ValueForXml text, and callers reach
 * the same objects through the XmlIgnore'd list and decimal properties. The owning element sets
 * i32ExceptionType before calling IsValid. IsValid gathers every problem in one
 * cPrixVente_Exception and attaches it to the caller's container only when something failed.
 */
namespace CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL
{
    public class cPrixVente_Exception : CyteNor.Common.Exceptions.cExceptionBase
    {
        public enum PrixVenteChildrenException { NonDefinie = 0, LstModalitePaiement = 1, PrixTransaction = 2, ChargeAugmentative = 3 }

        public cPrixVente_Exception(int pIType)
            : base(pIType)
        {
        }
    }

    [System.Serializable, System.Xml.Serialization.XmlType(TypeName = "Prix-Vente", Namespace = "http://teleactes.real.not/v2008l")]
    public class cPrixVente
    {
        private System.Collections.Generic.List<CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL.Enum_Modalites_Paiement> _LstModalitepaiement = new System.Collections.Generic.List<CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL.Enum_Modalites_Paiement>();

        /// <summary>
        /// Returns null for an empty list, so no modalite-paiement elements are written. The setter
        /// clears first, so deserialization replaces rather than appends, and null leaves the list
        /// empty.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "modalite-paiement", Order = 0)]
        public CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL.Enum_Modalites_Paiement[] ModalitePaiement
        {
            get
            {
                if (_LstModalitepaiement.Count > 0)
                {
                    return _LstModalitepaiement.ToArray();
                }
                return null;
            }
            set
            {
                _LstModalitepaiement.Clear();
                if (value != null)
                {
                    _LstModalitepaiement.AddRange(value);
                }
            }
        }

        /// <summary>
        /// Exposes the live backing list, which is what IsValid counts. There is no setter, so
        /// callers change the content only through this instance or through the array property.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.Generic.List<CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL.Enum_Modalites_Paiement> LstModalitePaiement
        {
            get
            {
                return _LstModalitepaiement;
            }
        }

        private CyteNor.Common.ComposantGenerique.cDecimalBase _PrixTransaction = new CyteNor.Common.ComposantGenerique.cDecimalBase(11, 2, true);//Validation normale 0+ avec précision N2
        [System.Xml.Serialization.XmlAttribute(AttributeName = "prix-transaction")]
        public string strPrixTransaction
        {
            get
            {
                return _PrixTransaction.ValueForXml;
            }
            set
            {
                _PrixTransaction.ValueForXml = value;
            }
        }

        /// <summary>
        /// Returns the same cDecimalBase instance that the string attribute reads and writes, so a
        /// value set here is what gets serialized as prix-transaction.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CyteNor.Common.ComposantGenerique.cDecimalBase dPrixTransaction
        {
            get
            {
                return _PrixTransaction;
            }
        }

        private CyteNor.Common.ComposantGenerique.cDecimalBase _ChargeAugmentative = new CyteNor.Common.ComposantGenerique.cDecimalBase(11, 3, true);
        [System.Xml.Serialization.XmlAttribute(AttributeName = "charge-augmentative")]
        public string strChargeAugmentative
        {
            get
            {
                return _ChargeAugmentative.ValueForXml;
            }
            set
            {
                _ChargeAugmentative.ValueForXml = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public CyteNor.Common.ComposantGenerique.cDecimalBase dChargeAugmentative
        {
            get
            {
                return _ChargeAugmentative;
            }
        }

        //bolTransfertPropriete
        private bool _bolTransfertPropriete = false;
        [System.Xml.Serialization.XmlAttribute(AttributeName = "transfert-propriete")]
        public bool bolTransfertPropriete
        {
            get
            {
                return _bolTransfertPropriete;
            }
            set
            {
                _bolTransfertPropriete = value;
            }
        }

        /// <summary>
        /// Code assigned by the owning element; it becomes the type of the error container built in
        /// IsValid.
        /// </summary>
        private int _i32ExceptionType;

        [System.Xml.Serialization.XmlIgnore()]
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
        /// Runs every check even after one fails: the non-short-circuit &amp; lets the charge and
        /// modality checks still add their entries. For example, a transaction price rejected by
        /// its decimal check plus an empty modality list gives one container holding whatever the
        /// decimal check recorded and the modality entry, and the method returns false. On success
        /// nothing is added to pPrixVenteActeErrors. That argument must not be null whenever a
        /// check fails, because it is dereferenced then.
        /// </summary>
        public bool IsValid(ref CyteNor.Common.Exceptions.cExceptionBase pPrixVenteActeErrors)
        {
            bool bolAllIsValid = true;

            CyteNor.Common.Exceptions.cExceptionBase PrixVenteErrors = new cPrixVente_Exception(this.i32ExceptionType);


            //Prix transaction
            bool bolIsPrixTransactionValid = this._PrixTransaction.IsValid(ref PrixVenteErrors, PrixVenteLabel.PXTRANSACTION);
            if (bolIsPrixTransactionValid)
            {
                // A negative amount is rejected here only after the decimal check has passed,
                // adding a PrixTransaction entry with its own message.
                if (this._PrixTransaction.dValue < 0)
                {
                    PrixVenteErrors.LstChildrenException.Add(new CyteNor.Common.ComposantGenerique.Xml.DAL.cStringBaseException((int)cPrixVente_Exception.PrixVenteChildrenException.PrixTransaction, "Le prix de la transaction doit être spécifié"));
                    bolAllIsValid = false;
                }
            }
            else
            {
                bolAllIsValid = false;
            }

            //Charge augmentatives
            bolAllIsValid = bolAllIsValid & this._ChargeAugmentative.IsValid(ref PrixVenteErrors, PrixVenteLabel.CHGESAUGMENTATIVE);

            if (this.LstModalitePaiement.Count == 0)
            {
                PrixVenteErrors.LstChildrenException.Add(new CyteNor.Common.ComposantGenerique.Xml.DAL.cStringBaseException((int)cPrixVente_Exception.PrixVenteChildrenException.LstModalitePaiement, PrixVenteLabel.LSTMODPAIEMENT));
                bolAllIsValid = false;
            }

            if (!bolAllIsValid) pPrixVenteActeErrors.LstChildrenException.Add(PrixVenteErrors);

            return bolAllIsValid;
        }

        /// <summary>
        /// Labels passed to the decimal checks, and the message used for the modality entry; this
        /// is the text that ends up in the recorded errors.
        /// </summary>
        private struct PrixVenteLabel
        {
            public const string PXTRANSACTION = "Prix transaction";
            public const string CHGESAUGMENTATIVE = "Charges augmentatives";
            public const string LSTMODPAIEMENT = "Vous n’avez fait aucun choix dans la trame concernant la modalité de paiement";
        }
    }
}
