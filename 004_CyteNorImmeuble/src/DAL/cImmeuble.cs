/*
 * Models one property record for deed drafting and reads and writes it as an XML element through
 * the cSerializeBase hooks OnSerializing and OnDeserializing. The record holds addresses with
 * cadastral entries, rich-text sections, normalised millièmes fractions, a description object
 * chosen by form type, EDD data, sales and effets relatifs. When the record hangs off a parent lot
 * that is not a link, the ID, the addresses (for co-ownership or single-volume cases), the Belgian
 * mode and the effets relatifs are read from or written to that lot or the lot's complex parent
 * building, and the local fields are not used. GetModifications compares this record against
 * another one, field by field, and returns a list of changes. GetVolumes groups the cadastral
 * entries of the relevant addresses by volume number. Nature must be known before the millièmes,
 * the syndic and the EDD volumétrique, because all three depend on it, so OnDeserializing reads
 * Nature first.
 */
using System;
using System.Collections.Generic;
using CyteNor.Immeuble.XML;
using CyteNor.Immeuble.BAL;
using System.Xml;
using CyteNor.Common.Xml;
using System.Drawing;
using CyteNor.Common.Calculation;
using System.Text;
using CyteNor.Common.Compare;


namespace CyteNor.Immeuble.DAL
{
    /// <summary>
    /// A property record that can be standalone or attached to a lot, serialised as an "immeuble"
    /// element. It compares itself against another version through IModificationsLister.
    /// </summary>
    public class cImmeuble : cSerializeBase, IModificationsLister<cImmeuble>
    {
        /// <summary>
        /// Element name that TagName returns, so the base class writes and reads this record under
        /// it.
        /// </summary>
        public const string TAGNAME = "immeuble";

        /// <summary>
        /// Names of the child elements used for the rich-text sections. The designation name is
        /// also tried as an attribute name, and the notes name too, when reading older forms of the
        /// element.
        /// </summary>
        private const string _DESIGNATION_TAGNAME = "designation";
        private const string _NOTES_TAGNAME = "notes";
        private const string _ORIGINE_TAGNAME = "origine";
        private const string _TEXTELIBREPACIFIQUE_TAGNAME = "txtlibrepacifique";
        private const string _SERVITUDE_TAGNAME = "servitude";

        /// <summary>
        /// Names of the XML attributes written on the immeuble element. OnSerializing writes each
        /// attribute and OnDeserializing reads it back under the same constant, so renaming a value
        /// breaks files that already exist.
        /// </summary>
        public struct ATTRIBUTES
        {
            public const string LAST_SAVE = "savedt";
            public const string DESIGNATION = "designation";
            public const string NATURE = "nature";
            public const string TYPE_FICHE = "type-fiche";
            public const string TYPE = "type";
            public const string ID = "id";
            public const string MILLIEMES_GENERAUX = "milliemes-generaux";
            public const string MILLIEMES_SPECIAUX_BATIMENT = "milliemes-speciaux-batiment";
            public const string MILLIEMES_SPECIAUX_ASCENSEUR = "milliemes-speciaux-ascenseur";
            public const string NEXT_AVAILABLE_EFFET_RELATIF_ID = "next-available-effet-relatif-id";
            public const string NEXT_AVAILABLE_LOT_ID = "next-available-lot-id";
            public const string NOM = "nom";
            public const string MODE_BELGIQUE = "mode-belgique";
            public const string LANGUAGE = "language";
            /// <summary>
            /// Its value is stored as a nullable boolean, so the attribute can carry "not
            /// specified" as well as true or false.
            /// </summary>
            public const string MODE_NOUVELLECALEDONIE = "IsNouvelleCaledonie";
        }

        /// <summary>
        /// Stays at DateTime.MinValue until it is assigned or loaded from the savedt attribute.
        /// </summary>
        private DateTime _dtLastSave;
        /// <summary>
        /// The stored ID. It is only read or written when there is no parent lot or the parent lot
        /// is a link; otherwise strID gives the lot's strNumFiche.
        /// </summary>
        private string _strID;
        /// <summary>
        /// Null for a standalone record. A null lot or a link lot makes the record use its own ID,
        /// addresses and effets relatifs.
        /// </summary>
        private cLot _LotParent;
        private cAdresseCollection _Adresses;
        private cRichText _rtfServitude;
        private cRichText _rtfOrigine;
        private cInfoLotissement _InfoLotissement;
        private cSyndic _Syndic;
        /// <summary>
        /// Null means no EDD/RCP data at all, which is different from an empty collection. The
        /// setter, the copy constructor and deserialisation all keep null as null.
        /// </summary>
        private cEDDRCPCollection _colEDDRCP;
        private cEDDVolumetrique _EDDVolumetrique;
        private cImmeubleDescription _Description;
        private cRichText _rtfDesignation;
        /// <summary>
        /// Decides TypeFiche when there is no description, whether the EDD volumétrique is kept,
        /// whether the millièmes and syndic are serialised, and the wording in strDansImmeuble.
        /// </summary>
        private eNatureImmeuble _Nature;
        private cPhoto _Photo;
        /// <summary>
        /// Each millièmes field holds either the "numerator / denominator" text built by
        /// FormatMilliemes or an empty string. The setters never store raw input.
        /// </summary>
        private string _strMilliemesGeneraux;
        private string _strMilliemesSpeciauxBatiment;
        private string _strMilliemesSpeciauxAscenseur;
        private string _strNom;
        private cRichText _rtfNotes;
        private cVentes _Ventes;
        private cEffetRelatifCollection _EffetsRelatifs;
        private bool _bolImmeubleBelgique;
        private string _strLanguage;
        /// <summary>
        /// Null until it is set or loaded; OnSerializing passes the nullable value straight
        /// through.
        /// </summary>
        private bool? _bolNouvelleCaledonieMode;
        private cRichText _rtfTexteLibrePacifique;

        /// <summary>
        /// Builds an empty record with non-null defaults for every child except the EDD/RCP
        /// collection and the description, which stay null until they are assigned or loaded.
        /// </summary>
        public cImmeuble(string pStrId, cLot pLotParent)
            : base()
        {
            _Adresses = new cAdresseCollection(this);
            // Starts with one blank address, so a new record has at least one entry for
            // StrCodeSages to read from index 0.
            _Adresses.Add(new cAdresse(_Adresses));
            _colEDDRCP = null;
            _EDDVolumetrique = new cEDDVolumetrique(this);
            _Description = null;
            _rtfDesignation = new cRichText(_DESIGNATION_TAGNAME, "");
            _dtLastSave = DateTime.MinValue;
            _EffetsRelatifs = new cEffetRelatifCollection(this);
            _InfoLotissement = new cInfoLotissement(this);
            _Nature = eNatureImmeuble.Inconnue;
            _rtfOrigine = new cRichText(_ORIGINE_TAGNAME, String.Empty);
            _Photo = new cPhoto();
            _rtfServitude = new cRichText(_SERVITUDE_TAGNAME, String.Empty);
            _rtfTexteLibrePacifique = new cRichText(_TEXTELIBREPACIFIQUE_TAGNAME, String.Empty);
            // The strID setter runs while _LotParent is still null, so the ID is always stored
            // here even when a non-link lot is passed in. Moving this line after the _LotParent
            // assignment would make the setter ignore it.
            strID = pStrId;
            _strMilliemesGeneraux = String.Empty;
            _strMilliemesSpeciauxAscenseur = String.Empty;
            _strMilliemesSpeciauxBatiment = String.Empty;
            _strNom = String.Empty;
            _rtfNotes = new cRichText(_NOTES_TAGNAME, String.Empty);
            _Syndic = new cSyndic();
            _Ventes = new cVentes();
            _LotParent = pLotParent;
            _bolImmeubleBelgique = false;
            _strLanguage = string.Empty;
            _bolNouvelleCaledonieMode = null;
            _rtfTexteLibrePacifique = new cRichText(_TEXTELIBREPACIFIQUE_TAGNAME, String.Empty);
        }

