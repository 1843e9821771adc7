/*
 * Represents a paragraph element for XML serialization. It holds formatting attributes, its own
 * text runs, and nested br, par and table children. Both collections live in lists, and
 * XmlSerializer reads and writes them through array properties. Numeric attributes are held in
 * cNumerique wrappers: their string forms go to and from the XML, and IsValid checks them. IsValid
 * also validates every child and attaches a single exception node to the caller's exception when
 * anything fails. bolHasSameStyle compares formatting between two paragraphs, and
 * extractParAndChildParText flattens the text of a paragraph tree.
 */
using System;
using System.Xml.Serialization;
using CyteNor.Common.ComposantGenerique;
using System.Collections.Generic;
using CyteNor.Common.Core;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
using CyteNor.Common.Exceptions;
using System.Diagnostics;
using System.Text;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
	/// <remarks/>
	[System.Xml.Serialization.XmlRootAttribute("par", Namespace="http://teleactes.real.not/v2008l", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute("Paragraphe", Namespace="http://teleactes.real.not/v2008l")]
	[Serializable]
	public class cParagraphe : cParagrapheStyleBase
	{
        /// <summary>
        /// Passed to the cParagrapheException that IsValid builds, so errors from this paragraph
        /// carry this type value.
        /// </summary>
        private int _i32ExceptionType;

        /// <summary>
        /// Field initializers run before this body, so a new paragraph ends up with niveau "corps"
        /// rather than the empty string its field starts with.
        /// </summary>
        public cParagraphe()
        {
            _bolNormalise = BAL.@bool.non;
            _strNiveau = "corps";
        }

        /// <summary>
        /// The indent and spacing attributes read and write these wrappers' string forms, and
        /// IsValid checks each one under its own label.
        /// </summary>
        private CyteNor.Common.ComposantGenerique.cNumerique _Retrait1ligne = new CyteNor.Common.ComposantGenerique.cNumerique(0, 10, 13, false, true);
        private CyteNor.Common.ComposantGenerique.cNumerique _Interligneavant = new CyteNor.Common.ComposantGenerique.cNumerique(0, 10, 14, false, true);
        private CyteNor.Common.ComposantGenerique.cNumerique _Interligneapres = new CyteNor.Common.ComposantGenerique.cNumerique(0, 10, 15, false, true);

        /// <summary>
        /// Keeps br, par and table children in one list so their relative order is preserved. Text
        /// runs are kept separately in _lstTexts, so these lists do not record how text was
        /// interleaved with child elements.
        /// </summary>
        private List<cParagrapheStyleBase> _lstParagraphesStylesBases = new List<cParagrapheStyleBase>();
        private List<string> _lstTexts = new List<string>();

        /// <summary>
        /// Each XmlElement entry maps a child's runtime type to its element name. The getter
        /// returns null when there are no children, so no child elements are written. Because it
        /// returns an array copy, editing that array does not change the paragraph; use
        /// LstParagraphesStylesBases for in-place changes.
        /// </summary>
        [XmlElement("br", typeof(cBr), Order = 0)]
        [XmlElement("par", typeof(cParagraphe), Order = 0)]
        [XmlElement("table", typeof(cTable), Order = 0)]
        public cParagrapheStyleBase[] ParagraphesStylesBasesForXml
        {
            get
            {
                if (_lstParagraphesStylesBases.Count > 0)
                {
                    return _lstParagraphesStylesBases.ToArray();
                }
                return null;
            }
            set
            {
                // Clearing first makes an assignment replace the children instead of appending to
                // them, and a null value leaves the paragraph with no children.
                _lstParagraphesStylesBases.Clear();
                if (value != null)
                {
                    _lstParagraphesStylesBases.AddRange(value);
                }
            }
        }
        /// <summary>
        /// Returns the live list, so additions are seen by serialization, IsValid and the text
        /// extraction.
        /// </summary>
        [XmlIgnore]
        public List<cParagrapheStyleBase> LstParagraphesStylesBases
        {
            get
            {
                return _lstParagraphesStylesBases;
            }
        }


        /// <summary>
        /// XmlText gathers the element's text nodes into this array on read and writes them back as
        /// text on output. A null return when the list is empty writes no text.
        /// </summary>
        [XmlText]
        public string[] TextsForXml
        {
            get
            {
                if (_lstTexts.Count > 0)
                {
                    return _lstTexts.ToArray();
                }
                return null;
            }
            set
            {
                // The setter builds a new list instead of clearing the old one. A list obtained
                // earlier from LstTexts therefore stops reflecting this paragraph's text once the
                // setter runs.
                _lstTexts = new List<string>();
                if (value != null)
                {
                    foreach (string text in value)
                    {
                        _lstTexts.Add(text);
                    }
                }
            }
        }
        [XmlIgnore]
        public List<string> LstTexts
        {
            get
            {
                return _lstTexts;
            }
        }



        private BAL.@bool _bolNormalise = BAL.@bool.non;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "normalise")]
        public BAL.@bool bolNormalise
        {
            get { return _bolNormalise; }
            set { _bolNormalise = value; }
        }

        /// <summary>
        /// The page number is exposed as a positiveInteger attribute through the wrapper's string
        /// form and checked in IsValid under the PAGE label.
        /// </summary>
        private cNumerique _strPage = new cNumerique(0, 10, 4, true, true);

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "page", DataType = "positiveInteger")]
        public string strPage
        {
            get { return _strPage.strValueForXml; }
            set { _strPage.strValue = value; }
        }

        private String _strNiveau = string.Empty;

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "niveau")]
        public string strNiveau
        {
            get { return _strNiveau; }
            set { _strNiveau = value; }
        }

        private String _strPolice = string.Empty;

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "police")]
        public string strPolice
        {
            get { return _strPolice; }
            set { _strPolice = value; }
        }

        private cNumeriqueDelimite _strTaille = new cNumeriqueDelimite(0, 10,
                                                7, false, true, 7, 73,
                                                12);

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "taille", DataType = "positiveInteger")]
        public string strTaille
        {
            get { return _strTaille.strValueForXml; }
            set { ((cNumerique)_strTaille).strValue = value; }
        }

        /// <summary>
        /// The default gras is written only when GraisseSpecified is true. XmlSerializer uses that
        /// flag to decide whether to emit the attribute and sets it when reading one. Assigning
        /// Graisse also sets it.
        /// </summary>
        private ParagrapheGraisse _Graisse = ParagrapheGraisse.gras;

        private bool _GraisseSpecified = false;

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "graisse")]
        public ParagrapheGraisse Graisse
        {
            get { return _Graisse; }
            set { _Graisse = value; GraisseSpecified = true; }
        }
        [XmlIgnore()]
        public bool GraisseSpecified
        {
            get { return _GraisseSpecified; }
            set { _GraisseSpecified = value; }
        }

        private BAL.@bool _bolItalique = BAL.@bool.non;

        private bool _ItaliqueSpecified = false;

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "italique")]
        public BAL.@bool bolItalique
        {
            get { return _bolItalique; }
            set { _bolItalique = value; bolItaliqueSpecified = true; }
        }
        [XmlIgnore()]
        public bool bolItaliqueSpecified
        {
            get { return _ItaliqueSpecified; }
            set { _ItaliqueSpecified = value; }
        }

        private BAL.@bool _bolSouligne = BAL.@bool.non;

        private bool _SouligneSpecified = false;

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "souligne")]
        public BAL.@bool bolSouligne
        {
            get { return _bolSouligne; }
            set { _bolSouligne = value; bolSouligneSpecified = true; }
        }
        [XmlIgnore()]
        public bool bolSouligneSpecified
        {
            get { return _SouligneSpecified; }
            set { _SouligneSpecified = value; }
        }

        /// <summary>
        /// Like Graisse, the default auto is only written once Interligne has been assigned or read
        /// from XML.
        /// </summary>
        private ParagrapheInterligne _Interligne = ParagrapheInterligne.auto;

        private bool _InterligneSpecified = false;

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "interligne")]
        public ParagrapheInterligne Interligne
        {
            get { return _Interligne; }
            set { _Interligne = value; InterligneSpecified = true; }
        }
        [XmlIgnore()]
        public bool InterligneSpecified
        {
            get { return _InterligneSpecified; }
            set { _InterligneSpecified = value; }
        }

        /// <summary>
        /// The default centre is emitted only after Alignement has been assigned or deserialized,
        /// which sets AlignementSpecified.
        /// </summary>
        private ParagrapheAlignement _Alignement = ParagrapheAlignement.centre;

        private bool _AlignementSpecified = false;

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "alignement")]
        public ParagrapheAlignement Alignement
        {
            get { return _Alignement; }
            set { _Alignement = value; AlignementSpecified = true; }
        }
        [XmlIgnore()]
        public bool AlignementSpecified
        {
            get { return _AlignementSpecified; }
            set { _AlignementSpecified = value; }
        }

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "retrait-1ligne", DataType = "positiveInteger")]
        public string strRetrait1ligne
        {
            get { return _Retrait1ligne.strValueForXml; }
            set { _Retrait1ligne.strValue = value; }
        }

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "interligne-avant", DataType = "positiveInteger")]
        public string strInterligneAvant
        {
            get { return _Interligneavant.strValueForXml; }
            set { _Interligneavant.strValue = value; }
        }

        /// <remarks/>
        [XmlAttributeAttribute(AttributeName = "interligne-apres", DataType = "positiveInteger")]
        public string strInterligneApres
        {
            get { return _Interligneapres.strValueForXml; }
            set { _Interligneapres.strValue = value; }
        }

        [XmlIgnore]
        public int i32ExceptionType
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
        /// Collects every problem into one fresh exception node, e. Because bool &amp;= does not
        /// short-circuit, every numeric check and every child's IsValid still runs after a failure.
        /// Children report into e rather than into pExceptions. For example, with an invalid page
        /// and an invalid taille, both checks run against e, and e is added once to
        /// pExceptions.LstChildrenException. pExceptions is dereferenced only on failure.
        /// </summary>
        public override bool IsValid(ref cExceptionBase pExceptions)
		{
            bool bolRetour = true;
            cExceptionBase e = new cParagrapheException(i32ExceptionType);

            bolRetour &= _strPage.IsValid(ref e, ParagrapheLabel.PAGE);
            bolRetour &= _Interligneavant.IsValid(ref e, ParagrapheLabel.INTERLIGNEAVT);
            bolRetour &= _Interligneapres.IsValid(ref e, ParagrapheLabel.INTERLIGNEAPRES);
            bolRetour &= _Retrait1ligne.IsValid(ref e, ParagrapheLabel.RETRAIT1LIGNE);
            bolRetour &= _strTaille.IsValid(ref e, ParagrapheLabel.TAILLE);

            if (_lstParagraphesStylesBases.Count > 0)
            {
                foreach (cParagrapheStyleBase ParagrapheStylesBases in _lstParagraphesStylesBases)
                {
                    bolRetour &= ParagrapheStylesBases.IsValid(ref e);
                }
            }
            if (!bolRetour)
            {
                pExceptions.LstChildrenException.Add(e);
            }
            return bolRetour;
		}

        #region ParagrapheLabel

        /// <summary>
        /// Label strings passed with each numeric check in IsValid to name the field being
        /// validated.
        /// </summary>
        private struct ParagrapheLabel
        {
            public const string PAGE = "Numéro de pages d'un paragraphe";
            public const string TAILLE = "Taille paragraphe";
            public const string RETRAIT1LIGNE = "Retrait 1 ligne";
            public const string INTERLIGNEAVT = "Interligne avant";
            public const string INTERLIGNEAPRES = "Interligne après";
            public const string ERROR = "Une erreur s'est glissée dans le paragraphe:";
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Returns true only when every listed formatting value matches. Numeric attributes are
        /// compared by their XML string forms, and the Specified flags play no part. For example,
        /// an unassigned Graisse and an explicitly assigned gras count as the same. pPar must not
        /// be null.
        /// </summary>
        public bool bolHasSameStyle(cParagraphe pPar)
        {
            // Frame 0 is this method's own frame; it is passed to both TraceStart and TraceEnd so
            // the two trace entries pair up.
            StackFrame sfStackFrame = new StackTrace().GetFrame(0);

            cAppStackLogFile.Current.TraceStart(sfStackFrame);

            bool bolRetour = true;

            bolRetour &= Alignement == pPar.Alignement &&
                          strPage == pPar.strPage &&
                          strPolice == pPar.strPolice &&
                          strRetrait1ligne == pPar.strRetrait1ligne &&
                          strTaille == pPar.strTaille &&
                          strNiveau == pPar.strNiveau &&
                          bolSouligne == pPar.bolSouligne &&
                          bolItalique == pPar.bolItalique &&
                          Graisse == pPar.Graisse &&
                          bolNormalise == pPar.bolNormalise;

            cAppStackLogFile.Current.TraceEnd(sfStackFrame);

            return bolRetour;
        }
        /// <summary>
        /// Appends each text run with a leading space, then recurses depth-first into child
        /// paragraphs only; br and table children add nothing. For example, a paragraph with texts
        /// "a" and "b" and a child paragraph with "c" appends " a b c". Nothing is appended if the
        /// builder or the paragraph is null.
        /// </summary>
        public static void extractParAndChildParText(cParagraphe pPar, ref StringBuilder pStrContentBld)
        {
            if (pStrContentBld != null && pPar != null && pPar != null)
            {
                //A foreach paragraphe
                foreach (string strBufferTxt in pPar._lstTexts)
                {
                    pStrContentBld.AppendFormat(" {0}", strBufferTxt);
                }
                foreach (cParagrapheStyleBase childValue in pPar.LstParagraphesStylesBases)
                {
                    if (childValue is cParagraphe)
                    {
                        extractParAndChildParText((cParagraphe)childValue, ref pStrContentBld);
                    }
                }
            }
        }
        #endregion
    }
}
