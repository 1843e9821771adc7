using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

using CyteNor.Common.Compare;

using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.XML;

namespace CyteNor.Immeuble.DAL
{
    /// <summary>
    /// Classe permettant de gérer les informations spécifiques des maisons.
    /// </summary>
    public class cFicheMaison : cImmeubleDescriptionAvecInfosConstruction, IModificationsLister<cFicheMaison>
    {
        #region Attributes

        private bool _bolAnneauAmarrage;
        private bool _bolBalcon;
        private bool _bolCave;
        private bool _bolCellier;
        private bool _bolEtang;
        private bool _bolGrenierCombles;
        private bool? _nbolMetre;
        private bool _bolPiscine;
        private bool? _nbolPrimoAccedant;
        private bool _bolSousSol;
        private bool _bolTerrainNonBati;
        private bool _bolTerrainTennis;
        private bool _bolTerrasse;
        private eEtat _etat;
        [Obsolete("Utilisé uniquement pour Perval 2007; Inutilisé avec Perval 2008; N'est plus saisissable dans la fiche d'immeuble; Laissé pour compatibilité car la version fait du 2007.")]
        private cMonetaire_1_10 _fraisCopropriete;
        private int _i32NbBatiments;
        private int? _ni32NbGarages;
        private int _i32NbNiveaux;
        private int _i32NbPieces;
        private int? _ni32NbSDB;
        private int _i32NbWC;
        private decimal _decSurfaceHabitable;
        private int? _ni32SurfacePiscine;
        private eOrientation _orientation;
        private eTypeMaison _type;
        private eUsageAppartementMaison _usage;
        private eVue _vue;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructeur permettant de créer une fiche maison.
        /// </summary>
        /// <param name="pParent">Immeuble parent de la fiche maison.</param>
        public cFicheMaison(cImmeuble pParent)
            : base(pParent)
        {
            _bolAnneauAmarrage = false;
            _bolBalcon = false;
            _bolCave = false;
            _bolCellier = false;
            _bolEtang = false;
            _bolGrenierCombles = false;
            _nbolMetre = _DEFAULT_VALUES.nbolMETRE;
            _bolPiscine = false;
            _nbolPrimoAccedant = _DEFAULT_VALUES.nbolPRIMO_ACCEDANT;
            _bolSousSol = false;
            _bolTerrainNonBati = false;
            _bolTerrainTennis = false;
            _bolTerrasse = false;
            _fraisCopropriete = new cMonetaire_1_10(_DEFAULT_VALUES.decFRAIS_COPROPRIETE);
            _etat = _DEFAULT_VALUES.ETAT;
            _i32NbBatiments = _DEFAULT_VALUES.i32NB_BATIMENTS;
            _ni32NbGarages = _DEFAULT_VALUES.ni32NB_GARAGES;
            _i32NbNiveaux = _DEFAULT_VALUES.i32NB_NIVEAUX;
            _i32NbPieces = _DEFAULT_VALUES.i32NB_PIECES;
            _ni32NbSDB = _DEFAULT_VALUES.ni32NB_SDB;
            _i32NbWC = _DEFAULT_VALUES.i32NB_WC;
            _decSurfaceHabitable = _DEFAULT_VALUES.decSURFACE_HABITABLE;
            _ni32SurfacePiscine = _DEFAULT_VALUES.ni32SURFACE_PISCINE;
            _orientation = _DEFAULT_VALUES.ORIENTATION;
            _type = _DEFAULT_VALUES.TYPE;
            _usage = _DEFAULT_VALUES.USAGE;
            _vue = _DEFAULT_VALUES.VUE;
        }

        /// <summary>
        /// Constructeur permettant de copier une fiche maison.
        /// </summary>
        /// <param name="pParent">Immeuble parent de la fiche maison.</param>
        /// <param name="pImmeubleDescription">Fiche à copier.</param>
        /// <exception cref="ArgumentNullException">Lancée si la fiche à copier est fausse (null).</exception>
        public cFicheMaison(cImmeuble pParent, cImmeubleDescription pImmeubleDescription)
            : base(pParent, pImmeubleDescription)
        {
            // Copying from a description of another type keeps the base fields, but resets every
            // house field to the constructor defaults instead of failing.
            cFicheMaison immeubleDescriptionMaison = pImmeubleDescription as cFicheMaison;
            if (immeubleDescriptionMaison == null)
            {
                _bolAnneauAmarrage = false;
                _bolBalcon = false;
                _bolCave = false;
                _bolCellier = false;
                _bolEtang = false;
                _bolGrenierCombles = false;
                _nbolMetre = _DEFAULT_VALUES.nbolMETRE;
                _bolPiscine = false;
                _nbolPrimoAccedant = _DEFAULT_VALUES.nbolPRIMO_ACCEDANT;
                _bolSousSol = false;
                _bolTerrainNonBati = false;
                _bolTerrainTennis = false;
                _bolTerrasse = false;
                _fraisCopropriete = new cMonetaire_1_10(_DEFAULT_VALUES.decFRAIS_COPROPRIETE);
                _etat = _DEFAULT_VALUES.ETAT;
                _i32NbBatiments = _DEFAULT_VALUES.i32NB_BATIMENTS;
                _ni32NbGarages = _DEFAULT_VALUES.ni32NB_GARAGES;
                _i32NbNiveaux = _DEFAULT_VALUES.i32NB_NIVEAUX;
                _i32NbPieces = _DEFAULT_VALUES.i32NB_PIECES;
                _ni32NbSDB = _DEFAULT_VALUES.ni32NB_SDB;
                _i32NbWC = _DEFAULT_VALUES.i32NB_WC;
                _decSurfaceHabitable = _DEFAULT_VALUES.decSURFACE_HABITABLE;
                _ni32SurfacePiscine = _DEFAULT_VALUES.ni32SURFACE_PISCINE;
                _orientation = _DEFAULT_VALUES.ORIENTATION;
                _type = _DEFAULT_VALUES.TYPE;
                _usage = _DEFAULT_VALUES.USAGE;
                _vue = _DEFAULT_VALUES.VUE;
            }
            else
            {
                _bolAnneauAmarrage = immeubleDescriptionMaison._bolAnneauAmarrage;
                _bolBalcon = immeubleDescriptionMaison._bolBalcon;
                _bolCave = immeubleDescriptionMaison._bolCave;
                _bolCellier = immeubleDescriptionMaison._bolCellier;
                _bolEtang = immeubleDescriptionMaison._bolEtang;
                _bolGrenierCombles = immeubleDescriptionMaison._bolGrenierCombles;
                _nbolMetre = immeubleDescriptionMaison._nbolMetre;
                _bolPiscine = immeubleDescriptionMaison._bolPiscine;
                _nbolPrimoAccedant = immeubleDescriptionMaison._nbolPrimoAccedant;
                _bolSousSol = immeubleDescriptionMaison._bolSousSol;
                _bolTerrainNonBati = immeubleDescriptionMaison._bolTerrainNonBati;
                _bolTerrainTennis = immeubleDescriptionMaison._bolTerrainTennis;
                _bolTerrasse = immeubleDescriptionMaison._bolTerrasse;
                _etat = immeubleDescriptionMaison._etat;
                // The fees are wrapped in a new cMonetaire_1_10 rather than sharing the source's
                // reference, so later changes to one copy do not reach the other.
                _fraisCopropriete = new cMonetaire_1_10(immeubleDescriptionMaison._fraisCopropriete);
                _i32NbBatiments = immeubleDescriptionMaison._i32NbBatiments;
                _ni32NbGarages = immeubleDescriptionMaison._ni32NbGarages;
                _i32NbNiveaux = immeubleDescriptionMaison._i32NbNiveaux;
                _i32NbPieces = immeubleDescriptionMaison._i32NbPieces;
                _ni32NbSDB = immeubleDescriptionMaison._ni32NbSDB;
                _i32NbWC = immeubleDescriptionMaison._i32NbWC;
                _decSurfaceHabitable = immeubleDescriptionMaison._decSurfaceHabitable;
                _ni32SurfacePiscine = immeubleDescriptionMaison._ni32SurfacePiscine;
                _orientation = immeubleDescriptionMaison._orientation;
                _type = immeubleDescriptionMaison._type;
                _usage = immeubleDescriptionMaison._usage;
                _vue = immeubleDescriptionMaison._vue;
            }
        }