        /// <summary>
        /// Copy constructor. It deep-copies the child objects and rebinds each to the new instance
        /// as owner, then attaches the copy to pLotParent, which can differ from the source's lot.
        /// </summary>
        public cImmeuble(cImmeuble pImmeuble, cLot pLotParent)
            : base()
        {
            // The copy takes the source's own address collection, not the one the Adresses getter
            // might share from a parent.
            _Adresses = new cAdresseCollection(pImmeuble._Adresses, this);
            _colEDDRCP = pImmeuble._colEDDRCP == null ? null : new cEDDRCPCollection(pImmeuble._colEDDRCP, this);
            _EDDVolumetrique = new cEDDVolumetrique(pImmeuble._EDDVolumetrique, this);
            // The description is cloned only when one exists; the null state carries over.
            _Description = pImmeuble._Description == null ? null : pImmeuble._Description.Clone();
            _dtLastSave = pImmeuble.dtLastSave;
            _EffetsRelatifs = new cEffetRelatifCollection(this, pImmeuble._EffetsRelatifs);
            _InfoLotissement = new cInfoLotissement(pImmeuble._InfoLotissement, this);
            _LotParent = pLotParent;
            _Nature = pImmeuble._Nature;
            _rtfOrigine = new cRichText(pImmeuble._rtfOrigine);
            _Photo = new cPhoto(pImmeuble._Photo);
            _rtfServitude = new cRichText(pImmeuble._rtfServitude);
            _rtfTexteLibrePacifique = new cRichText(pImmeuble._rtfTexteLibrePacifique);
            _rtfDesignation = new cRichText(pImmeuble._rtfDesignation);
            // Reads the source through its strID getter and writes the field directly. When the
            // source sits under a non-link lot, the stored ID becomes that lot's strNumFiche.
            _strID = pImmeuble.strID;
            _strMilliemesGeneraux = pImmeuble._strMilliemesGeneraux;
            _strMilliemesSpeciauxAscenseur = pImmeuble._strMilliemesSpeciauxAscenseur;
            _strMilliemesSpeciauxBatiment = pImmeuble._strMilliemesSpeciauxBatiment;
            _strNom = pImmeuble._strNom;
            _rtfNotes = new cRichText(pImmeuble._rtfNotes);
            _Syndic = new cSyndic(pImmeuble._Syndic);
            _Ventes = new cVentes(pImmeuble._Ventes);
            _bolImmeubleBelgique = pImmeuble._bolImmeubleBelgique;
            _strLanguage = pImmeuble._strLanguage;
            _rtfTexteLibrePacifique = new cRichText(pImmeuble._rtfTexteLibrePacifique);
        }

        /// <summary>
        /// Normalises a millièmes fraction. cMaths.ExtractFractionParts splits the text into a
        /// numerator and a denominator, each with its own number format, and the result is rebuilt
        /// as "numerator / denominator" using those formats. When either part cannot be extracted,
        /// or the numerator is larger than the denominator, the result is empty. For example,
        /// numerator 250 and denominator 1000 give "250 / 1000", 1000 over 1000 is kept, and 1200
        /// over 1000 gives "".
        /// </summary>
        public static string FormatMilliemes(string pStrMilliemes)
        {
            double? dbNumer;
            double? dbDenom;
            string strNumFormat, strDenomFormat;
            cMaths.ExtractFractionParts(pStrMilliemes, out dbNumer, out strNumFormat, out dbDenom, out strDenomFormat);
            // Both parts must be present. An equal numerator and denominator passes; only a
            // numerator larger than the denominator is refused.
            if (dbNumer.HasValue && dbDenom.HasValue && dbNumer <= dbDenom)
                return string.Format("{0} / {1}", ((double)dbNumer).ToString(strNumFormat), ((double)dbDenom).ToString(strDenomFormat));
            return string.Empty;
        }

