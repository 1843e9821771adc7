/*
 * Models the deed text as an ordered sequence of XML children: presentation, normalized part,
 * second part, end references and conformity certificate, in that Order. Each single child is kept
 * non-null and stamped with its TexteActeChildrenException code whenever it is replaced, so the
 * errors it reports trace back to the right slot. The paragraph lists are edited directly through
 * XmlIgnore'd properties and exposed to the serializer as arrays. IsValid walks all children into
 * one cTexteActe_Exception and attaches it to the caller only on failure.
 */
namespace CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL
{
    public class cTexteActe_Exception : CyteNor.Common.Exceptions.cExceptionBase
    {
        public enum TexteActeChildrenException { NonDefinie = 0, Presentation = 1, PartieNormalisee = 2, LstDeuxiemePartie = 3, LstRenvoisInfine = 4, LstCertificatConformite = 5, ImageSceau = 6 }

        public cTexteActe_Exception(int pIType)
            : base(pIType)
        {
        }
    }

    [System.Serializable, System.Xml.Serialization.XmlType(TypeName = "Texte-Acte", Namespace = "http://teleactes.real.not/v2008l")]
    public class cTexteActe
    {
        /// <summary>
        /// Code assigned by the owning element and used as the type of the error container built in
        /// IsValid.
        /// </summary>
        private int _i32ExceptionType;

