/*
 * Maps each eTypeFiche value to a display icon, a French label and a 16×16 image for lists and
 * trees. The static constructor fills the three dictionaries once, then gives every enum value
 * still missing an entry the Empty resource or an empty label. GetIcon, GetLibelle and
 * GetLogo16x16 are plain dictionary lookups with no per-call work.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CyteNor.Common.Drawing;
using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.Properties;

namespace CyteNor.Immeuble.DAL
{
  /// <summary>
  /// Classe cTypeFiche.
  /// </summary>
  public static class cTypeFiche
  {
    #region Champs privés

    /// <summary>
    /// Keyed by eTypeFiche; after the static constructor each of the three dictionaries holds an
    /// entry for every defined enum value.
    /// </summary>
    private static Dictionary<eTypeFiche, Icon> _dicIcons;
    private static Dictionary<eTypeFiche, string> _dicLibelles;
    private static Dictionary<eTypeFiche, Image> _dicLogos16x16;

    #endregion Champs privés
    #region Constructeurs statiques

    /// <summary>
    /// Runs once, before the first use of the class, so all images and icons are loaded or
    /// extracted at that point.
    /// </summary>
    static cTypeFiche()
    {
      _dicIcons = new Dictionary<eTypeFiche, Icon>();
      _dicIcons.Add(eTypeFiche.ANNEXE, Resources.FicheAnnexe);
      _dicIcons.Add(eTypeFiche.ANNEXE_CAVE, Resources.FicheCave);
      _dicIcons.Add(eTypeFiche.ANNEXE_GRENIER, Resources.FicheGrenier);
      _dicIcons.Add(eTypeFiche.APPARTEMENT, Resources.FicheAppartement);
      _dicIcons.Add(eTypeFiche.COPROPRIETE, Resources.FicheCopropriete);
      _dicIcons.Add(eTypeFiche.ENSEMBLE_VOLUMETRIQUE, Resources.FicheEnsembleVolumetrique);
      // FICHE_VOLUMETRIQUE shares the ensemble icon, and VOLUME_SEUL below shares the lot-volume
      // icon.
      _dicIcons.Add(eTypeFiche.FICHE_VOLUMETRIQUE, Resources.FicheEnsembleVolumetrique);
      _dicIcons.Add(eTypeFiche.GARAGE, Resources.FicheGarage);
      _dicIcons.Add(eTypeFiche.IMMEUBLE_ENTIER, Resources.FicheImmeubleEntier);
      _dicIcons.Add(eTypeFiche.LOCAL, Resources.FicheLocal);
      _dicIcons.Add(eTypeFiche.LOT_VOLUME, Resources.FicheLotVolume);
      _dicIcons.Add(eTypeFiche.LOTISSEMENT, Resources.FicheLotissement);
      _dicIcons.Add(eTypeFiche.MAISON, Resources.FicheMaison);
      _dicIcons.Add(eTypeFiche.TERRAIN, Resources.FicheTerrain);
      _dicIcons.Add(eTypeFiche.TERRAIN_AGRICOLE, Resources.FicheTerrainAgricole);
      _dicIcons.Add(eTypeFiche.TERRAIN_VITICOLE, Resources.FicheTerrainViticole);
      _dicIcons.Add(eTypeFiche.VOLUME_SEUL, Resources.FicheLotVolume);

      _dicLibelles = new Dictionary<eTypeFiche, string>();
      _dicLibelles.Add(eTypeFiche.ANNEXE, "Annexe");
      _dicLibelles.Add(eTypeFiche.ANNEXE_CAVE, "Cave");
      _dicLibelles.Add(eTypeFiche.ANNEXE_GRENIER, "Grenier");
      _dicLibelles.Add(eTypeFiche.APPARTEMENT, "Appartement");
      // AUTRE_CAS, NON_DEFINI and TEMPORAIRE get labels here but no icon or logo, so the loop
      // below gives them the Empty resource.
      _dicLibelles.Add(eTypeFiche.AUTRE_CAS, "Autre cas");
      _dicLibelles.Add(eTypeFiche.COPROPRIETE, "Copropriété");
      _dicLibelles.Add(eTypeFiche.ENSEMBLE_VOLUMETRIQUE, "Ensemble volumétrique");
      _dicLibelles.Add(eTypeFiche.FICHE_VOLUMETRIQUE, "Fiche volumétrique");
      _dicLibelles.Add(eTypeFiche.GARAGE, "Garage");
      _dicLibelles.Add(eTypeFiche.IMMEUBLE_ENTIER, "Immeuble entier");
      _dicLibelles.Add(eTypeFiche.LOCAL, "Local");
      _dicLibelles.Add(eTypeFiche.LOT_VOLUME, "Lot-volume");
      _dicLibelles.Add(eTypeFiche.LOTISSEMENT, "Lotissement");
      _dicLibelles.Add(eTypeFiche.MAISON, "Maison");
      // NON_DEFINI maps to an empty label; GetModifications in cLot tests for an empty libellé and
      // substitutes a resource label.
      _dicLibelles.Add(eTypeFiche.NON_DEFINI, "");
      _dicLibelles.Add(eTypeFiche.TEMPORAIRE, "Bien");
      _dicLibelles.Add(eTypeFiche.TERRAIN, "Terrain à bâtir");
      _dicLibelles.Add(eTypeFiche.TERRAIN_AGRICOLE, "Terrain agricole");
      _dicLibelles.Add(eTypeFiche.TERRAIN_VITICOLE, "Terrain viticole");
      _dicLibelles.Add(eTypeFiche.VOLUME_SEUL, "Volume");

      _dicLogos16x16 = new Dictionary<eTypeFiche, Image>();
      // Each logo is extracted once from the matching icon at 16×16, and the same Image object is
      // returned on every GetLogo16x16 call for that type.
      _dicLogos16x16.Add(eTypeFiche.ANNEXE, cIconExtractor.ExtractImage(Resources.FicheAnnexe, 16, 16));
      _dicLogos16x16.Add(eTypeFiche.ANNEXE_CAVE, cIconExtractor.ExtractImage(Resources.FicheCave, 16, 16));
      _dicLogos16x16.Add(eTypeFiche.ANNEXE_GRENIER, cIconExtractor.ExtractImage(Resources.FicheGrenier, 16, 16));
      _dicLogos16x16.Add(eTypeFiche.APPARTEMENT, cIconExtractor.ExtractImage(Resources.FicheAppartement, 16, 16));
      _dicLogos16x16.Add(eTypeFiche.COPROPRIETE, cIconExtractor.ExtractImage(Resources.FicheCopropriete, 16, 16));
      _dicLogos16x16.Add(eTypeFiche.ENSEMBLE_VOLUMETRIQUE, cIconExtractor.ExtractImage(Resources.FicheEnsembleVolumetrique, 16, 16));
      _dicLogos16x16.Add(eTypeFiche.FICHE_VOLUMETRIQUE, cIconExtractor.ExtractImage(Resources.FicheEnsembleVolumetrique, 16, 16));
      _dicLogos16x16.Add(eTypeFiche.GARAGE, cIconExtractor.ExtractImage(Resources.FicheGarage, 16, 16));
      _dicLogos16x16.Add(eTypeFiche.IMMEUBLE_ENTIER, cIconExtractor.ExtractImage(Resources.FicheImmeubleEntier, 16, 16));
      _dicLogos16x16.Add(eTypeFiche.LOCAL, cIconExtractor.ExtractImage(Resources.FicheLocal, 16, 16));
      _dicLogos16x16.Add(eTypeFiche.LOT_VOLUME, cIconExtractor.ExtractImage(Resources.FicheLotVolume, 16, 16));
      _dicLogos16x16.Add(eTypeFiche.LOTISSEMENT, cIconExtractor.ExtractImage(Resources.FicheLotissement, 16, 16));
      _dicLogos16x16.Add(eTypeFiche.MAISON, cIconExtractor.ExtractImage(Resources.FicheMaison, 16, 16));
      _dicLogos16x16.Add(eTypeFiche.TERRAIN, cIconExtractor.ExtractImage(Resources.FicheTerrain, 16, 16));
      _dicLogos16x16.Add(eTypeFiche.TERRAIN_AGRICOLE, cIconExtractor.ExtractImage(Resources.FicheTerrainAgricole, 16, 16));
      _dicLogos16x16.Add(eTypeFiche.TERRAIN_VITICOLE, cIconExtractor.ExtractImage(Resources.FicheTerrainViticole, 16, 16));
      _dicLogos16x16.Add(eTypeFiche.VOLUME_SEUL, cIconExtractor.ExtractImage(Resources.FicheLotVolume, 16, 16));

      // pour les valeurs qui ne sont pas définies explicitement
      foreach (eTypeFiche lTypeFiche in Enum.GetValues(typeof(eTypeFiche)))
      {
        // Filling every gap means lookups with any defined eTypeFiche succeed; only a value cast
        // from an integer outside the enum makes the indexers below throw KeyNotFoundException.
        if (!_dicIcons.ContainsKey(lTypeFiche))
        {
           _dicIcons.Add(lTypeFiche, Resources.Empty);
        }
        if (!_dicLibelles.ContainsKey(lTypeFiche))
        {
           _dicLibelles.Add(lTypeFiche, "");
        }
        if (!_dicLogos16x16.ContainsKey(lTypeFiche))
        {
          _dicLogos16x16.Add(lTypeFiche, cIconExtractor.ExtractImage(Resources.Empty, 16, 16));
        }
      }
    }
    #endregion Constructeurs statiques

    #region Méthodes publiques

    public static Icon GetIcon(eTypeFiche pTypeFiche)
    {
      // Types without a specific icon return Resources.Empty rather than null.
      return _dicIcons[pTypeFiche];
    }
    public static string GetLibelle(eTypeFiche pTypeFiche)
    {
      return _dicLibelles[pTypeFiche];
    }
    public static Image GetLogo16x16(eTypeFiche pTypeFiche)
    {
      return _dicLogos16x16[pTypeFiche];
    }

    #endregion Méthodes publiques
  }
}