        /// <summary>
        /// Lists the differences between pImmeuble (the other version) and this one, labelling each
        /// in French. pStrNumActe is passed through to the nested comparisons. A null pImmeuble
        /// gives an empty list. Values are always passed other first and this second.
        /// </summary>
        public virtual List<cComparedValue> GetModifications(cImmeuble pImmeuble, string pStrNumActe)
        {
            List<cComparedValue> lstModifs = new List<cComparedValue>();
            if (pImmeuble != null)
            {
                cComparedValue.GetModifications<cAdresseCollection>("Adresses", pImmeuble.Adresses, this.Adresses, ref lstModifs, pStrNumActe);
                // The description comparison depends on this record's form type.
                // ENSEMBLE_VOLUMETRIQUE, LOT_VOLUME and NON_DEFINI have no case, so their
                // descriptions are not compared.
                switch (TypeFiche)
                {
                    case eTypeFiche.ANNEXE:
                    case eTypeFiche.ANNEXE_CAVE:
                    case eTypeFiche.ANNEXE_GRENIER:
                        {
                            // The "as" casts give null for a side whose description has another
                            // concrete type or is missing, so the comparison then sees a null on
                            // that side.
                            cComparedValue.GetModifications<cFicheAnnexe>("Description", pImmeuble.Description as cFicheAnnexe, Description as cFicheAnnexe, ref lstModifs, pStrNumActe);
                            break;
                        }
                    case eTypeFiche.APPARTEMENT:
                        {
                            cComparedValue.GetModifications<cFicheAppartement>("Description", pImmeuble.Description as cFicheAppartement, Description as cFicheAppartement, ref lstModifs, pStrNumActe);
                            break;
                        }
                    case eTypeFiche.COPROPRIETE:
                        {
                            cComparedValue.GetModifications<cFicheCopropriete>("Description", pImmeuble.Description as cFicheCopropriete, Description as cFicheCopropriete, ref lstModifs, pStrNumActe);
                            break;
                        }
                    case eTypeFiche.FICHE_VOLUMETRIQUE:
                        {
                            cComparedValue.GetModifications<cFicheVolumetrique>("Description", pImmeuble.Description as cFicheVolumetrique, Description as cFicheVolumetrique, ref lstModifs, pStrNumActe);
                            break;
                        }
                    case eTypeFiche.GARAGE:
                        {
                            cComparedValue.GetModifications<cFicheGarage>("Description", pImmeuble.Description as cFicheGarage, Description as cFicheGarage, ref lstModifs, pStrNumActe);
                            break;
                        }
                    case eTypeFiche.IMMEUBLE_ENTIER:
                        {
                            cComparedValue.GetModifications<cFicheImmeubleEntier>("Description", pImmeuble.Description as cFicheImmeubleEntier, Description as cFicheImmeubleEntier, ref lstModifs, pStrNumActe);
                            break;
                        }
                    case eTypeFiche.LOCAL:
                        {
                            cComparedValue.GetModifications<cFicheLocal>("Description", pImmeuble.Description as cFicheLocal, Description as cFicheLocal, ref lstModifs, pStrNumActe);
                            break;
                        }
                    case eTypeFiche.LOTISSEMENT:
                        {
                            cComparedValue.GetModifications<cFicheLotissement>("Description", pImmeuble.Description as cFicheLotissement, Description as cFicheLotissement, ref lstModifs, pStrNumActe);
                            break;
                        }
                    case eTypeFiche.MAISON:
                        {
                            cComparedValue.GetModifications<cFicheMaison>("Description", pImmeuble.Description as cFicheMaison, Description as cFicheMaison, ref lstModifs, pStrNumActe);
                            break;
                        }
                    case eTypeFiche.TEMPORAIRE:
                        {
                            cComparedValue.GetModifications<cFicheTemporaire>("Description", pImmeuble.Description as cFicheTemporaire, Description as cFicheTemporaire, ref lstModifs, pStrNumActe);
                            break;
                        }
                    case eTypeFiche.TERRAIN:
                        {
                            cComparedValue.GetModifications<cFicheTerrain>("Description", pImmeuble.Description as cFicheTerrain, Description as cFicheTerrain, ref lstModifs, pStrNumActe);
                            break;
                        }
                    case eTypeFiche.TERRAIN_AGRICOLE:
                        {
                            cComparedValue.GetModifications<cFicheTerrainAgricole>("Description", pImmeuble.Description as cFicheTerrainAgricole, Description as cFicheTerrainAgricole, ref lstModifs, pStrNumActe);
                            break;
                        }
                    case eTypeFiche.TERRAIN_VITICOLE:
                        {
                            cComparedValue.GetModifications<cFicheTerrainViticole>("Description", pImmeuble.Description as cFicheTerrainViticole, Description as cFicheTerrainViticole, ref lstModifs, pStrNumActe);
                            break;
                        }
                    case eTypeFiche.VOLUME_SEUL:
                        {
                            cComparedValue.GetModifications<cFicheVolumeSeul>("Description", pImmeuble.Description as cFicheVolumeSeul, Description as cFicheVolumeSeul, ref lstModifs, pStrNumActe);
                            break;
                        }
                }
                cRichText.GetModifications("Désignation", pImmeuble.rtfDesignation, rtfDesignation, ref lstModifs);
                cComparedValue.GetModifications<cEDDRCPCollection>("EDD / RCP", pImmeuble.colEDDRCP, colEDDRCP, ref lstModifs, pStrNumActe);
                cComparedValue.GetModifications<cEDDVolumetrique>("EDD volumétrique", pImmeuble.EDDVolumetrique, EDDVolumetrique, ref lstModifs, pStrNumActe);
                // Effets relatifs are compared only when the other version has no lot. For a lot
                // the getter builds a filtered copy from the parent building.
                if (pImmeuble.Lot == null)
                {
                    cComparedValue.GetModifications<cEffetRelatifCollection>("Effets relatifs", pImmeuble.EffetsRelatifs, EffetsRelatifs, ref lstModifs, pStrNumActe);
                }
                // Compares through the strID getter, so for non-link lots the lot numbers are what
                // gets compared.
                cComparedValue.GetModifications("N° d'immeuble", pImmeuble.strID, strID, ref lstModifs);
                cComparedValue.GetModifications<cInfoLotissement>("Groupe d'habitation", pImmeuble.InfoLotissement, InfoLotissement, ref lstModifs, pStrNumActe);
                cComparedValue.GetModifications("Millièmes généraux", pImmeuble.strMilliemesGeneraux, strMilliemesGeneraux, ref lstModifs);
                cComparedValue.GetModifications("Millièmes spéciaux ascenseur", pImmeuble.strMilliemesSpeciauxAscenseur, strMilliemesSpeciauxAscenseur, ref lstModifs);
                cComparedValue.GetModifications("Millièmes spéciaux bâtiment", pImmeuble.strMilliemesSpeciauxBatiment, strMilliemesSpeciauxBatiment, ref lstModifs);
                cComparedValue.GetModifications<eNatureImmeuble>("Nature", pImmeuble.Nature, Nature, ref lstModifs, pStrNumActe);
                cComparedValue.GetModifications("Nom", pImmeuble.strNom, strNom, ref lstModifs);
                cRichText.GetModifications("Notes", pImmeuble.rtfNotes, rtfNotes, ref lstModifs);
                cRichText.GetModifications("Origine de propriété", pImmeuble.rtfOrigine, rtfOrigine, ref lstModifs);
                cRichText.GetModifications("Servitude", pImmeuble.rtfServitude, rtfServitude, ref lstModifs);
                cComparedValue.GetModifications<cSyndic>("Syndic", pImmeuble.Syndic, Syndic, ref lstModifs, pStrNumActe);
                cComparedValue.GetModifications<cVentes>("Ventes", pImmeuble.Ventes, Ventes, ref lstModifs, pStrNumActe);
            }
            return lstModifs;
        }

