/*
 * Models the normalized part of a deed as thirteen named sections, each serialized as an XML array
 * of "par" paragraph elements (cParagraphe) under its own element name. Every section lives in one
 * private List<cParagraphe>. An array property exposes the list to XmlSerializer, and a
 * getter-only List property, hidden from XML, lets code edit the same list in place. IsValid walks
 * all thirteen lists in a fixed order, tags each paragraph with its section number 1 to 13, and
 * gathers their failures into one cPartie_normalisee_Exception. That exception is attached to the
 * caller's exception only on failure. I32PagesCount reads the page number of every non-blank
 * paragraph in twelve of the sections and returns the highest.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL
{
    [Serializable]
    [XmlType(Namespace = "http://teleactes.real.not/v2008l")]
    public class cPartie_normalisee
    {
        /// <summary>
        /// XmlArray names the wrapper element and XmlArrayItem names each child element "par". The
        /// same attributes and get/set shape repeat for every section below; only the element name
        /// and the backing list change.
        /// </summary>
        [XmlArray("date-redacteur")]
        [XmlArrayItem("par", IsNullable = false)]
        public cParagraphe[] DateRedacteur
        {
            get
            {
                // ToArray builds a fresh copy on each call. Changing the returned array does not
                // change the section, although the cParagraphe objects inside it are shared with
                // the list.
                return _lstDateRedacteur.ToArray();
            }
            set
            {
                // When XmlSerializer reads the element, it assigns the whole array here. Clearing
                // first makes assignment replace the section rather than append to it, and a null
                // value leaves the section empty instead of throwing.
                _lstDateRedacteur.Clear();
                if (value != null)
                {
                    _lstDateRedacteur.AddRange(value);
                }
            }
        }
        /// <summary>
        /// The backing list is created at construction and never reassigned. DateRedacteur and
        /// LstDateRedacteur therefore always refer to the same list.
        /// </summary>
        private List<cParagraphe> _lstDateRedacteur = new List<cParagraphe>();

        /// <summary>
        /// Live, getter-only access to the backing list for building or editing the section in
        /// code. XmlIgnore stops it from being serialized a second time beside DateRedacteur.
        /// </summary>
        [XmlIgnore()]
        public List<cParagraphe> LstDateRedacteur
        {
            get
            {
                return _lstDateRedacteur;
            }
        }

        /// <summary>
        /// Same pattern as DateRedacteur. The ForXML property is the one the serializer uses, and
        /// LstQualificationJuridique is the one code edits.
        /// </summary>
        [XmlArray("qualification-juridique")]
        [XmlArrayItem("par", IsNullable = false)]
        public cParagraphe[] QualificationJuridiqueForXML
        {
            get
            {
                return _lstQualificationJuridique.ToArray();
            }
            set
            {
                _lstQualificationJuridique.Clear();
                if (value != null)
                {
                    _lstQualificationJuridique.AddRange(value);
                }
            }
        }
        private List<cParagraphe> _lstQualificationJuridique = new List<cParagraphe>();

        [XmlIgnore()]
        public List<cParagraphe> LstQualificationJuridique
        {
            get
            {
                return _lstQualificationJuridique;
            }
        }

        /// <summary>
        /// Section 3 in IsValid, behind DateRedacteur (1) and QualificationJuridique (2); the
        /// section numbers follow this declaration order.
        /// </summary>
        [XmlArray("etat-civil-parties")]
        [XmlArrayItem("par", IsNullable = false)]
        public cParagraphe[] EtatCivilPartiesForXML
        {
            get
            {
                return _lstEtatCivilParties.ToArray();
            }
            set
            {
                _lstEtatCivilParties.Clear();
                if (value != null)
                {
                    _lstEtatCivilParties.AddRange(value);
                }
            }
        }
        private List<cParagraphe> _lstEtatCivilParties = new List<cParagraphe>();

        [XmlIgnore()]
        public List<cParagraphe> LstEtatCivilParties
        {
            get
            {
                return _lstEtatCivilParties;
            }
        }

        [XmlArray("designation-immeuble")]
        [XmlArrayItem("par", IsNullable = false)]
        public cParagraphe[] DesignationImmeubleForXML
        {
            get
            {
                return _lstDesignationImmeuble.ToArray();
            }
            set
            {
                _lstDesignationImmeuble.Clear();
                if (value != null)
                {
                    _lstDesignationImmeuble.AddRange(value);
                }
            }
        }
        private List<cParagraphe> _lstDesignationImmeuble = new List<cParagraphe>();

        [XmlIgnore()]
        public List<cParagraphe> LstDesignationImmeuble
        {
            get
            {
                return _lstDesignationImmeuble;
            }
        }

        [XmlArray("effet-relatif")]
        [XmlArrayItem("par", IsNullable = false)]
        public cParagraphe[] EffetRelatifForXML
        {
            get
            {
                return _lstEffetRelatif.ToArray();
            }
            set
            {
                _lstEffetRelatif.Clear();
                if (value != null)
                {
                    _lstEffetRelatif.AddRange(value);
                }
            }
        }
        private List<cParagraphe> _lstEffetRelatif = new List<cParagraphe>();

        [XmlIgnore()]
        public List<cParagraphe> LstEffetRelatif
        {
            get
            {
                return _lstEffetRelatif;
            }
        }

        [XmlArray("autres-operations-a-publier")]
        [XmlArrayItem("par", IsNullable = false)]
        public cParagraphe[] AutresOperationsAPublierForXML
        {
            get
            {
                return _lstAutresOperationsAPublier.ToArray();
            }
            set
            {
                _lstAutresOperationsAPublier.Clear();
                if (value != null)
                {
                    _lstAutresOperationsAPublier.AddRange(value);
                }
            }
        }
        private List<cParagraphe> _lstAutresOperationsAPublier = new List<cParagraphe>();

        [XmlIgnore()]
        public List<cParagraphe> LstAutresOperationsAPublier
        {
            get
            {
                return _lstAutresOperationsAPublier;
            }
        }

        /// <summary>
        /// Section 7 in IsValid. Like every section except renvois-in-fine, an empty list still
        /// serializes as an empty wrapper element.
        /// </summary>
        [XmlArray("charges-conditions")]
        [XmlArrayItem("par", IsNullable = false)]
        public cParagraphe[] ChargesConditionsForXML
        {
            get
            {
                return _lstChargesConditions.ToArray();
            }
            set
            {
                _lstChargesConditions.Clear();
                if (value != null)
                {
                    _lstChargesConditions.AddRange(value);
                }
            }
        }
        private List<cParagraphe> _lstChargesConditions = new List<cParagraphe>();

        [XmlIgnore()]
        public List<cParagraphe> LstChargesConditions
        {
            get
            {
                return _lstChargesConditions;
            }
        }

        [XmlArray("propriete-entree-jouissance")]
        [XmlArrayItem("par", IsNullable = false)]
        public cParagraphe[] ProprieteEntreeJouissanceForXML
        {
            get
            {
                return _lstProprieteEntreeJouissance.ToArray();
            }
            set
            {
                _lstProprieteEntreeJouissance.Clear();
                if (value != null)
                {
                    _lstProprieteEntreeJouissance.AddRange(value);
                }
            }
        }
        private List<cParagraphe> _lstProprieteEntreeJouissance = new List<cParagraphe>();

        [XmlIgnore()]
        public List<cParagraphe> LstProprieteEntreeJouissance
        {
            get
            {
                return _lstProprieteEntreeJouissance;
            }
        }

        [XmlArray("prix-modalites-paiement")]
        [XmlArrayItem("par", IsNullable = false)]
        public cParagraphe[] PrixModalitesPaiementForXML
        {
            get
            {
                return _lstPrixModalitesPaiement.ToArray();
            }
            set
            {
                _lstPrixModalitesPaiement.Clear();
                if (value != null)
                {
                    _lstPrixModalitesPaiement.AddRange(value);
                }
            }
        }
        private List<cParagraphe> _lstPrixModalitesPaiement = new List<cParagraphe>();

        [XmlIgnore()]
        public List<cParagraphe> LstPrixModalitesPaiement
        {
            get
            {
                return _lstPrixModalitesPaiement;
            }
        }

        [XmlArray("decl-fiscale")]
        [XmlArrayItem("par", IsNullable = false)]
        public cParagraphe[] DeclFiscaleForXML
        {
            get
            {
                return _lstDeclFiscale.ToArray();
            }
            set
            {
                _lstDeclFiscale.Clear();
                if (value != null)
                {
                    _lstDeclFiscale.AddRange(value);
                }
            }
        }
        private List<cParagraphe> _lstDeclFiscale = new List<cParagraphe>();

        [XmlIgnore()]
        public List<cParagraphe> LstDeclFiscale
        {
            get
            {
                return _lstDeclFiscale;
            }
        }

        /// <summary>
        /// Section 11 in IsValid. Its paragraphs count toward I32PagesCount like those of the other
        /// sections.
        /// </summary>
        [XmlArray("projet-liq-droits")]
        [XmlArrayItem("par", IsNullable = false)]
        public cParagraphe[] ProjetLiqDroitsForXML
        {
            get
            {
                return _lstProjetLiqDroits.ToArray();
            }
            set
            {
                _lstProjetLiqDroits.Clear();
                if (value != null)
                {
                    _lstProjetLiqDroits.AddRange(value);
                }
            }
        }
        private List<cParagraphe> _lstProjetLiqDroits = new List<cParagraphe>();

        [XmlIgnore()]
        public List<cParagraphe> LstProjetLiqDroits
        {
            get
            {
                return _lstProjetLiqDroits;
            }
        }

        [XmlArray("mention-cloture")]
        [XmlArrayItem("par", IsNullable = false)]
        public cParagraphe[] MentionClotureForXML
        {
            get
            {
                return _lstMentionCloture.ToArray();
            }
            set
            {
                _lstMentionCloture.Clear();
                if (value != null)
                {
                    _lstMentionCloture.AddRange(value);
                }
            }
        }
        private List<cParagraphe> _lstMentionCloture = new List<cParagraphe>();

        [XmlIgnore()]
        public List<cParagraphe> LstMentionCloture
        {
            get
            {
                return _lstMentionCloture;
            }
        }

        /// <summary>
        /// Unlike the other sections, the getter returns null when the list is empty. XmlSerializer
        /// then omits the renvois-in-fine element entirely instead of writing an empty wrapper.
        /// </summary>
        [XmlArray("renvois-in-fine")]
        [XmlArrayItem("par", IsNullable = false)]
        public cParagraphe[] RenvoisInfineForXML
        {
            get
            {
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
        private List<cParagraphe> _lstRenvoisInfine = new List<cParagraphe>();

        [XmlIgnore()]
        public List<cParagraphe> LstRenvoisInfine
        {
            get
            {
                return _lstRenvoisInfine;
            }
        }

        /// <summary>
        /// Code passed to the cPartie_normalisee_Exception constructor in IsValid. Because it is
        /// internal and XmlIgnore, it never comes from the XML. It must be set by code in the same
        /// assembly before validation, or it stays 0.
        /// </summary>
        private int _i32ExceptionType;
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
        /// Validates every paragraph of every section and returns true only if all of them pass.
        /// Errors first go into a local exception object, and pPartiesNormaliseErrors receives it
        /// as a child only when something failed, so the argument must be non-null in that case.
        /// Empty sections add nothing, so an instance with all sections empty is valid.
        /// </summary>
        public bool IsValid(ref cExceptionBase pPartiesNormaliseErrors)
        {
            bool blnRes = true;

            cExceptionBase _PartiesNormaliseException = new cPartie_normalisee_Exception(i32ExceptionType);

            foreach (cParagraphe _Par in _lstDateRedacteur)
            {
                // The section number is written onto the paragraph before its IsValid call,
                // overwriting any earlier value. This lets the paragraph's errors be reported
                // against the section it sits in.
                _Par.i32ExceptionType = 1;
                // The non-short-circuit &= still calls IsValid on every remaining paragraph after
                // a failure. All errors are therefore collected, not just the first.
                blnRes &= _Par.IsValid(ref _PartiesNormaliseException);
            }

            foreach (cParagraphe _Par in _lstQualificationJuridique)
            {
                _Par.i32ExceptionType = 2;
                blnRes &= _Par.IsValid(ref _PartiesNormaliseException);
            }

            foreach (cParagraphe _Par in _lstEtatCivilParties)
            {
                _Par.i32ExceptionType = 3;
                blnRes &= _Par.IsValid(ref _PartiesNormaliseException);
            }

            foreach (cParagraphe _Par in _lstDesignationImmeuble)
            {
                _Par.i32ExceptionType = 4;
                blnRes &= _Par.IsValid(ref _PartiesNormaliseException);
            }

            foreach (cParagraphe _Par in _lstEffetRelatif)
            {
                _Par.i32ExceptionType = 5;
                blnRes &= _Par.IsValid(ref _PartiesNormaliseException);
            }

            foreach (cParagraphe _Par in _lstAutresOperationsAPublier)
            {
                _Par.i32ExceptionType = 6;
                blnRes &= _Par.IsValid(ref _PartiesNormaliseException);
            }

            foreach (cParagraphe _Par in _lstChargesConditions)
            {
                _Par.i32ExceptionType = 7;
                blnRes &= _Par.IsValid(ref _PartiesNormaliseException);
            }

            foreach (cParagraphe _Par in _lstProprieteEntreeJouissance)
            {
                _Par.i32ExceptionType = 8;
                blnRes &= _Par.IsValid(ref _PartiesNormaliseException);
            }

            foreach (cParagraphe _Par in _lstPrixModalitesPaiement)
            {
                _Par.i32ExceptionType = 9;
                blnRes &= _Par.IsValid(ref _PartiesNormaliseException);
            }

            foreach (cParagraphe _Par in _lstDeclFiscale)
            {
                _Par.i32ExceptionType = 10;
                blnRes &= _Par.IsValid(ref _PartiesNormaliseException);
            }
            foreach (cParagraphe _Par in _lstProjetLiqDroits)
            {
                _Par.i32ExceptionType = 11;
                blnRes &= _Par.IsValid(ref _PartiesNormaliseException);
            }

            foreach (cParagraphe _Par in _lstMentionCloture)
            {
                _Par.i32ExceptionType = 12;
                blnRes &= _Par.IsValid(ref _PartiesNormaliseException);
            }

            // Renvois-in-fine is validated as section 13 here, although I32PagesCount leaves it
            // out.
            foreach (cParagraphe _Par in _lstRenvoisInfine)
            {
                _Par.i32ExceptionType = 13;
                blnRes &= _Par.IsValid(ref _PartiesNormaliseException);
            }

            // The local exception is added only on failure, so a valid result leaves the caller's
            // exception tree untouched.
            if (!blnRes) pPartiesNormaliseErrors.LstChildrenException.Add(_PartiesNormaliseException);
            return blnRes;
        }

        /// <summary>
        /// Highest page number among the paragraphs that carry text, or 0 when none qualify.
        /// Example: paragraphs with strPage "2", "5" and "3" give 5. A paragraph with strPage "9"
        /// whose text is only whitespace is skipped, and so is one whose strPage is empty or not an
        /// integer.
        /// </summary>
        [XmlIgnore()]
        public int I32PagesCount
        {
            get
            {
                int i32NbPages = 0;
                // Twelve sections are merged into one list for scanning, and the renvois-in-fine
                // section is not among them. The order of the AddRange calls does not matter,
                // because only the maximum is kept.
                List<cParagraphe> _lstParToCheck = new List<cParagraphe>();
                _lstParToCheck.AddRange(_lstDateRedacteur);
                _lstParToCheck.AddRange(_lstAutresOperationsAPublier);
                _lstParToCheck.AddRange(_lstQualificationJuridique);
                _lstParToCheck.AddRange(_lstEtatCivilParties);
                _lstParToCheck.AddRange(_lstDesignationImmeuble);
                _lstParToCheck.AddRange(_lstEffetRelatif);
                _lstParToCheck.AddRange(_lstChargesConditions);
                _lstParToCheck.AddRange(_lstProprieteEntreeJouissance);
                _lstParToCheck.AddRange(_lstPrixModalitesPaiement);
                _lstParToCheck.AddRange(_lstDeclFiscale);
                _lstParToCheck.AddRange(_lstProjetLiqDroits);
                _lstParToCheck.AddRange(_lstMentionCloture);
                System.Text.StringBuilder _sbParcontent = null;
                int i32Page = 0;
                foreach (cParagraphe _par in _lstParToCheck)
                {
                    // A new StringBuilder for each paragraph keeps one paragraph's text from
                    // counting toward the next. The static cParagraphe.extractParAndChildParText
                    // receives it by ref to build the text tested below.
                    _sbParcontent = new System.Text.StringBuilder();
                    cParagraphe.extractParAndChildParText(_par, ref _sbParcontent);
                    i32Page = 0;
                    // Trim makes whitespace-only text count as empty. TryParse rejects a null,
                    // empty or non-numeric strPage without throwing, and because of the && order,
                    // strPage is parsed only for paragraphs that have text.
                    if (!string.IsNullOrEmpty(_sbParcontent.ToString().Trim()) && int.TryParse(_par.strPage, out i32Page))
                    {
                        // Keeps the running maximum. Zero or negative page numbers never beat the
                        // starting value 0.
                        i32NbPages = i32Page > i32NbPages ? i32Page : i32NbPages;
                    }
                }
                // Returns 0 when every section is empty or no paragraph passes the test above.
                return i32NbPages;
            }
        }
    }
}
