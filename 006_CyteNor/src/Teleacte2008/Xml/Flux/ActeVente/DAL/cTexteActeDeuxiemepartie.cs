/*
 * Models the deed's second part as three paragraph lists: free paragraphs, a wrapped identity
 * certificate, then more free paragraphs. The serializer sees arrays, while code edits the lists
 * through XmlIgnore'd properties that return the live instances. IsValid stamps each paragraph
 * with the code of its list before validating it.
 */
using System.Xml.Serialization;

namespace CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL
{
    public class cTexteActeDeuxiemePartie_Exception : CyteNor.Common.Exceptions.cExceptionBase
    {
        public enum DeuxiemePariteChildrenException { Par = 0, Certificatidentiteparties = 1,Par1=2}

        public cTexteActeDeuxiemePartie_Exception(int pIType)
            : base(pIType)
        {
        }
    }

    [System.Serializable, System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://teleactes.real.not/v2008l")]
    public class cTexteActeDeuxiemepartie
    {
        private System.Collections.Generic.List<CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe> _lstPar = new System.Collections.Generic.List<CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe>();

        /// <summary>
        /// The Order values write these par elements first, the certificat-identite-parties wrapper
        /// second and the Par1 par elements last. Both lists therefore share the par element name
        /// and are told apart by their position around the wrapper.
        /// </summary>
        [XmlElement("par", Order = 0)]
        public CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe[] Par
        {
            get { return _lstPar.ToArray(); }
            // The setter appends without clearing, so assigning twice keeps both arrays'
            // paragraphs; the certificate setter below clears first and replaces instead.
            set { if (value != null) { _lstPar.AddRange(value); } }
        }

        [XmlIgnore()]
        public System.Collections.Generic.List<CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe> lstParPartieDeveloppee1
        {
            get { return _lstPar; }
        }

        System.Collections.Generic.List<CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe> _lstCertificatidentiteparties = new System.Collections.Generic.List<CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe>();

        /// <summary>
        /// Xml = certificat-identite-parties
        /// </summary>
        [XmlArrayItem("par", IsNullable = false)]
        [XmlArray("certificat-identite-parties", Order = 1)]
        public CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe[] Certificatidentiteparties
        {
            // Always returns an array, so an empty list still writes an empty
            // certificat-identite-parties wrapper, while empty Par and Par1 arrays write no
            // elements.
            get { return _lstCertificatidentiteparties.ToArray(); }
            set { _lstCertificatidentiteparties.Clear(); if (value != null) { _lstCertificatidentiteparties.AddRange(value); } }
        }

        [XmlIgnore()]
        public System.Collections.Generic.List<CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe> lstCertificatidentiteparties
        {
            get { return _lstCertificatidentiteparties; }
           
        }

        private System.Collections.Generic.List<CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe> _lstPar1 = new System.Collections.Generic.List<CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe>();

        [XmlElement("par", Order = 2)]
        public CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe[] Par1
        {
            get { return _lstPar1.ToArray(); }
            // Appends like Par: earlier content is kept, and null adds nothing.
            set { if (value != null) { _lstPar1.AddRange(value); } }
        }

        [XmlIgnore()]
        public System.Collections.Generic.List<CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe> lstParPartieDeveloppee2
        {
            get { return _lstPar1; }
        }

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
        /// None of the three lists is required, so with all lists empty the loops do nothing and
        /// the method returns true without touching pDeuximePartieErrors. Each paragraph gets its
        /// list's code (Par 0, Certificatidentiteparties 1, Par1 2) before its check, and &amp;
        /// keeps validating after a failure. Two bad paragraphs in different lists put both errors,
        /// with different codes, into one container.
        /// </summary>
        public bool IsValid(ref CyteNor.Common.Exceptions.cExceptionBase pDeuximePartieErrors)
        {
            bool bolAllIsValid = true;

            CyteNor.Common.Exceptions.cExceptionBase DeuxiemenPartieErrors = new cTexteActeDeuxiemePartie_Exception(i32ExceptionType);

            //PAR
            foreach (CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe Par in _lstPar)
            {
                Par.i32ExceptionType = (int)cTexteActeDeuxiemePartie_Exception.DeuxiemePariteChildrenException.Par;
                bolAllIsValid = bolAllIsValid & Par.IsValid(ref DeuxiemenPartieErrors);
            }

            foreach (CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe Par in _lstCertificatidentiteparties)
            {
                Par.i32ExceptionType = (int)cTexteActeDeuxiemePartie_Exception.DeuxiemePariteChildrenException.Certificatidentiteparties;
                bolAllIsValid = bolAllIsValid & Par.IsValid(ref DeuxiemenPartieErrors);
            }

            foreach (CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cParagraphe Par in _lstPar1)
            {
                Par.i32ExceptionType = (int)cTexteActeDeuxiemePartie_Exception.DeuxiemePariteChildrenException.Par1;
                bolAllIsValid = bolAllIsValid & Par.IsValid(ref DeuxiemenPartieErrors);
            }

            // The container joins the caller's errors only when some paragraph failed.
            if (!bolAllIsValid) pDeuximePartieErrors.LstChildrenException.Add(DeuxiemenPartieErrors);

            return bolAllIsValid;
        }
    }
}