        /// <summary>
        /// Groups cadastral entries by volume number; cadastres without volumes go under the key
        /// "". A lotissement takes addresses from its lots, all lots that have a record or only
        /// those selected for pStrNumActe. Any other nature takes its own addresses from the
        /// Adresses getter. Each volume, lieu-dit and cadastral reference combination is added only
        /// once.
        /// </summary>
        public Dictionary<string, List<cCadastre>> GetVolumes(string pStrNumActe)
        {
            Dictionary<string, List<cCadastre>> dicRetour = new Dictionary<string, List<cCadastre>>();
            List<cAdresse> lstAdresses = new List<cAdresse>();
            cAdresse adresse;
            if (Nature == eNatureImmeuble.Lotissement)
            {
                List<cLot> lstLotsConcernes;
                if (string.IsNullOrEmpty(pStrNumActe))
                {
                    // A Lotissement-nature record must be a cImmeubleComplexe instance here,
                    // because the cast result is used straight away to reach Lots.
                    lstLotsConcernes = (this as cImmeubleComplexe).Lots.Select(pLot => pLot.Immeuble != null);
                }
                else
                {
                    // With an act number, only the lots that the act selected are considered, and
                    // only those that carry a record.
                    lstLotsConcernes = (this as cImmeubleComplexe).Lots.LotsSelectionnesParActe[pStrNumActe].FindAll(pLot => pLot.Immeuble != null);
                }
                // The reference code is the first non-empty bureau code met. Addresses with an
                // empty code before that point are all kept. With codes "", "A", "B", "A" in that
                // order, the first, second and fourth addresses are kept and "B" is dropped.
                string strSagesReference = null;
                // On fusionne les adresses de tous les lots concernés en ne prenant que celle(s)
                // partageant le même code SAGES que le 1er
                foreach (cLot lot in lstLotsConcernes)
                {
                    foreach (cAdresse curAdresse in lot.Immeuble.Adresses.Items)
                    {
                        adresse = curAdresse;
                        if (string.IsNullOrEmpty(strSagesReference))
                        {
                            strSagesReference = adresse.strCodeBureauHypotheque;
                            lstAdresses.Add(adresse);
                        }
                        else if (string.Compare(adresse.strCodeBureauHypotheque, strSagesReference) == 0)
                        {
                            lstAdresses.Add(adresse);
                        }
                    }
                }
            }
            else
            {
                // Outside a lotissement every address is kept whatever its bureau code.
                string strSagesReference = null;
                foreach (cAdresse curAdresse in Adresses.Items)
                {
                    adresse = curAdresse;
                    if (string.IsNullOrEmpty(strSagesReference))
                    {
                        strSagesReference = adresse.strCodeBureauHypotheque;
                    }
                    lstAdresses.Add(adresse);
                }
            }
            // Holds the keys of volume, lieu-dit and cadastral reference already added, so a
            // cadastre listed under several addresses appears once per volume.
            List<string> lstTracked = new List<string>();
            foreach (cAdresse curAdresse in lstAdresses)
            {
                adresse = curAdresse;
                foreach (cCadastre cadastre in adresse.Cadastres.Items)
                {
                    List<string> lstVolumes = new List<string>();
                    // A cadastre with no volumes is filed under the empty string, so it still
                    // appears in the result.
                    if (cadastre.lstVolumes.Count > 0)
                    {
                        lstVolumes.AddRange(cadastre.lstVolumes);
                    }
                    else
                    {
                        lstVolumes.Add("");
                    }
                    foreach (string strVolume in lstVolumes)
                    {
                        // For example, volume "2", lieu-dit "Le Bourg" and reference "AB 12" give
                        // "2/Le Bourg/AB 12". The same cadastre can still appear under each of its
                        // different volumes.
                        string strTrackingKey = string.Format("{0}/{1}/{2}", strVolume, cadastre.strLieuDit, cadastre.strReferenceCadastrale);
                        if (!lstTracked.Contains(strTrackingKey))
                        {
                            if (!dicRetour.ContainsKey(strVolume))
                            {
                                dicRetour.Add(strVolume, new List<cCadastre>());
                            }
                            dicRetour[strVolume].Add(cadastre);
                            lstTracked.Add(strTrackingKey);
                        }
                    }
                }
            }
            return dicRetour;
        }

        public DateTime dtLastSave
        {
            get { return _dtLastSave; }
            set { _dtLastSave = value; }
        }

        /// <summary>
        /// The 16×16 icon for the current TypeFiche, taken from cTypeFiche.
        /// </summary>
        public Image imgLogo16x16
        {
            get
            {
                return cTypeFiche.GetLogo16x16(TypeFiche);
            }
        }

        /// <summary>
        /// For a standalone or link record, the stored ID. Otherwise the parent lot's strNumFiche
        /// is returned and any assignment is silently ignored.
        /// </summary>
        public string strID
        {
            get
            {
                if (_LotParent == null || _LotParent.bolIsLink)
                {
                    return _strID;
                }
                else
                {
                    return _LotParent.strNumFiche;
                }
            }
            set
            {
                if (_LotParent == null || _LotParent.bolIsLink)
                {
                    _strID = value;
                }
            }
        }

        /// <summary>
        /// Volumes are not allowed for a lotissement or for a lot inside one; every other case
        /// allows them. For a Lot nature this reads _LotParent.ImmeubleComplexeParent, so both must
        /// be set.
        /// </summary>
        public bool bolAutoriseVolumes
        {
            get
            {
                if (this._Nature == eNatureImmeuble.Lotissement)
                {
                    return false;
                }
                else if (this._Nature == eNatureImmeuble.Lot && _LotParent.ImmeubleComplexeParent.Nature == eNatureImmeuble.Lotissement)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        public cLot Lot
        {
            get
            {
                return _LotParent;
            }
        }

        /// <summary>
        /// Shares the complex parent's address collection when the parent is a co-ownership or this
        /// record is a single volume. In those cases, changes made through the returned collection
        /// change the parent.
        /// </summary>
        public cAdresseCollection Adresses
        {
            get
            {
                if (Lot != null && Lot.ImmeubleComplexeParent != null &&
                    (Lot.ImmeubleComplexeParent.TypeFiche == eTypeFiche.COPROPRIETE || _Nature == eNatureImmeuble.VolumeSeul))
                {
                    return Lot.ImmeubleComplexeParent.Adresses;
                }
                return _Adresses;
            }
            // Writes only the local collection, even when the getter would return the parent's.
            // Null becomes an empty collection, without the blank address the constructor adds.
            set
            {
                if (value == null)
                {
                    _Adresses = new cAdresseCollection(this);
                }
                else
                {
                    _Adresses = value;
                }
                // Clears the lieu-dit of every address in the assigned collection. The collection
                // is kept by reference, so the caller's address objects are changed too.
                foreach (cAdresse adresse in _Adresses.Items)
                {
                    adresse.strLieuDit = string.Empty;
                }
            }
        }

        public cRichText rtfDesignation
        {
            get { return _rtfDesignation; }
        }

        public cRichText rtfServitude
        {
            get { return _rtfServitude; }
        }

        public cRichText rtfOrigine
        {
            get { return _rtfOrigine; }
        }

        public cInfoLotissement InfoLotissement
        {
            get => _InfoLotissement;
            // A non-null value is copied and rebound to this record, so later changes to the
            // caller's object do not reach it. Null gives a fresh empty instance.
            set => _InfoLotissement = value == null ? new cInfoLotissement(this) : new cInfoLotissement(value, this);
        }

        public cSyndic Syndic
        {
            get => _Syndic;
            // Null is replaced by an empty syndic, so the field is never null.
            set => _Syndic = value ?? new cSyndic();
        }

        public cEDDRCPCollection colEDDRCP
        {
            get => _colEDDRCP;
            // A non-null value is copied with this record as owner. Null is kept as null, meaning
            // no EDD/RCP data.
            set => _colEDDRCP = value == null ? null : new cEDDRCPCollection(value, this);
        }

        /// <summary>
        /// Stored as given. TypeFiche and GetModifications take the concrete type of whatever is
        /// set here.
        /// </summary>
        public virtual cImmeubleDescription Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
            }
        }