        /// <summary>
        /// Constructeur permettant de copier une fiche maison.
        /// </summary>
        /// <param name="pParent">Immeuble parent de la fiche maison.</param>
        /// <param name="pFicheMaison">Fiche à copier.</param>
        /// <exception cref="ArgumentNullException">Lancée si la fiche à copier est fausse (null).</exception>
        public cFicheMaison(cImmeuble pParent, cFicheMaison pFicheMaison)
            : base(pParent, pFicheMaison)
        {
            // A null source yields a house with all default values. The base constructor receives
            // the same null first.
            if (pFicheMaison == null)
            {
                _bolAnneauAmarrage = false;
                _bolBalcon = false;
                _bolCave = false;
                _bolCellier = false;
                _bolEtang = false;
                _bolGrenierCombles = false;
                _nbolMetre = _DEFAULT_VALUES.nbolMETRE;
                _bolPiscine = false;
                _nbolPrimoAccedant = _DEFAULT_VALUES.nbolPRIMO_ACCEDANT;
                _bolSousSol = false;
                _bolTerrainNonBati = false;
                _bolTerrainTennis = false;
                _bolTerrasse = false;
                _fraisCopropriete = new cMonetaire_1_10(_DEFAULT_VALUES.decFRAIS_COPROPRIETE);
                _etat = _DEFAULT_VALUES.ETAT;
                _i32NbBatiments = _DEFAULT_VALUES.i32NB_BATIMENTS;
                _ni32NbGarages = _DEFAULT_VALUES.ni32NB_GARAGES;
                _i32NbNiveaux = _DEFAULT_VALUES.i32NB_NIVEAUX;
                _i32NbPieces = _DEFAULT_VALUES.i32NB_PIECES;
                _ni32NbSDB = _DEFAULT_VALUES.ni32NB_SDB;
                _i32NbWC = _DEFAULT_VALUES.i32NB_WC;
                _decSurfaceHabitable = _DEFAULT_VALUES.decSURFACE_HABITABLE;
                _ni32SurfacePiscine = _DEFAULT_VALUES.ni32SURFACE_PISCINE;
                _orientation = _DEFAULT_VALUES.ORIENTATION;
                _type = _DEFAULT_VALUES.TYPE;
                _usage = _DEFAULT_VALUES.USAGE;
                _vue = _DEFAULT_VALUES.VUE;
            }
            else
            {
                _bolAnneauAmarrage = pFicheMaison._bolAnneauAmarrage;
                _bolBalcon = pFicheMaison._bolBalcon;
                _bolCave = pFicheMaison._bolCave;
                _bolCellier = pFicheMaison._bolCellier;
                _bolEtang = pFicheMaison._bolEtang;
                _bolGrenierCombles = pFicheMaison._bolGrenierCombles;
                _nbolMetre = pFicheMaison._nbolMetre;
                _bolPiscine = pFicheMaison._bolPiscine;
                _nbolPrimoAccedant = pFicheMaison._nbolPrimoAccedant;
                _bolSousSol = pFicheMaison._bolSousSol;
                _bolTerrainNonBati = pFicheMaison._bolTerrainNonBati;
                _bolTerrainTennis = pFicheMaison._bolTerrainTennis;
                _bolTerrasse = pFicheMaison._bolTerrasse;
                _etat = pFicheMaison._etat;
                _fraisCopropriete = new cMonetaire_1_10(pFicheMaison._fraisCopropriete);
                _i32NbBatiments = pFicheMaison._i32NbBatiments;
                _ni32NbGarages = pFicheMaison._ni32NbGarages;
                _i32NbNiveaux = pFicheMaison._i32NbNiveaux;
                _i32NbPieces = pFicheMaison._i32NbPieces;
                _ni32NbSDB = pFicheMaison._ni32NbSDB;
                _i32NbWC = pFicheMaison._i32NbWC;
                _decSurfaceHabitable = pFicheMaison._decSurfaceHabitable;
                _ni32SurfacePiscine = pFicheMaison._ni32SurfacePiscine;
                _orientation = pFicheMaison._orientation;
                _type = pFicheMaison._type;
                _usage = pFicheMaison._usage;
                _vue = pFicheMaison._vue;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Obtient ou définit la valeur indiquant si il y a un anneau d'amarrage.
        /// </summary>
        public bool bolAnneauAmarrage
        {
            get
            {
                return _bolAnneauAmarrage;
            }
            set
            {
                _bolAnneauAmarrage = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur indiquant si il y a un balcon.
        /// </summary>
        public bool bolBalcon
        {
            get
            {
                return _bolBalcon;
            }
            set
            {
                _bolBalcon = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur indiquant si il y a une cave.
        /// </summary>
        public bool bolCave
        {
            get
            {
                return _bolCave;
            }
            set
            {
                _bolCave = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur indiquant si il y a une cellier.
        /// </summary>
        public bool bolCellier
        {
            get
            {
                return _bolCellier;
            }
            set
            {
                _bolCellier = value;
            }
        }

        /// <summary>
        /// Obtient la valeur indiquant si la maison a des dépendances ou non.
        /// </summary>
        /// <remarks>En fonction de la valeur du nombre de bâtiments.</remarks>
        public bool bolDependances
        {
            get
            {
                // Derived from the building count and never stored: more than one building means
                // outbuildings. For example, 2 gives true and 1 gives false.
                return _i32NbBatiments > 1;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur indiquant si il y a un étang.
        /// </summary>
        public bool bolEtang
        {
            get
            {
                return _bolEtang;
            }
            set
            {
                _bolEtang = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur indiquant si il y a un grenier ou des combles.
        /// </summary>
        public bool bolGrenierCombles
        {
            get
            {
                return _bolGrenierCombles;
            }
            set
            {
                _bolGrenierCombles = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur indiquant si les mesures sont professionnelles ou non.
        /// </summary>
        public bool? nbolMetre
        {
            get
            {
                return _nbolMetre;
            }
            set
            {
                _nbolMetre = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur indiquant si il y a une piscine.
        /// </summary>
        public bool bolPiscine
        {
            get
            {
                return _bolPiscine;
            }
            set
            {
                _bolPiscine = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur indiquant si la situation est primo-accédant ou non.
        /// </summary>
        public bool? nbolPrimoAccedant
        {
            get
            {
                return _nbolPrimoAccedant;
            }
            set
            {
                _nbolPrimoAccedant = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur indiquant si il y a un sous-sol.
        /// </summary>
        public bool bolSousSol
        {
            get
            {
                return _bolSousSol;
            }
            set
            {
                _bolSousSol = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur indiquant si il y a un terrain non bati.
        /// </summary>
        public bool bolTerrainNonBati
        {
            get
            {
                return _bolTerrainNonBati;
            }
            set
            {
                _bolTerrainNonBati = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur indiquant si il y a un terrain de tennis.
        /// </summary>
        public bool bolTerrainTennis
        {
            get
            {
                return _bolTerrainTennis;
            }
            set
            {
                _bolTerrainTennis = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur indiquant si il y a une terrasse.
        /// </summary>
        public bool bolTerrasse
        {
            get
            {
                return _bolTerrasse;
            }
            set
            {
                _bolTerrasse = value;
            }
        }

        /// <summary>
        /// Obtient ou définit les frais de copropriété (nécessaire, mais pas justifié).
        /// </summary>
        /// <remarks>Ne s'affiche pas dans les fiches d'immeubles.</remarks>
        [Obsolete("Utilisé uniquement pour Perval 2007; Inutilisé avec Perval 2008; N'est plus saisissable dans la fiche d'immeuble; Laissé pour compatibilité car la version fait du 2007.")]
        public decimal decFraisCopropriete
        {
            get
            {
                return _fraisCopropriete;
            }
            set
            {
                _fraisCopropriete = value;
            }
        }

        /// <summary>
        /// Obtient ou définit l'état.
        /// </summary>
        public eEtat Etat
        {
            get
            {
                return _etat;
            }
            set
            {
                _etat = value;
            }
        }

        /// <summary>
        /// Obtient ou définit le nombre de bâtiments.
        /// </summary>
        /// <remarks>
        /// Détermine la valeur de bolDependances, où dépend de sa valeur.
        /// </remarks>
        public int i32NbBatiments
        {
            get
            {
                return _i32NbBatiments;
            }
            set
            {
                _i32NbBatiments = value;
            }
        }

        /// <summary>
        /// Obtient ou définit le nombre de garages.
        /// </summary>
        /// <remarks>
        /// Dans le cas où la valeur n'est pas missaisie (ici il n'y a pas de valeur par défaut)...
        /// cette donnée est obligatoire (elle n'est pas justifié, mais necessaire)... 
        /// et nous signale que l'information est manquante.
        /// </remarks>
        public int? ni32NbGarages
        {
            get
            {
                return _ni32NbGarages;
            }
            set
            {
                // A negative count is stored as null, meaning "unknown", instead of being kept.
                // The negative-value error in IsValid can therefore never be raised through this
                // property.
                if ((value != null) && (value < 0))
                {
                    _ni32NbGarages = null;
                }
                else
                {
                    _ni32NbGarages = value;
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le nombre de niveaux d'une maison.
        /// </summary>
        public int i32NbNiveaux
        {
            get
            {
                return _i32NbNiveaux;
            }
            set
            {
                _i32NbNiveaux = value;
            }
        }

        /// <summary>
        /// Obtient ou définit le nombre de pièces d'une maison.
        /// </summary>
        public int i32NbPieces
        {
            get
            {
                return _i32NbPieces;
            }
            set
            {
                _i32NbPieces = value;
            }
        }

        /// <summary>
        /// Obtient ou définit le nombre de salles de bains d'une maison.
        /// </summary>
        public int? ni32NbSDB
        {
            get
            {
                return _ni32NbSDB;
            }
            set
            {
                // As with garages, a negative bathroom count is turned into null. Only null or a
                // value of 0 or more is ever stored.
                if ((value != null) && (value < 0))
                {
                    _ni32NbSDB = null;
                }
                else
                {
                    _ni32NbSDB = value;
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le nombre de toilette d'une maison.
        /// </summary>
        public int i32NbWC
        {
            get
            {
                return _i32NbWC;
            }
            set
            {
                _i32NbWC = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la surface habitable d'une maison.
        /// </summary>
        /// <remarks>Surface carrée.</remarks>
        public decimal decSurfaceHabitable
        {
            get
            {
                return _decSurfaceHabitable;
            }
            set
            {
                _decSurfaceHabitable = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la surface de la piscine.
        /// </summary>
        /// <remarks>Surface carrée.</remarks>
        public int? ni32SurfacePiscine
        {
            get
            {
                // The getter hides the stored surface whenever there is no pool, but the stored
                // value is kept. Setting bolPiscine back to true makes it reappear. Serialisation,
                // comparison and validation all go through this getter, so the hidden value is
                // never written to XML.
                if (bolPiscine == true)
                {
                    return _ni32SurfacePiscine;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                _ni32SurfacePiscine = value;
            }
        }

        /// <summary>
        /// Obtient ou définit l'orientation.
        /// </summary>
        public eOrientation Orientation
        {
            get
            {
                return _orientation;
            }
            set
            {
                _orientation = value;
            }
        }

        /// <summary>
        /// Obtient ou définit le style de l'immeuble.
        /// </summary>
        public eTypeMaison Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        /// <summary>
        /// Obtient le type de fiche.
        /// </summary>
        public override eTypeFiche TypeFiche
        {
            get
            {
                return eTypeFiche.MAISON;
            }
        }

        /// <summary>
        /// Obtient ou définit l'usage.
        /// </summary>
        public eUsageAppartementMaison Usage
        {
            get
            {
                return _usage;
            }
            set
            {
                _usage = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la vue.
        /// </summary>
        public eVue Vue
        {
            get
            {
                return _vue;
            }
            set
            {
                _vue = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Effectue une copie de la fiche.
        /// </summary>
        /// <returns>Une copie de la fiche maison.</returns>
        public override cImmeubleDescription Clone()
        {
            // The copy keeps the same parent building. The copy constructor duplicates every
            // field, so editing the clone leaves this instance unchanged.
            return new cFicheMaison(Parent, this);
        }
        #endregion

        #region Overrideables methods

        /// <summary>
        /// Obtient l'année minimale de construction.
        /// </summary>
        /// <value>1700 (Constante)</value>
        public override int i32AnneeConstructionMinimale
        {
            get
            {
                // The earliest construction year accepted for a house is 1700. The base
                // construction-info type presumably enforces this bound.
                return 1700;
            }
        }

        /// <summary>
        /// Renvoi la désignation du bien sous la forme d'une chaîne de caractères.
        /// </summary>
        /// <returns>Une chaîne de caractères renvoyant toutes les informations sur la désignation du bien.</returns>
        public override string strGetDesignation()
        {
            // Builds one French sentence, and often a second one, from the filled-in fields.
            // Unknown or zero values are left out, except the garage clause, which is always
            // written.
            StringBuilder builder = new StringBuilder();
            bool bolConsonne;

            switch (Type)
            {
                case eTypeMaison.CHALET:
                    builder.Append("Un châlet");
                    // bolConsonne records whether the noun chosen here is feminine, so that
                    // "construit" later agrees and becomes "construite". It must be set in every
                    // branch, including the default, because it is read below.
                    bolConsonne = false;
                    break;

                case eTypeMaison.FERME:
                    builder.Append("Une ferme");
                    bolConsonne = true;
                    break;

                case eTypeMaison.GRANDE_PROPRIETE:
                    builder.Append("Une grande propriété");
                    bolConsonne = true;
                    break;

                case eTypeMaison.HOTEL_PARTICULIER:
                    builder.Append("Un hôtel particulier");
                    bolConsonne = false;
                    break;

                case eTypeMaison.MAISON_DE_MAITRE:
                    builder.Append("Une maison de maître");
                    bolConsonne = true;
                    break;

                case eTypeMaison.MAISON_DE_VILLE:
                    builder.Append("Une maison de ville");
                    bolConsonne = true;
                    break;

                case eTypeMaison.MAISON_RURALE:
                    builder.Append("Une maison rurale");
                    bolConsonne = true;
                    break;

                case eTypeMaison.PAVILLON:
                    builder.Append("Un pavillon");
                    bolConsonne = false;
                    break;

                case eTypeMaison.VILLA:
                    builder.Append("Une villa");
                    bolConsonne = true;
                    break;

                default:
                    builder.Append("Une maison");
                    bolConsonne = true;
                    break;
            }

            switch (Usage)
            {
                case eUsageAppartementMaison.PROFESSIONNEL:
                    builder.Append(" à usage professionnel");
                    break;

                case eUsageAppartementMaison.HABITATION:
                    builder.Append(" à usage d'habitation");
                    break;

                case eUsageAppartementMaison.MIXTE_HABITATION_PROFESSIONNEL:
                    builder.Append(" à usage professionnel et d'habitation");
                    break;
            }

            // A year greater than 0 takes priority over the construction period. Only one of the
            // two is ever printed.
            if (i32AnneeConstruction > 0)
            {
                builder.Append(", construit");
                if (bolConsonne)
                {
                    builder.Append("e");
                }
                builder.Append(" en ");
                builder.Append(i32AnneeConstruction);
            }
            else if (EpoqueConstruction != eEpoqueConstruction.INCONNUE)
            {
                builder.Append(", construit");
                if (bolConsonne)
                {
                    builder.Append("e");
                }
                builder.Append(" ");
                builder.Append(cLibellesEnums.EpoqueConstruction.ToString(EpoqueConstruction).ToLower());
            }

            if (decSurfaceHabitable > 0)
            {
                builder.Append(", d'une surface habitable de ");
                builder.Append(decSurfaceHabitable);
                builder.Append(" m²");
            }

            if (i32NbPieces > 0)
            {
                // {1} is used twice so that both words get the plural together. For example, 3
                // gives "3 pièces principales" and 1 gives "1 pièce principale".
                builder.Append(string.Format(", comprenant {0} pièce{1} principale{1}", i32NbPieces, i32NbPieces > 1 ? "s" : ""));
            }

            if (i32NbNiveaux > 0)
            {
                // The plural of "niveau" is "niveaux", so the suffix here is "x" rather than "s".
                builder.Append(string.Format(", s'élevant sur {0} niveau{1}", i32NbNiveaux, i32NbNiveaux > 1 ? "x" : ""));
            }

            // The first amenity that is printed is introduced with ", comprenant ", and every
            // later one with ", ". This is why each branch resets strJointure after appending it.
            // If no bathroom or WC is printed first, the garage clause carries the introduction.
            string strJointure = ", comprenant ";

            if (ni32NbSDB > 0)
            {
                builder.Append(strJointure);
                strJointure = ", ";
                builder.Append(string.Format("{0} salle{1} de bain", ni32NbSDB, ni32NbSDB > 1 ? "s" : ""));
            }

            if (i32NbWC > 0)
            {
                builder.Append(strJointure);
                strJointure = ", ";
                builder.Append(i32NbWC);
                builder.Append(" WC");
            }

            // The garage clause is always written. When the count is null, "des garages" is
            // printed, because the number is unknown.
            builder.Append(strJointure);
            strJointure = ", ";
            if (ni32NbGarages == null)
            {
                builder.Append("des garages");
            }
            else
            {
                builder.Append(string.Format("{0} garage{1}", ni32NbGarages, ni32NbGarages > 1 ? "s" : ""));
            }

            if (bolAnneauAmarrage)
            {
                builder.Append(strJointure);
                strJointure = ", ";
                builder.Append("un anneau d'amarrage");
            }

            if (bolBalcon)
            {
                builder.Append(strJointure);
                strJointure = ", ";
                builder.Append("un balcon");
            }

            if (bolCave)
            {
                builder.Append(strJointure);
                strJointure = ", ";
                builder.Append("une cave");
            }

            if (bolCellier)
            {
                builder.Append(strJointure);
                strJointure = ", ";
                builder.Append("un cellier");
            }

            if (bolEtang)
            {
                builder.Append(strJointure);
                strJointure = ", ";
                builder.Append("un étang");
            }

            if (bolGrenierCombles)
            {
                builder.Append(strJointure);
                strJointure = ", ";
                builder.Append("un grenier / des combles");
            }

            if (bolPiscine)
            {
                builder.Append(strJointure);
                strJointure = ", ";
                builder.Append("une piscine");
                if (ni32SurfacePiscine != null)
                {
                    builder.Append(" d'une surface de ");
                    // The cast is valid because ni32SurfacePiscine can only be non-null when
                    // bolPiscine is true, and this block checks for null first.
                    builder.Append((int)ni32SurfacePiscine);
                    builder.Append(" m²");
                }
            }

            if (bolSousSol)
            {
                builder.Append(strJointure);
                strJointure = ", ";
                builder.Append("un sous-sol");
            }

            if (bolTerrainNonBati)
            {
                builder.Append(strJointure);
                strJointure = ", ";
                builder.Append("un terrain");
            }

            if (bolTerrainTennis)
            {
                builder.Append(strJointure);
                strJointure = ", ";
                builder.Append("un court de tennis");
            }

            if (bolTerrasse)
            {
                builder.Append(strJointure);
                strJointure = ", ";
                builder.Append("une terrasse");
            }

            // The second sentence is written only when it has something to say: several buildings,
            // or a known condition, orientation or view. With 1 building and everything else
            // unknown, the text ends after the amenities.
            if ((i32NbBatiments > 1) || ((Etat != eEtat.INCONNU) || (Orientation != eOrientation.INCONNUE) || (Vue != eVue.INCONNUE)))
            {
                builder.Append(". La maison se compose ");

                // The count is printed even when it is 0 or negative, for example "de 0
                // bâtiments", because only the value 1 gets the singular.
                if (i32NbBatiments == 1)
                {
                    builder.Append("d'1 bâtiment");
                }
                else
                {
                    builder.Append("de ");
                    builder.Append(i32NbBatiments);
                    builder.Append(" bâtiments");
                }

                switch (Etat)
                {
                    case eEtat.A_RENOVER:
                        builder.Append(", à rénover");
                        break;

                    case eEtat.BON:
                        builder.Append(", en bon état");
                        break;

                    case eEtat.TRAVAUX_A_PREVOIR:
                        builder.Append(", devant faire l'objet de travaux");
                        break;
                }

                if (Orientation != eOrientation.INCONNUE)
                {
                    // The participle agrees with the buildings: "orientés" for several and
                    // "orienté" for one.
                    if (i32NbBatiments > 1)
                    {
                        builder.Append(", orientés ");
                    }
                    else
                    {
                        builder.Append(", orienté ");
                    }

                    switch (Orientation)
                    {
                        case eOrientation.EST:
                            builder.Append("à l'est");
                            break;

                        case eOrientation.NORD:
                            builder.Append("au nord");
                            break;

                        case eOrientation.NORD_EST:
                            builder.Append("au nord-est");
                            break;

                        case eOrientation.NORD_OUEST:
                            builder.Append("au nord-ouest");
                            break;

                        case eOrientation.OUEST:
                            builder.Append("à l'ouest");
                            break;

                        case eOrientation.SUD:
                            builder.Append("au sud");
                            break;

                        case eOrientation.SUD_EST:
                            builder.Append("au sud-est");
                            break;

                        case eOrientation.SUD_OUEST:
                            builder.Append("au sud-ouest");
                            break;
                    }
                }

                if (Vue != eVue.INCONNUE)
                {
                    switch (Vue)
                    {
                        case eVue.DEVALORISANTE:
                            builder.Append(", avec une vue dévalorisante");
                            break;

                        case eVue.NEUTRE:
                            builder.Append(", avec une vue neutre");
                            break;

                        case eVue.VALORISANTE:
                            builder.Append(", avec une vue valorisante");
                            break;

                        default:
                            builder.Append("??? vue ???");
                            break;
                    }
                }
            }
            builder.Append(".");

            return builder.ToString();
        }

        /// <summary>
        /// Obtient une chaîne de caractères sur la nature du bien de représentation d'une fiche maison.
        /// </summary>
        public override string strNature
        {
            get
            {
                return "Une maison";
            }
        }

        /// <summary>
        /// Indique si une information est modifiable.
        /// </summary>
        /// <param name="pDataName">Nom de l'information.</param>
        /// <returns>Une valeur booléenne indiquant si il est possible de renseigner l'information voulue ou non.</returns>
        public override bool IsDataModifiable(eValidatedDataName pDataName)
        {
            bool bolReturn = base.IsDataModifiable(pDataName);

            switch (pDataName)
            {
                case eValidatedDataName.MAISON_FRAIS_COPROPRIETE:
                    if (!bolEtatFuturAchevement)
                    {
                        // When the property is not in the future-completion state, the fees are
                        // locked but kept.
                        bolReturn = false;
                    }
                    break;

                case eValidatedDataName.MAISON_NB_BATIMENTS:
                    // The building count is editable only while bolDependances is true, that is
                    // while i32NbBatiments is above 1. A count of 1 or less therefore locks the
                    // field.
                    bolReturn = bolDependances;
                    break;

                case eValidatedDataName.MAISON_NB_GARAGES:
                    // Garages, bathrooms and the pool surface are only editable while a value is
                    // present or a pool exists. A null count locks its field until something else
                    // sets it.
                    bolReturn = _ni32NbGarages != null;
                    break;

                case eValidatedDataName.MAISON_NB_SDB:
                    bolReturn = _ni32NbSDB != null;
                    break;

                case eValidatedDataName.MAISON_SURFACE_PISCINE:
                    bolReturn = bolPiscine;
                    break;
            }

            return bolReturn;
        }

        /// <summary>
        /// Obtient une liste d'erreurs de saisie provenant de la fiche maison.
        /// </summary>
        /// <returns>Une liste d'erreurs dans les saisies pour la fiche maison.</returns>
        public override List<cValidationError> IsValid()
        {
            List<cValidationError> listErrors = base.IsValid();

            // The upper bound is exclusive: 9 999 999 999.99 passes and 10 000 000 000 fails.
            if (decFraisCopropriete < 0)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.MAISON_FRAIS_COPROPRIETE, "Les frais de réglement de copropriété ne peuvent être négatifs."));
            }
            else if (decFraisCopropriete >= 10000000000M)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.MAISON_FRAIS_COPROPRIETE, "Les frais de réglement de copropriété ne peuvent excéder les 9.999.999.999,99 €."));
            }

            if (i32NbBatiments < 0)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.MAISON_NB_BATIMENTS, "Le nombre de bâtiments ne peut pas être négatif."));
            }
            else if (i32NbBatiments == 0)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.MAISON_NB_BATIMENTS, "Le nombre de bâtiments n'est pas renseigné."));
            }
            else if (i32NbBatiments <= 1 && bolDependances)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.MAISON_NB_BATIMENTS, "Une maison avec des dépendances possède normalement au moins 2 bâtiments."));
            }
            else if (i32NbBatiments != 1 && !bolDependances)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.MAISON_NB_BATIMENTS, "Une maison sans dépendances possède normalement un seul bâtiment."));
            }
            else if (i32NbBatiments > 999)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.MAISON_NB_BATIMENTS, "Le nombre de bâtiments est supérieur à 999."));
            }

            // A null garage count is a blocking error, not a warning, because null means
            // "unknown". The user has to enter 0 explicitly when there are no garages.
            if (ni32NbGarages != null)
            {
                if (ni32NbGarages < 0)
                {
                    listErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.MAISON_NB_GARAGES, "Le nombre de places de garages ne peut pas être négatif."));
                }
                else if (ni32NbGarages > 4)
                {
                    listErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.MAISON_NB_GARAGES, "Le nombre de places de garages est supérieur à 4."));
                }
            }
            else
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.MAISON_NB_GARAGES, "Le nombre de garage ou parking n'est pas indiqué. Cela veut dire que cette information vous est inconnue. Si il n'y a pas de garage ou partking, vous devez saisir la valeur 0."));
            }

            if (i32NbNiveaux < 0)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.MAISON_NB_NIVEAUX, "Le nombre de niveaux est négatif."));
            }
            else if (i32NbNiveaux == 0)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.MAISON_NB_NIVEAUX, "Le nombre de niveaux est égal à 0."));
            }
            else if (i32NbNiveaux > 4)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.MAISON_NB_NIVEAUX, "Le nombre de niveaux est supérieur à 4."));
            }

            if (i32NbPieces < 0)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.MAISON_NB_PIECES, "Le nombre de pièces ne peut pas être négatif."));
            }
            else if (i32NbPieces == 0)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.MAISON_NB_PIECES, "Le nombre de pièces est égal à 0."));
            }
            else if (i32NbPieces > 10)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.MAISON_NB_PIECES, "Le nombre de pièces est supérieur à 10."));
            }

            if (ni32NbSDB != null)
            {
                if (ni32NbSDB < 0)
                {
                    listErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.MAISON_NB_SDB, "Le nombre de salles de bain ne peut pas être négatif."));
                }
                else if (ni32NbSDB == 0)
                {
                    listErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.MAISON_NB_SDB, "Le nombre de salles de bain n'est pas renseigné."));
                }
                else if (ni32NbSDB > 5)
                {
                    listErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.MAISON_NB_SDB, "Le nombre de salles de bain est supérieur à 5."));
                }

                // This is checked independently of the range checks above, so one bathroom count
                // can produce two warnings. For example, 6 bathrooms with 4 rooms gives both
                // "above 5" and "above the number of rooms".
                if (ni32NbSDB > 0 && ni32NbSDB > i32NbPieces)
                {
                    listErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.MAISON_NB_SDB, "Le nombre de salles de bain est supérieur au nombre de pièces."));
                }
            }

            if (i32NbWC < 0)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.MAISON_NB_WC, "Le nombre de toilettes ne peut pas être négatif."));
            }
            else if (i32NbWC > 5)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.MAISON_NB_WC, "Le nombre de toilettes est supérieur à 5."));
            }
            // A WC count above the number of rooms also adds a warning on top of any range
            // warning. It is only checked when the count is positive.
            if (i32NbWC > 0 && i32NbWC > i32NbPieces)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.MAISON_NB_WC, "Le nombre de toilettes est supérieur au nombre de pièces."));
            }

            if (decSurfaceHabitable < 0)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.MAISON_SURFACE_HABITABLE, "La surface habitable ne peut pas être négative."));
            }
            else if (decSurfaceHabitable == 0M)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.MAISON_SURFACE_HABITABLE, "La surface habitable n'est pas renseignée."));
            }
            else if (decSurfaceHabitable > 9999)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.MAISON_SURFACE_HABITABLE, "La surface habitable ne peut excéder les 9.999 m²."));
            }

            // ni32SurfacePiscine is already null whenever bolPiscine is false, so the "no pool"
            // warning below is never raised through this path. Only the range checks can fire.
            if (ni32SurfacePiscine != null)
            {
                if (!bolPiscine)
                {
                    listErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.MAISON_SURFACE_PISCINE, "Comme il n'y a pas de piscine, sa surface est ignorée."));
                }
                else
                {
                    if (ni32SurfacePiscine.Value < 0)
                    {
                        listErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.MAISON_SURFACE_PISCINE, "La surface de la piscine ne peut pas être négative."));
                    }
                    else if (ni32SurfacePiscine.Value > 999)
                    {
                        // The bound checked is 999 m², although the message mentions 9.999 m².
                        listErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.MAISON_SURFACE_PISCINE, "La surface de la piscine ne peut excéder les 9.999 m²."));
                    }
                }
            }

            if (Type == eTypeMaison.INCONNU)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.MAISON_TYPE, "Le type de maison n'est pas renseigné."));
            }

            if (Usage == eUsageAppartementMaison.INCONNU)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.MAISON_USAGE, "L'usage n'est pas renseigné."));
            }

            // The construction period is required for a house even when a construction year is
            // entered. The description text, by contrast, only uses the period when there is no
            // year.
            if (EpoqueConstruction == eEpoqueConstruction.INCONNUE)
            {
                listErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.INFOS_CONSTRUCTION_EPOQUE_CONSTRUCTION, "L'époque de construction n'est pas renseigné."));
            }
            return listErrors;
        }

        /// <summary>
        /// Obtient une liste de valeurs comparées avec les informations saisies dans la fiche afin de lister les modifications faites en comparaison avec les derniers originaux.
        /// </summary>
        /// <param name="pImmeubleDescriptionAvecInfosConstruction">Fiche à comparer.</param>
        /// <param name="pStrNumActe">Numéro de contrôle de l'acte.</param>
        /// <returns>Une énumeration de valeurs comparées entre la fiche les dernières saisies et les informations originales.</returns>
        public override List<cComparedValue> GetModifications(cImmeubleDescriptionAvecInfosConstruction pImmeubleDescriptionAvecInfosConstruction, string pStrNumActe)
        {
            // This is a direct cast, so passing a description that is not a cFicheMaison throws
            // InvalidCastException. A null argument reaches the overload below, which returns an
            // empty list.
            return GetModifications((cFicheMaison)pImmeubleDescriptionAvecInfosConstruction, pStrNumActe);
        }

        #region IModificationsLister<cFicheMaison> Members

        /// <summary>
        /// Obtient une liste de valeurs comparées avec les informations saisies dans la fiche afin de lister les modifications faites en comparaison avec les derniers originaux.
        /// </summary>
        /// <param name="pFicheMaison">Fiche à comparer.</param>
        /// <param name="pStrNumActe">Numéro de contrôle de l'acte.</param>
        /// <returns>Une énumeration de valeurs comparées entre la fiche les dernières saisies et les informations originales.</returns>
        public List<cComparedValue> GetModifications(cFicheMaison pFicheMaison, string pStrNumActe)
        {
            List<cComparedValue> lstModifications = new List<cComparedValue>();

            // A null comparison target returns an empty list and skips even the base comparisons.
            if (pFicheMaison != null)
            {
                lstModifications.AddRange(base.GetModifications(pFicheMaison, pStrNumActe));

                cComparedValue.GetModifications("Type de maison", pFicheMaison.Type, Type, ref lstModifications, pStrNumActe);
                cComparedValue.GetModifications("Usage du bien", pFicheMaison.Usage, Usage, ref lstModifications, pStrNumActe);
                cComparedValue.GetModifications<decimal>("Frais de règlement de copropriété", pFicheMaison.decFraisCopropriete, decFraisCopropriete, ref lstModifications, pStrNumActe);
                // The boolean and nullable-boolean comparisons here and below are called without
                // the deed number, unlike the other fields.
                cComparedValue.GetModifications("Primo-accédant", pFicheMaison.nbolPrimoAccedant, nbolPrimoAccedant, ref lstModifications);

                cComparedValue.GetModifications("Surface habitable", pFicheMaison.decSurfaceHabitable, decSurfaceHabitable, ref lstModifications, pStrNumActe);
                cComparedValue.GetModifications("Nombre de pièces principales", pFicheMaison.i32NbPieces, i32NbPieces, ref lstModifications, pStrNumActe);
                cComparedValue.GetModifications("Nombre de salles de bains", pFicheMaison.ni32NbSDB, ni32NbSDB, ref lstModifications, pStrNumActe);
                // This compares the surfaces as seen through the getter, so a surface hidden
                // because there is no pool shows as null on both sides.
                cComparedValue.GetModifications("Surface de la piscine", pFicheMaison.ni32SurfacePiscine, ni32SurfacePiscine, ref lstModifications, pStrNumActe);
                cComparedValue.GetModifications("Nombre de niveaux", pFicheMaison.i32NbNiveaux, i32NbNiveaux, ref lstModifications, pStrNumActe);
                cComparedValue.GetModifications("Nombre de WC", pFicheMaison.i32NbWC, i32NbWC, ref lstModifications, pStrNumActe);
                cComparedValue.GetModifications("Métrage réalisé par un professionnel", pFicheMaison.nbolMetre, nbolMetre, ref lstModifications);

                cComparedValue.GetModifications("Nombre de bâtiments", pFicheMaison.i32NbBatiments, i32NbBatiments, ref lstModifications, pStrNumActe);
                cComparedValue.GetModifications("Nombre de places de parking", pFicheMaison.ni32NbGarages, ni32NbGarages, ref lstModifications, pStrNumActe);
                cComparedValue.GetModifications("Etat", pFicheMaison.Etat, Etat, ref lstModifications, pStrNumActe);
                cComparedValue.GetModifications("Vue", pFicheMaison.Vue, Vue, ref lstModifications, pStrNumActe);
                cComparedValue.GetModifications("Orientation", pFicheMaison.Orientation, Orientation, ref lstModifications, pStrNumActe);
                cComparedValue.GetModifications("Présence d'un anneau d'amarrage", pFicheMaison.bolAnneauAmarrage, bolAnneauAmarrage, ref lstModifications);
                cComparedValue.GetModifications("Présence d'un balcon", pFicheMaison.bolBalcon, bolBalcon, ref lstModifications);
                cComparedValue.GetModifications("Présence d'une cave", pFicheMaison.bolCave, bolCave, ref lstModifications);
                cComparedValue.GetModifications("Présence d'un cellier", pFicheMaison.bolCellier, bolCellier, ref lstModifications);
                // bolDependances comes from the building count, so one change of count can be
                // reported twice, once under each label.
                cComparedValue.GetModifications("Présence de dépendances", pFicheMaison.bolDependances, bolDependances, ref lstModifications);
                cComparedValue.GetModifications("Présence d'un étang", pFicheMaison.bolEtang, bolEtang, ref lstModifications);
                cComparedValue.GetModifications("Présence d'un grenier/de combles", pFicheMaison.bolGrenierCombles, bolGrenierCombles, ref lstModifications);
                cComparedValue.GetModifications("Présence d'une piscine", pFicheMaison.bolPiscine, bolPiscine, ref lstModifications);
                cComparedValue.GetModifications("Présence d'une portion de terrain non bâtie", pFicheMaison.bolTerrainNonBati, bolTerrainNonBati, ref lstModifications);
                cComparedValue.GetModifications("Présence d'un sous-sol", pFicheMaison.bolSousSol, bolSousSol, ref lstModifications);
                cComparedValue.GetModifications("Présence d'un terrain de tennis", pFicheMaison.bolTerrainTennis, bolTerrainTennis, ref lstModifications);
                cComparedValue.GetModifications("Présence d'une terrasse", pFicheMaison.bolTerrasse, bolTerrasse, ref lstModifications);
            }

            return lstModifications;
        }
        #endregion
        #endregion

        #region IXMLSerializer Members

        /// <summary>
        /// Obtient le tag dans le fichier XML de représentation d'une fiche maison.
        /// </summary>
        public override string TagName
        {
            get
            {
                return TAGNAME;
            }
        }

        /// <summary>
        /// Méthode permettant de passer les informations d'un noeud (provenant d'un fichier XML) vers une fiche.
        /// </summary>
        /// <param name="pDeserialisedNode">Noeud XML possédant la fiche sérialisée.</param>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            // The base fields are restored first. Every field below is then overwritten with
            // either the attribute value or a fallback, so nothing from an earlier state remains.
            base.OnDeserializing(pDeserialisedNode);

            _bolAnneauAmarrage = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strANNEAU_AMARRAGE, false);
            _bolBalcon = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strBALCON, false);
            _bolCave = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strCAVE, false);
            _bolCellier = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strCELLIER, false);
            _bolEtang = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strETANG, false);
            _bolGrenierCombles = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strGRENIER_COMBLES, false);
            _nbolMetre = nbolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strMETRE, false);
            _bolPiscine = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strPISCINE, false);
            _nbolPrimoAccedant = nbolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strPRIMO_ACCEDANT, false);
            // The legacy "soussol-cave" attribute is read first and wins when it is true. The
            // current attribute is only consulted when the legacy one is absent or false, so an
            // old file with "soussol-cave" set still loads with a basement.
            if (bolGetAttributeValue(pDeserialisedNode, "soussol-cave", false)) // (renommé de "soussol-cave" vers "sous-sol" pour XMLComposer 2007)
            {
                _bolSousSol = true;
            }
            else
            {
                _bolSousSol = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strSOUS_SOL, false);
            }
            _bolTerrainNonBati = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strTERRAIN_NON_BATI, false);
            _bolTerrainTennis = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strTERRAIN_TENNIS, false);
            _bolTerrasse = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strTERRASSE, false);
            _etat = cXmlAttributesValues.Etat.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strETAT, false), eEtat.INCONNU);
            // The obsolete co-ownership fees are still read, with 2 decimal places, so files
            // carrying them load without loss. They are also written back in OnSerializing, which
            // keeps the XML round trip intact.
            _fraisCopropriete = new cMonetaire_1_10(decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strFRAIS_COPROPRIETE, 0M, 2));
            // The legacy boolean "dependances" has no building count of its own, so a true value
            // becomes exactly 2 buildings. That is the smallest count for which bolDependances
            // reports true. Any "nbbat" attribute on the same node is then ignored.
            if (bolGetAttributeValue(pDeserialisedNode, "dependances", false)) // (fusionné dans nbbat pour XMLComposer 2007)
            {
                _i32NbBatiments = 2;
            }
            else
            {
                // The fallback here is 1, which matches _DEFAULT_VALUES.i32NB_BATIMENTS, while the
                // other counters fall back to 0. A node without "nbbat" therefore reads as a
                // single building with no outbuildings, not as a missing value.
                _i32NbBatiments = i32GetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strNB_BATIMENTS, 1);
            }
            // The garage and bathroom counts fall back to their null defaults, so a missing
            // attribute keeps the "unknown" state. IsValid reports that state as an error for
            // garages.
            _ni32NbGarages = ni32GetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strNB_GARAGES, _DEFAULT_VALUES.ni32NB_GARAGES);
            _i32NbNiveaux = i32GetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strNB_NIVEAUX, 0);
            _i32NbPieces = i32GetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strNB_PIECES, 0);
            _ni32NbSDB = ni32GetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strNB_SDB, _DEFAULT_VALUES.ni32NB_SDB);
            _i32NbWC = i32GetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strNB_WC, 0);
            _decSurfaceHabitable = decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strSURFACE_HABITABLE, Convert.ToDecimal(0M));

            string strSurfacePiscine = strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strSURFACE_PISCINE, null);
            if (string.IsNullOrEmpty(strSurfacePiscine))
            {
                _ni32SurfacePiscine = null;
            }
            else
            {
                int i32SurfacePiscine;

                if (int.TryParse(strSurfacePiscine, out i32SurfacePiscine))
                {
                    _ni32SurfacePiscine = i32SurfacePiscine;
                }
                else
                {
                    decimal decSurfacePiscine;
                    if(decimal.TryParse(strSurfacePiscine, out decSurfacePiscine))
                    {
                        // A decimal surface such as "12.6" is rounded to the nearest whole square
                        // metre (13) rather than rejected. Math.Round with no mode uses banker's
                        // rounding, so "12.5" gives 12 and "13.5" gives 14. Text that parses as
                        // neither int nor decimal loads as no surface at all.
                        _ni32SurfacePiscine = Convert.ToInt32(Math.Round(decSurfacePiscine, 0));
                    }
                    else
					{
						_ni32SurfacePiscine = null;
					}
                }
            }
            _orientation = cXmlAttributesValues.Orientation.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strORIENTATION, false), eOrientation.INCONNUE);
            _type = cXmlAttributesValues.TypeMaison.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strTYPE, false), eTypeMaison.INCONNU);
            _usage = cXmlAttributesValues.UsageAppartementMaison.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strUSAGE, false), eUsageAppartementMaison.INCONNU);
            _vue = cXmlAttributesValues.Vue.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strVUE, false), eVue.INCONNUE);
        }

        /// <summary>
        /// Méthode permettant de passer les informations d'une fiche vers un noeud (destiné à un fichier XML).
        /// </summary>
        /// <param name="pSerialisedNode">Noeud XML destiné à recevoir des informations de la fiche.</param>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            // The base attributes are written first, then this type adds its own attributes to the
            // same node. Attribute names must not collide with the ones the base writes.
            base.OnSerializing(pSerialisedNode);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strANNEAU_AMARRAGE, bolAnneauAmarrage);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strBALCON, bolBalcon);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strCAVE, bolCave);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strCELLIER, bolCellier);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strETANG, bolEtang);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strETAT, cXmlAttributesValues.Etat.ToString(Etat));
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strFRAIS_COPROPRIETE, decFraisCopropriete, 2);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strGRENIER_COMBLES, bolGrenierCombles);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strMETRE, nbolMetre);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strNB_BATIMENTS, i32NbBatiments);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strNB_GARAGES, ni32NbGarages);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strNB_NIVEAUX, i32NbNiveaux);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strNB_PIECES, i32NbPieces);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strNB_SDB, ni32NbSDB);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strNB_WC, i32NbWC);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strORIENTATION, cXmlAttributesValues.Orientation.ToString(Orientation));
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strPISCINE, bolPiscine);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strPRIMO_ACCEDANT, nbolPrimoAccedant);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strSOUS_SOL, bolSousSol);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strSURFACE_HABITABLE, decSurfaceHabitable, 2);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strSURFACE_PISCINE, ni32SurfacePiscine);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strTERRAIN_NON_BATI, bolTerrainNonBati);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strTERRAIN_TENNIS, bolTerrainTennis);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strTERRASSE, bolTerrasse);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strTYPE, cXmlAttributesValues.TypeMaison.ToString(Type));
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strUSAGE, cXmlAttributesValues.UsageAppartementMaison.ToString(Usage));
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strVUE, cXmlAttributesValues.Vue.ToString(Vue));
        }
        #endregion

        #region Structures

        /// <summary>
        /// Structure regoupant les valeurs par défaut d'une fiche maison.
        /// </summary>
        public struct _DEFAULT_VALUES
        {
            /// <summary>
            /// Valeur par défaut du boléen indiquant si il y a un anneau d'amarrage. (Faux)
            /// </summary>
            public const bool bolANNEAU_AMARRAGE = false;

            /// <summary>
            /// Valeur par défaut du boléen indiquant si il y a un balcon. (Faux)
            /// </summary>
            public const bool bolBALCON = false;

            /// <summary>
            /// Valeur par défaut du boléen indiquant si il y a une cave. (Faux)
            /// </summary>
            public const bool bolCAVE = false;

            /// <summary>
            /// Valeur par défaut du boléen indiquant si il y a un cellier. (Faux)
            /// </summary>
            public const bool bolCELLIER = false;

            /// <summary>
            /// Valeur par défaut du boléen indiquant si il y a un étang. (Faux)
            /// </summary>
            public const bool bolETANG = false;

            /// <summary>
            /// Valeur par défaut du boléen indiquant si il y a un grenier ou des combles. (Faux)
            /// </summary>
            public const bool bolGRENIER_COMBLES = false;

            /// <summary>
            /// Valeur par défaut du boléen indiquant si il y a une piscine. (Faux)
            /// </summary>
            public const bool bolPISCINE = false;

            /// <summary>
            /// Valeur par défaut du boléen indiquant si il y a un sous-sol. (Faux)
            /// </summary>
            public const bool bolSOUS_SOL = false;

            /// <summary>
            /// Valeur par défaut du boléen indiquant si il y a un terrain non bati. (Faux)
            /// </summary>
            public const bool bolTERRAIN_NON_BATI = false;

            /// <summary>
            /// Valeur par défaut du boléen indiquant si il y a un terrain de tennis. (Faux)
            /// </summary>
            public const bool bolTERRAIN_TENNIS = false;

            /// <summary>
            /// Valeur par défaut du boléen indiquant si il y a une terrasse. (Faux)
            /// </summary>
            public const bool bolTERRASSE = false;

            /// <summary>
            /// Valeur par défaut des frais de copropriété. (0M)
            /// </summary>
            [Obsolete("Utilisé uniquement pour Perval 2007; Inutilisé avec Perval 2008; N'est plus saisissable dans la fiche d'immeuble; Laissé pour compatibilité car la version fait du 2007.")]
            public const decimal decFRAIS_COPROPRIETE = 0M;

            /// <summary>
            /// Valeur par défaut de l'état. (eEtat.INCONNU)
            /// </summary>
            public const eEtat ETAT = eEtat.INCONNU;

            /// <summary>
            /// Valeur par défaut des mesures. (Null)
            /// </summary>
            public static readonly bool? nbolMETRE = null;

            /// <summary>
            /// Valeur par défaut de la situation (primo-accédant). (Null)
            /// </summary>
            public static readonly bool? nbolPRIMO_ACCEDANT = null;

            /// <summary>
            /// Valeur par défaut du nombre de bâtiments. (1)
            /// </summary>
            public const int i32NB_BATIMENTS = 1;

            /// <summary>
            /// Valeur par défaut du nombre de garages. (Null)
            /// </summary>
            public static readonly int? ni32NB_GARAGES = null;

            /// <summary>
            /// Valeur par défaut du nombre de niveaux. (0)
            /// </summary>
            public const int i32NB_NIVEAUX = 0;

            /// <summary>
            /// Valeur par défaut du nombre de pièces. (0)
            /// </summary>
            public const int i32NB_PIECES = 0;

            /// <summary>
            /// Valeur par défaut du nombre de salles de bains. (Null)
            /// </summary>
            public static readonly int? ni32NB_SDB = null;

            /// <summary>
            /// Valeur par défaut du nombre de toilettes. (0)
            /// </summary>
            public const int i32NB_WC = 0;

            /// <summary>
            /// Valeur par défaut de la surface habitable. (0M)
            /// </summary>
            public const decimal decSURFACE_HABITABLE = 0M;

            /// <summary>
            /// Valeur par défaut de la surface de la piscine. (Null)
            /// </summary>
            public static readonly int? ni32SURFACE_PISCINE = null;

            /// <summary>
            /// Valeur par défaut de l'Orientation. (eOrientation.INCONNUE)
            /// </summary>
            public const eOrientation ORIENTATION = eOrientation.INCONNUE;

            /// <summary>
            /// Valeur par défaut du type. (eTypeMaison.INCONNU)
            /// </summary>
            public const eTypeMaison TYPE = eTypeMaison.INCONNU;

            /// <summary>
            /// Valeur par défaut de l'usage. (eUsageAppartementMaison.INCONNU)
            /// </summary>
            public const eUsageAppartementMaison USAGE = eUsageAppartementMaison.INCONNU;

            /// <summary>
            /// Valeur par défaut de la vue. (eVue.INCONNUE)
            /// </summary>
            public const eVue VUE = eVue.INCONNUE;
        }

        /// <summary>
        /// Structure regroupant les informations nécessaires à la sérialisation et dé-sérialisation des valeurs dans des fichiers XML pour les fiches maisons.
        /// </summary>
        private struct _ATTRIBUTES
        {
            /// <summary>
            /// Anneau d'amarrage. (Attribut XML)
            /// </summary>
            public const string strANNEAU_AMARRAGE = "anneau";

            /// <summary>
            /// Balcon. (Attribut XML)
            /// </summary>
            public const string strBALCON = "balcon";

            /// <summary>
            /// Cave. (Attribut XML)
            /// </summary>
            public const string strCAVE = "cave";

            /// <summary>
            /// Cellier. (Attribut XML)
            /// </summary>
            public const string strCELLIER = "cellier";

            /// <summary>
            /// Etang. (Attribut XML)
            /// </summary>
            public const string strETANG = "etang";

            /// <summary>
            /// Etat. (Attribut XML)
            /// </summary>
            public const string strETAT = "etat";

            /// <summary>
            /// Frais de copropriété. (Attribut XML)
            /// </summary>
            [Obsolete("Utilisé uniquement pour Perval 2007; Inutilisé avec Perval 2008; N'est plus saisissable dans la fiche d'immeuble; Laissé pour compatibilité car la version fait du 2007.")]
            public const string strFRAIS_COPROPRIETE = "frais-cop";

            /// <summary>
            /// Grenier ou combles. (Attribut XML)
            /// </summary>
            public const string strGRENIER_COMBLES = "grenier-combles";

            /// <summary>
            /// Mesures. (Attribut XML)
            /// </summary>
            public const string strMETRE = "metre";

            /// <summary>
            /// Nombre de bâtiments. (Attribut XML)
            /// </summary>
            public const string strNB_BATIMENTS = "nbbat";

            /// <summary>
            /// Nombre de garages. (Attribut XML)
            /// </summary>
            public const string strNB_GARAGES = "nbgarages";

            /// <summary>
            /// Nombre de niveaux. (Attribut XML)
            /// </summary>
            public const string strNB_NIVEAUX = "nbniveaux";

            /// <summary>
            /// Nombre de pièces. (Attribut XML)
            /// </summary>
            public const string strNB_PIECES = "nbpieces";

            /// <summary>
            /// Nombre de salles de bains. (Attribut XML)
            /// </summary>
            public const string strNB_SDB = "nbsdb";

            /// <summary>
            /// Nombre de toilettes. (Attribut XML)
            /// </summary>
            public const string strNB_WC = "nbwc";

            /// <summary>
            /// Orientation. (Attribut XML)
            /// </summary>
            public const string strORIENTATION = "orientation";

            /// <summary>
            /// Piscine. (Attribut XML)
            /// </summary>
            public const string strPISCINE = "piscine";

            /// <summary>
            /// Primo-accédant. (Attribut XML)
            /// </summary>
            public const string strPRIMO_ACCEDANT = "primo-acc";

            /// <summary>
            /// Sous-sol. (Attribut XML)
            /// </summary>
            public const string strSOUS_SOL = "sous-sol";

            /// <summary>
            /// Surface habitable. (Attribut XML)
            /// </summary>
            public const string strSURFACE_HABITABLE = "surface-habitable";

            /// <summary>
            /// Surface de la piscine. (Attribut XML)
            /// </summary>
            public const string strSURFACE_PISCINE = "surface-piscine";

            /// <summary>
            /// Terrain non bâti. (Attribut XML)
            /// </summary>
            public const string strTERRAIN_NON_BATI = "ternonbati";

            /// <summary>
            /// Terrain de tennis. (Attribut XML)
            /// </summary>
            public const string strTERRAIN_TENNIS = "tennis";

            /// <summary>
            /// Terrasse. (Attribut XML)
            /// </summary>
            public const string strTERRASSE = "terrasse";

            /// <summary>
            /// Type de maison. (Attribut XML)
            /// </summary>
            public const string strTYPE = "type";

            /// <summary>
            /// Usage. (Attribut XML)
            /// </summary>
            public const string strUSAGE = "usage";

            /// <summary>
            /// Vue. (Attribut XML)
            /// </summary>
            public const string strVUE = "vue";
        }
        #endregion
    }
}