        private CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cPresentation _Presentation = new CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cPresentation();
        /// <summary>
        /// Xml = presentation
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "presentation", Order = 0)]
        public CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cPresentation Presentation
        {
            set
            {
                // Null is replaced with a fresh instance, so IsValid and the other members can
                // always call into this child without a null check.
                if (value != null)
                {
                    _Presentation = value;
                }
                else
                {
                    _Presentation = new CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cPresentation();
                }
                // Re-stamps the code after every assignment. The XML serializer sets a newly read
                // child through this setter, and without this call that child would keep whatever
                // code it arrived with instead of Presentation.
                UpdatePresentation();
            }
            get
            {
                return _Presentation;
            }
        }
        void UpdatePresentation()
        {
            _Presentation.i32ExceptionType = (int)CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cTexteActe_Exception.TexteActeChildrenException.Presentation;
        }

        private CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cPartie_normalisee _PartieNormalisee = new cPartie_normalisee();
        /// <summary>
        /// Xml = partie-normalisee
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "partie-normalisee", Order = 1)]
        public CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cPartie_normalisee PartieNormalisee
        {
            set
            {
                if (value != null)
                {
                    _PartieNormalisee = value;
                }
                else
                {
                    _PartieNormalisee = new cPartie_normalisee();
                }
                // Same pattern: any replacement, including one made during deserialization,
                // receives the PartieNormalisee code.
                UpdatePartieNormalise();
            }
            get
            {
                return _PartieNormalisee;
            }
        }
        void UpdatePartieNormalise()
        {
            _PartieNormalisee.i32ExceptionType = (int)CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cTexteActe_Exception.TexteActeChildrenException.PartieNormalisee;
        }

        private cTexteActeDeuxiemepartie _Deuxiemepartie = new cTexteActeDeuxiemepartie();
        /// <summary>
        /// Xml = deuxieme-partie
        /// </summary>
        [System.Xml.Serialization.XmlElement("deuxieme-partie", Order = 2)]
        public cTexteActeDeuxiemepartie Deuxiemepartie
        {
            get
            {
                return _Deuxiemepartie;
            }
            set
            {
                if (value != null)
                {
                    _Deuxiemepartie = value;
                }
                else
                {
                    _Deuxiemepartie = new cTexteActeDeuxiemepartie();
                }
                // The second part is stamped with LstDeuxiemePartie, so its errors are reported
                // under that code.
                UpdateDeuxiemePartie();
            }
        }
        void UpdateDeuxiemePartie()
        {
            _Deuxiemepartie.i32ExceptionType = (int)CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cTexteActe_Exception.TexteActeChildrenException.LstDeuxiemePartie; ;
        }

        private System.Collections.Generic.List<CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe> _lstRenvoisInfine = new System.Collections.Generic.List<CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe>();
        /// <summary>
        /// Xml = renvois-in-fine
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("par", IsNullable = false)]
        [System.Xml.Serialization.XmlArray(ElementName = "renvois-in-fine", Order = 3)]
        public CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe[] RenvoisInfineForXML
        {
            get
            {
                // An empty list gives null, so no renvois-in-fine wrapper is written at all.
                if (_lstRenvoisInfine.Count > 0)
                {
                    return _lstRenvoisInfine.ToArray();
                }
                return null;
            }
            set
            {
                _lstRenvoisInfine.Clear();
                if (value != null)
                {
                    _lstRenvoisInfine.AddRange(value);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.Generic.List<CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe> LstRenvoisInfine
        {
            get
            {
                return _lstRenvoisInfine;
            }
        }

        private System.Collections.Generic.List<CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe> _lstCertificatConformite = new System.Collections.Generic.List<CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe>();
        /// <summary>
        /// Xml = certificat-conformite
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("par", IsNullable = false)]
        [System.Xml.Serialization.XmlArray(ElementName = "certificat-conformite", Order = 4)]
        public CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe[] CertificatConformiteForXML
        {
            get
            {
                // Unlike the end references, this always returns an array, so an empty list still
                // writes an empty certificat-conformite element.
                return _lstCertificatConformite.ToArray();
            }
            set
            {
                _lstCertificatConformite.Clear();
                if (value != null)
                {
                    _lstCertificatConformite.AddRange(value);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.Generic.List<CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe> LstCertificatConformite
        {
            get
            {
                return _lstCertificatConformite;
            }
        }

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
        /// The fields already hold default children before this body runs, so these calls stamp
        /// codes on those defaults. The order of the three calls does not matter, since each
        /// touches a different child.
        /// </summary>
        public cTexteActe()
        {
            UpdatePartieNormalise();
            UpdatePresentation();
            UpdateDeuxiemePartie();
        }

        /// <summary>
        /// The three single children are validated unconditionally with the non-short-circuit
        /// &amp;, so each adds its own errors, and any rule on whether a child is required lives
        /// inside that child. The conformity certificate is the only part checked for emptiness
        /// here. Example: an empty certificate list and one failing end reference give the
        /// certificate entry plus whatever that paragraph records, and the method returns false.
        /// </summary>
        public bool IsValid(ref CyteNor.Common.Exceptions.cExceptionBase pTexteActeErrors)
        {
            bool bolAllIsValid = true;

            CyteNor.Common.Exceptions.cExceptionBase TexteActeException = new cTexteActe_Exception(this.i32ExceptionType);

            //Presentation (non obligatoire)
            bolAllIsValid = bolAllIsValid & _Presentation.IsValid(ref TexteActeException);

            //Partie normalisee (non obligatoire)
            bolAllIsValid = bolAllIsValid & _PartieNormalisee.IsValid(ref TexteActeException);

            //Deuxieme partie (non obligatoire)
            bolAllIsValid = bolAllIsValid & _Deuxiemepartie.IsValid(ref TexteActeException);

            //Certificat de conformite
            if (_lstCertificatConformite.Count == 0)
            {
                TexteActeException.LstChildrenException.Add(new CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagrapheException((int)cTexteActe_Exception.TexteActeChildrenException.LstCertificatConformite, TexteActeLabel.CERTIFICAT_CONFORMITE));
                bolAllIsValid = false;
            }
            else
            {
                //CAS ENFANTS MULTIPLE
                foreach (CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe Par in _lstCertificatConformite)
                {
                    // Each certificate paragraph is stamped with the LstCertificatConformite code
                    // right before its own check, so its errors carry that code whatever it held
                    // before.
                    Par.i32ExceptionType = Par.i32ExceptionType = (int)cTexteActe_Exception.TexteActeChildrenException.LstCertificatConformite;
                    bolAllIsValid = bolAllIsValid & Par.IsValid(ref TexteActeException);
                }
            }

            // End references are optional: an empty list skips this loop and adds nothing.
            foreach (CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe Par in _lstRenvoisInfine)
            {
                Par.i32ExceptionType = (int)cTexteActe_Exception.TexteActeChildrenException.LstRenvoisInfine;
                bolAllIsValid = bolAllIsValid & Par.IsValid(ref TexteActeException);
            }

            if (!bolAllIsValid) pTexteActeErrors.LstChildrenException.Add(TexteActeException);

            return bolAllIsValid;
        }

        public int i32GetSecondPartPagesCount()
        {
            return 0;
        }

        /// <summary>
        /// Delegates to the normalized part's I32PagesCount; the setter keeps that child non-null,
        /// so no check is needed here.
        /// </summary>
        public int i32GetNormalizedPartPagesCount()
        {
            return _PartieNormalisee.I32PagesCount;
        }

        /// <summary>
        /// Messages placed in the error entries; CERTIFICAT_CONFORMITE is the text recorded when
        /// there is no certificate paragraph.
        /// </summary>
        private struct TexteActeLabel
        {
            public const string DEUXIEME_PARTIE = "La deuxième partie de l'acte est vide";
            public const string CERTIFICAT_CONFORMITE = "L'acte ne comprend aucun certificat de conformité";
        }
    }
}