        /// <summary>
        /// The stored EDD volumétrique is only exposed for the Copropriete, FicheVolumetrique,
        /// Inconnue and TerrainNu natures. For any other nature each read returns a new empty
        /// object, so edits to it are lost.
        /// </summary>
        public cEDDVolumetrique EDDVolumetrique
        {
            get
            {
                if (_Nature == eNatureImmeuble.Copropriete || _Nature == eNatureImmeuble.FicheVolumetrique ||
                    _Nature == eNatureImmeuble.Inconnue || _Nature == eNatureImmeuble.TerrainNu)
                {
                    return _EDDVolumetrique;
                }
                else
                {
                    return new cEDDVolumetrique(this);
                }
            }
            // Under the same nature rule, a value is copied only when the nature allows it;
            // otherwise an empty object is stored. Nature must therefore be set before this
            // property, or the value is dropped.
            set
            {
                if (value == null)
                {
                    _EDDVolumetrique = new cEDDVolumetrique(this);
                }
                else if (_Nature == eNatureImmeuble.Copropriete || _Nature == eNatureImmeuble.FicheVolumetrique ||
                         _Nature == eNatureImmeuble.Inconnue || _Nature == eNatureImmeuble.TerrainNu)
                {
                    _EDDVolumetrique = new cEDDVolumetrique(value, this);
                }
                else
                {
                    _EDDVolumetrique = new cEDDVolumetrique(this);
                }
            }
        }

        public cPhoto Photo
        {
            get
            {
                return _Photo;
            }
            set
            {
                // Null is replaced by an empty photo, so serialisation can always test bolIsEmpty.
                if (value == null)
                {
                    _Photo = new cPhoto();
                }
                else
                {
                    _Photo = value;
                }
            }
        }

        /// <summary>
        /// Changing the nature clears nothing by itself. The effects on the EDD volumétrique and
        /// the millièmes only show when they are next read, set or serialised.
        /// </summary>
        public virtual eNatureImmeuble Nature
        {
            get
            {
                return _Nature;
            }
            set
            {
                _Nature = value;
            }
        }

        /// <summary>
        /// Uses the description's own type when there is one. Otherwise it maps six natures to
        /// their types, so a Lotissement nature without a description gives LOTISSEMENT, and any
        /// other nature gives NON_DEFINI.
        /// </summary>
        public eTypeFiche TypeFiche
        {
            get
            {
                if (_Description == null)
                {
                    if (_Nature == eNatureImmeuble.Copropriete)
                    {
                        return eTypeFiche.COPROPRIETE;
                    }
                    else if (_Nature == eNatureImmeuble.EnsembleVolumetrique)
                    {
                        return eTypeFiche.ENSEMBLE_VOLUMETRIQUE;
                    }
                    else if (_Nature == eNatureImmeuble.Lotissement)
                    {
                        return eTypeFiche.LOTISSEMENT;
                    }
                    else if (_Nature == eNatureImmeuble.LotVolume)
                    {
                        return eTypeFiche.LOT_VOLUME;
                    }
                    else if (_Nature == eNatureImmeuble.FicheVolumetrique)
                    {
                        return eTypeFiche.FICHE_VOLUMETRIQUE;
                    }
                    else if (_Nature == eNatureImmeuble.VolumeSeul)
                    {
                        return eTypeFiche.VOLUME_SEUL;
                    }
                    else
                    {
                        return eTypeFiche.NON_DEFINI;
                    }
                }
                else
                {
                    return _Description.TypeFiche;
                }
            }
        }

        /// <summary>
        /// Like the other two millièmes setters, it stores the FormatMilliemes result, so invalid
        /// or inverted fractions are stored as "".
        /// </summary>
        public string strMilliemesSpeciauxAscenseur
        {
            get
            {
                return _strMilliemesSpeciauxAscenseur;
            }
            set
            {
                _strMilliemesSpeciauxAscenseur = FormatMilliemes(value);
            }
        }

        public string strMilliemesSpeciauxBatiment
        {
            get
            {
                return _strMilliemesSpeciauxBatiment;
            }
            set
            {
                _strMilliemesSpeciauxBatiment = FormatMilliemes(value);
            }
        }

        public string strMilliemesGeneraux
        {
            get
            {
                return _strMilliemesGeneraux;
            }
            set
            {
                _strMilliemesGeneraux = FormatMilliemes(value);
            }
        }

        public string strNom
        {
            get => _strNom;
            set => _strNom = value;
        }

        public cRichText rtfNotes
        {
            get
            {
                return _rtfNotes;
            }
        }

        /// <summary>
        /// True only when the record has a lot and that lot is attached to a complex parent
        /// building; several getters delegate to that parent under this same condition.
        /// </summary>
        public bool bolHasImmeubleParentConnected
        {
            get
            {
                return (Lot != null) && (Lot.ImmeubleComplexeParent != null);
            }
        }

        public cVentes Ventes
        {
            get => _Ventes;
            // Null is replaced by an empty collection, so serialisation can read Count safely.
            set => _Ventes = value ?? new cVentes();
        }

        /// <summary>
        /// Standalone and link records return their own collection. Otherwise a new collection is
        /// built on each call, holding copies of the parent building's effets relatifs that have a
        /// relation to this lot's id. Edits to those copies are not saved unless the collection is
        /// assigned back.
        /// </summary>
        public cEffetRelatifCollection EffetsRelatifs
        {
            get
            {
                cEffetRelatifCollection collRetour;
                if (_LotParent == null || _LotParent.bolIsLink)
                {
                    return _EffetsRelatifs;
                }
                else
                {
                    collRetour = new cEffetRelatifCollection(this);
                    foreach (cEffetRelatif effetRelatif in _LotParent.ImmeubleComplexeParent._EffetsRelatifs.Items)
                    {
                        if (effetRelatif.RelationsEffetsRelatifsLots.Items.Exists(pRelation => pRelation.i32IdLot == _LotParent.i32Id))
                        {
                            collRetour.Add(new cEffetRelatif(collRetour, effetRelatif));
                        }
                    }
                    return collRetour;
                }
            }
            // Standalone and link records store a copy. For other lots the parent building's whole
            // collection is rebuilt so that it matches the assigned list for this lot. For
            // example, if the parent has effet 1 linked to lots 5 and 7 and effet 2 linked to lot
            // 5, and lot 5 assigns [1], then effet 1 keeps lots 7 and 5 and effet 2 loses lot 5
            // but stays in the parent.
            set
            {
                if (_LotParent == null || _LotParent.bolIsLink)
                {
                    this._EffetsRelatifs = new cEffetRelatifCollection(this, value) ?? new cEffetRelatifCollection(this);
                }
                else
                {
                    cEffetRelatifCollection collImmeubleParent = new cEffetRelatifCollection(_LotParent.ImmeubleComplexeParent as cImmeuble);
                    List<int> arrIDS = new List<int>();
                    if (value != null)
                    {
                        foreach (cEffetRelatif effetRelatif in value.Items)
                        {
                            cEffetRelatif nouvelEffetRelatif = new cEffetRelatif(collImmeubleParent, effetRelatif);
                            // The copied relations are cleared so the set is rebuilt from the
                            // parent's current state, not from whatever the incoming copy held.
                            nouvelEffetRelatif.RelationsEffetsRelatifsLots.Clear();
                            // Matches on i32Id. Only the first match's relations are reused, and
                            // all of them except this lot's are kept.
                            List<cEffetRelatif> arrFiltered = _LotParent.ImmeubleComplexeParent._EffetsRelatifs.Items.FindAll(pEffetRelatif => pEffetRelatif.i32Id == nouvelEffetRelatif.i32Id);
                            if (arrFiltered.Count > 0)
                            {
                                foreach (cRelationEffetRelatifLot relationEffetRelatifLot in arrFiltered[0].RelationsEffetsRelatifsLots.Items)
                                {
                                    if (relationEffetRelatifLot.i32IdLot != _LotParent.i32Id)
                                    {
                                        nouvelEffetRelatif.RelationsEffetsRelatifsLots.Items.Add(relationEffetRelatifLot);
                                    }
                                }
                            }
                            // Adds exactly one relation from this effet to this lot, so an effet
                            // assigned twice from a lot does not link it twice.
                            nouvelEffetRelatif.RelationsEffetsRelatifsLots.Add(new cRelationEffetRelatifLot(effetRelatif.i32Id, _LotParent.i32Id));
                            collImmeubleParent.Items.Add(nouvelEffetRelatif);
                            arrIDS.Add(nouvelEffetRelatif.i32Id);
                        }
                    }
                    // Parent effets that are not in the assigned list are kept but lose their
                    // relation to this lot, so removing an effet from one lot leaves other lots'
                    // links untouched.
                    foreach (cEffetRelatif effetRelatif in _LotParent.ImmeubleComplexeParent._EffetsRelatifs.Items)
                    {
                        if (!arrIDS.Contains(effetRelatif.i32Id))
                        {
                            var nouvelEffetRelatif = new cEffetRelatif(collImmeubleParent, effetRelatif);
                            nouvelEffetRelatif.RelationsEffetsRelatifsLots.Items.RemoveAll(pRelation => pRelation.i32IdLot == _LotParent.i32Id);
                            collImmeubleParent.Items.Add(nouvelEffetRelatif);
                            arrIDS.Add(nouvelEffetRelatif.i32Id);
                        }
                    }
                    // The parent's collection is replaced in one assignment after the new one is
                    // fully built.
                    _LotParent.ImmeubleComplexeParent._EffetsRelatifs = collImmeubleParent;
                }
            }
        }

        public string StrCodeSages
        {
            // Reads the local address collection, not the Adresses getter, so for a record sharing
            // its parent's addresses this is the local first address. Gives "" when there are no
            // addresses.
            get { return _Adresses.Items.Count > 0 ? _Adresses[0].strCodeBureauHypotheque : string.Empty; }
        }

        /// <summary>
        /// Builds a French phrase locating this record, for example "de l'appartement n° 12 de la
        /// copropriété n° C-3" for apartment lot 12 in co-ownership C-3. A standalone record gives
        /// only the second part, using its own nature and ID. For a lot, the lot's complex parent
        /// building must be set, since it supplies that second part.
        /// </summary>
        public string strDansImmeuble
        {
            get
            {
                StringBuilder stbRetour = new StringBuilder();
                cImmeuble immParent = this;
                if (this._LotParent != null)
                {
                    immParent = this._LotParent.ImmeubleComplexeParent as cImmeuble;
                    // Chooses the wording from this record's form type. Types without a case fall
                    // back to "du lot".
                    switch (TypeFiche)
                    {
                        case eTypeFiche.ANNEXE:
                            {
                                stbRetour.Append("de l'annexe");
                                break;
                            }
                        case eTypeFiche.ANNEXE_CAVE:
                            {
                                stbRetour.Append("de la cave");
                                break;
                            }
                        case eTypeFiche.ANNEXE_GRENIER:
                            {
                                stbRetour.Append("du grenier");
                                break;
                            }
                        case eTypeFiche.APPARTEMENT:
                            {
                                stbRetour.Append("de l'appartement");
                                break;
                            }
                        case eTypeFiche.COPROPRIETE:
                            {
                                stbRetour.Append("de la copropriété");
                                break;
                            }
                        case eTypeFiche.GARAGE:
                            {
                                stbRetour.Append("du garage");
                                break;
                            }
                        case eTypeFiche.IMMEUBLE_ENTIER:
                            {
                                stbRetour.Append("de l'immeuble");
                                break;
                            }
                        case eTypeFiche.LOCAL:
                            {
                                stbRetour.Append("du local");
                                break;
                            }
                        case eTypeFiche.MAISON:
                            {
                                stbRetour.Append("de la maison");
                                break;
                            }
                        case eTypeFiche.TERRAIN:
                            {
                                stbRetour.Append("du terrain\u00A0à\u00A0bâtir");
                                break;
                            }
                        case eTypeFiche.TERRAIN_AGRICOLE:
                            {
                                stbRetour.Append("du terrain\u00A0agricole");
                                break;
                            }
                        case eTypeFiche.TERRAIN_VITICOLE:
                            {
                                stbRetour.Append("du terrain\u00A0viticole");
                                break;
                            }
                        case eTypeFiche.VOLUME_SEUL:
                            {
                                stbRetour.Append("du volume seul");
                                break;
                            }
                        default:
                            {
                                stbRetour.Append("du lot");
                                break;
                            }
                    }
                    // Non-breaking spaces keep "n°" next to its number when the text wraps. The
                    // space after the lot number is an ordinary one, which separates the two
                    // parts.
                    stbRetour.Append("\u00A0n°\u00A0");
                    stbRetour.Append(_LotParent.strNumLot);
                    stbRetour.Append(" ");
                }
                // The second part describes the building, which is either the parent or this
                // record; natures without a case give "de la fiche d'immeuble".
                switch (immParent.Nature)
                {
                    case eNatureImmeuble.Copropriete:
                        {
                            stbRetour.Append("de la copropriété");
                            break;
                        }
                    case eNatureImmeuble.Lotissement:
                        {
                            stbRetour.Append("du lotissement");
                            break;
                        }
                    case eNatureImmeuble.ProprieteBatie:
                        {
                            stbRetour.Append("de la propriété\u00A0bâtie");
                            break;
                        }
                    case eNatureImmeuble.TerrainNu:
                        {
                            stbRetour.Append("du terrain");
                            break;
                        }
                    case eNatureImmeuble.FicheVolumetrique:
                        {
                            stbRetour.Append("de la fiche volumétrique");
                            break;
                        }
                    default:
                        {
                            stbRetour.Append("de la fiche\u00A0d'immeuble");
                            break;
                        }
                }
                stbRetour.Append("\u00A0n°\u00A0");
                stbRetour.Append(immParent.strID);
                return stbRetour.ToString();
            }
        }

        /// <summary>
        /// A record connected to a parent building reads the parent's flag. The setter writes both
        /// the parent's flag and the local one, so the local copy stays in step for serialisation,
        /// which writes the local field.
        /// </summary>
        public bool bolImmeubleBelgique
        {
            get
            {
                if (Lot != null && Lot.ImmeubleComplexeParent != null)
                {
                    return Lot.ImmeubleComplexeParent.bolImmeubleBelgique;
                }
                return _bolImmeubleBelgique;
            }
            set
            {
                if (Lot != null && Lot.ImmeubleComplexeParent != null)
                {
                    Lot.ImmeubleComplexeParent.bolImmeubleBelgique = value;
                }
                _bolImmeubleBelgique = value;
            }
        }

        public string strLanguage
        {
            get => _strLanguage;
            set => _strLanguage = value;
        }

        public bool? bolNouvelleCaledonieMode
        {
            get => _bolNouvelleCaledonieMode;
            set => _bolNouvelleCaledonieMode = value;
        }

        public cRichText rtfTexteLibrePacifique
        {
            get
            {
                return _rtfTexteLibrePacifique;
            }
        }

        /// <summary>
        /// Tells the base class to use the "immeuble" element name.
        /// </summary>
        public override string TagName
        {
            get
            {
                return TAGNAME;
            }
        }

        /// <summary>
        /// Writes scalar values as attributes and the designation RTF as the element's text. Child
        /// elements are written only when they hold data, which keeps the output small;
        /// OnDeserializing rebuilds a default for each child that is missing.
        /// </summary>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.LAST_SAVE, _dtLastSave, true);
            // Written through the strID getter, so a record under a non-link lot saves the lot's
            // strNumFiche as its ID.
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.ID, strID);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NATURE, cNatureImmeuble.ToXmlValue(Nature));
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.TYPE_FICHE, cXmlAttributesValues.TypeFiche.ToString(TypeFiche), false);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NOM, strNom, false);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.MODE_BELGIQUE, _bolImmeubleBelgique);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.LANGUAGE, _strLanguage, false);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.MODE_NOUVELLECALEDONIE, _bolNouvelleCaledonieMode);
            // The designation goes in the element text, the last fallback that OnDeserializing
            // tries when no designation child or attribute is present.
            base.SetTextValue(pSerialisedNode, rtfDesignation.strRTF);
            // Millièmes are skipped for the Inconnue and TerrainNu natures, matching
            // OnDeserializing, which clears them for those natures.
            if (Nature != eNatureImmeuble.Inconnue && Nature != eNatureImmeuble.TerrainNu)
            {
                base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.MILLIEMES_GENERAUX, strMilliemesGeneraux, false);
                base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.MILLIEMES_SPECIAUX_BATIMENT, strMilliemesSpeciauxBatiment, false);
                base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.MILLIEMES_SPECIAUX_ASCENSEUR, strMilliemesSpeciauxAscenseur, false);
            }
            // Goes through the Adresses getter, so a lot in a co-ownership, or a single volume,
            // writes its parent's addresses.
            if (Adresses.Items.Count > 0)
            {
                Adresses.Serialize(pSerialisedNode);
            }
            if (!rtfNotes.bolIsEmpty)
            {
                rtfNotes.Serialize(pSerialisedNode);
            }
            if (!rtfServitude.bolIsEmpty)
            {
                rtfServitude.Serialize(pSerialisedNode);
            }
            if (!rtfOrigine.bolIsEmpty)
            {
                rtfOrigine.Serialize(pSerialisedNode);
            }
            if (!rtfTexteLibrePacifique.bolIsEmpty)
            {
                rtfTexteLibrePacifique.Serialize(pSerialisedNode);
            }
            if (!InfoLotissement.IsEmpty())
            {
                InfoLotissement.Serialize(pSerialisedNode);
            }
            if (_Description != null)
            {
                _Description.Serialize(pSerialisedNode);
            }
            // The syndic is written only for these three natures, the same ones for which
            // OnDeserializing reads it back.
            if (Nature == eNatureImmeuble.Copropriete || Nature == eNatureImmeuble.Lotissement || Nature == eNatureImmeuble.FicheVolumetrique)
            {
                Syndic.Serialize(pSerialisedNode);
            }
            // An EDD/RCP collection is written only when it is non-null and not empty; absence on
            // load gives null again.
            if (_colEDDRCP != null && !_colEDDRCP.bolIsEmpty)
            {
                _colEDDRCP.Serialize(pSerialisedNode);
            }
            // Uses the getter, so for natures that do not keep an EDD volumétrique the fresh empty
            // object is what gets tested.
            if (!EDDVolumetrique.bolIsEmpty)
            {
                EDDVolumetrique.Serialize(pSerialisedNode);
            }
            if (_Ventes.Count > 0)
            {
                _Ventes.Serialize(pSerialisedNode);
            }
            // Effets relatifs of a non-link lot belong to the parent building and are saved there,
            // not under the lot.
            if (_EffetsRelatifs.Count > 0 && (_LotParent == null || _LotParent.bolIsLink))
            {
                _EffetsRelatifs.Serialize(pSerialisedNode);
            }
            if (!_Photo.bolIsEmpty)
            {
                _Photo.Serialize(pSerialisedNode);
            }
        }

        /// <summary>
        /// Restores the record from its XML element. Nature is read before the millièmes and the
        /// syndic, since both depend on it. Each child object is recreated with defaults before it
        /// is filled, so missing child elements leave empty values and not stale ones.
        /// </summary>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            // The last save time is read with the "false" flag, which the sibling reads also pass
            // for optional values.
            dtLastSave = dteGetAttributeValue(pDeserialisedNode, ATTRIBUTES.LAST_SAVE, false);
            // Assigned through the setter, so the stored ID is ignored when the record already
            // sits under a non-link lot.
            strID = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.ID);
            // Assigned to the field directly, so no overridden Nature setter runs while loading.
            _Nature = cNatureImmeuble.FromXmlValue(strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.NATURE));
            string strTypeFiche = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.TYPE_FICHE, "");
            // These four type-fiche values map onto only two types, agricultural and vineyard
            // land; which of the two variants was written is not kept.
            if (string.Compare(strTypeFiche, "terrain-agricole-bois") == 0)
            {
                _Description = cImmeubleDescription.Create(this, eTypeFiche.TERRAIN_AGRICOLE);
            }
            else if (string.Compare(strTypeFiche, "terrain-agricole-terres") == 0)
            {
                _Description = cImmeubleDescription.Create(this, eTypeFiche.TERRAIN_AGRICOLE);

            }
            else if (string.Compare(strTypeFiche, "terrain-viticole-vignes") == 0)
            {
                _Description = cImmeubleDescription.Create(this, eTypeFiche.TERRAIN_VITICOLE);
            }
            else if (string.Compare(strTypeFiche, "terrain-viticole-terres") == 0)
            {
                _Description = cImmeubleDescription.Create(this, eTypeFiche.TERRAIN_VITICOLE);
            }
            else
            {
                // A missing or unknown type-fiche value falls back to NON_DEFINI.
                _Description = cImmeubleDescription.Create(this, cXmlAttributesValues.TypeFiche.FromString(strTypeFiche, eTypeFiche.NON_DEFINI));
            }
            // The description is filled from the "description" child. The null-conditional call
            // covers a Create that returns no description for the type.
            _Description?.Deserialize(pDeserialisedNode.SelectSingleNode("description"), false);
            strNom = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.NOM, false);
            _bolNouvelleCaledonieMode = nbolGetAttributeValue(pDeserialisedNode, ATTRIBUTES.MODE_NOUVELLECALEDONIE, false);
            _bolImmeubleBelgique = bolGetAttributeValue(pDeserialisedNode, ATTRIBUTES.MODE_BELGIQUE, false);
            _strLanguage = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.LANGUAGE, false);
            // The designation is looked for first as a child element, then as a "designation"
            // attribute, then as the element's own text, the form that OnSerializing writes.
            _rtfDesignation = cRichText.Deserialize(pDeserialisedNode, _DESIGNATION_TAGNAME, false);
            if (rtfDesignation.bolIsEmpty)
            {
                rtfDesignation.strRTF = strGetAttributeValue(pDeserialisedNode, _DESIGNATION_TAGNAME, string.Empty);
                if (rtfDesignation.bolIsEmpty)
                {
                    rtfDesignation.strRTF = base.strGetTextValue(pDeserialisedNode);
                }
            }
            // The millièmes go through their setters, so the values read are normalised by
            // FormatMilliemes and invalid fractions become "".
            if (Nature == eNatureImmeuble.Inconnue || Nature == eNatureImmeuble.TerrainNu)
            {
                strMilliemesGeneraux = string.Empty;
                strMilliemesSpeciauxBatiment = string.Empty;
                strMilliemesSpeciauxAscenseur = string.Empty;
            }
            else
            {
                strMilliemesGeneraux = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.MILLIEMES_GENERAUX, string.Empty);
                strMilliemesSpeciauxBatiment = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.MILLIEMES_SPECIAUX_BATIMENT, string.Empty);
                strMilliemesSpeciauxAscenseur = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.MILLIEMES_SPECIAUX_ASCENSEUR, string.Empty);
            }
            // Discards the blank default address from the constructor and reads the "adresses"
            // child into a fresh collection.
            _Adresses = new cAdresseCollection(this);
            _Adresses.Deserialize(pDeserialisedNode.SelectSingleNode("adresses"), false);
            // Notes can be stored as an attribute holding the text or as a child element; the
            // attribute wins when it is non-empty.
            string strNotes = strGetAttributeValue(pDeserialisedNode, _NOTES_TAGNAME, false);
            if (string.IsNullOrEmpty(strNotes))
            {
                _rtfNotes = cRichText.Deserialize(pDeserialisedNode, _NOTES_TAGNAME, false);
            }
            else
            {
                _rtfNotes = new cRichText(_NOTES_TAGNAME, strNotes);
            }
            _rtfServitude = cRichText.Deserialize(pDeserialisedNode, _SERVITUDE_TAGNAME, false);
            _rtfOrigine = cRichText.Deserialize(pDeserialisedNode, _ORIGINE_TAGNAME, false);
            _rtfTexteLibrePacifique = cRichText.Deserialize(pDeserialisedNode, _TEXTELIBREPACIFIQUE_TAGNAME, false);
            // The setter copies this fresh instance; the "info-lotissement" child is read only
            // when it exists.
            InfoLotissement = new cInfoLotissement(this);
            XmlNode infoLotissement = pDeserialisedNode.SelectSingleNode("info-lotissement");
            if (infoLotissement != null)
            {
                InfoLotissement.Deserialize(infoLotissement);
            }
            // The syndic is reset for every nature but filled only for Copropriete, Lotissement
            // and FicheVolumetrique, the natures for which it is serialised.
            _Syndic = new cSyndic();
            if (Nature == eNatureImmeuble.Copropriete || Nature == eNatureImmeuble.Lotissement || Nature == eNatureImmeuble.FicheVolumetrique)
            {
                _Syndic.Deserialize(pDeserialisedNode.SelectSingleNode("Syndic"));
            }
            // No "EDDs-RCPs" child leaves the field null rather than empty, keeping the same
            // meaning as before serialisation.
            XmlNode noeudEDD_RCP = pDeserialisedNode.SelectSingleNode("EDDs-RCPs");
            if (noeudEDD_RCP != null)
            {
                _colEDDRCP = new cEDDRCPCollection(this);
                _colEDDRCP.Deserialize(noeudEDD_RCP);
            }
            else
            {
                _colEDDRCP = null;
            }
            // A new empty EDD volumétrique is created first, so a missing child still leaves a
            // usable object.
            _EDDVolumetrique = new cEDDVolumetrique(this);
            XmlNode noeudEDDVolumetrique = pDeserialisedNode.SelectSingleNode("EDD-Volumetrique");
            if (noeudEDDVolumetrique != null)
            {
                _EDDVolumetrique.Deserialize(noeudEDDVolumetrique);
            }
            _Ventes = new cVentes();
            _Ventes.Deserialize(pDeserialisedNode.SelectSingleNode("ventes"), false);
            // Only standalone and link records load effets relatifs; for other lots the collection
            // stays empty and the getter reads the parent's.
            _EffetsRelatifs = new cEffetRelatifCollection(this);
            if (_LotParent == null || _LotParent.bolIsLink)
            {
                _EffetsRelatifs.Deserialize(pDeserialisedNode.SelectSingleNode("effets-relatifs"), false);
            }
            _Photo = new cPhoto();
            _Photo.Deserialize(pDeserialisedNode.SelectSingleNode("PHOTO"), false);

            // Volumes contenant des lots
            XmlNode noeudRelationImmeubles = pDeserialisedNode.SelectSingleNode("related-immeubles");
            // Collects the distinct lot numbers listed under every related record, then writes
            // them as one comma-separated text into each volume cadastre of this record's own
            // addresses.
            if (noeudRelationImmeubles != null)
            {
                string strRelatedLots;
                List<string> lstRelatedLots = new List<string>();

                cRelatedImmeubleCollection relations = new cRelatedImmeubleCollection();
                relations.Deserialize(noeudRelationImmeubles);

                // A lot number that appears under several related records is kept only once.
                foreach (cRelatedImmeuble relation in relations)
                {
                    foreach (cRelatedLot relatedLot in relation.RelatedLots)
                    {
                        if (!lstRelatedLots.Contains(relatedLot.strNumLot))
                        {
                            lstRelatedLots.Add(relatedLot.strNumLot);
                        }
                    }
                }
                if (lstRelatedLots.Count > 0)
                {
                    StringBuilder stbRelatedLots = new StringBuilder();
                    // Sorted as strings, so "2", "10" and "3" become "10, 2, 3".
                    lstRelatedLots.Sort();
                    foreach (string strLot in lstRelatedLots)
                    {
                        if (stbRelatedLots.Length > 0)
                            stbRelatedLots.Append(", ");
                        stbRelatedLots.Append(strLot);
                    }
                    strRelatedLots = stbRelatedLots.ToString();
                }
                else
                {
                    strRelatedLots = string.Empty;
                }
                // Uses the local collection, so only cadastres flagged as volumes in this record's
                // own addresses receive the list; an empty list writes "".
                foreach (cAdresse adresse in _Adresses.Items)
                {
                    foreach (cCadastre cadastre in adresse.Cadastres.Items)
                    {
                        if (cadastre.bolVolume)
                        {
                            cadastre.strVolumes = strRelatedLots;
                        }
                    }
                }
            }
        }
    }
}
