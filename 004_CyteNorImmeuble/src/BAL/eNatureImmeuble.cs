/*
 * Kinds of property nature; with no explicit values, ProprieteBatie is 0 and the default.
 */
namespace CyteNor.Immeuble.BAL
{
	#region eNatureImmeuble

	public enum eNatureImmeuble
	{
		ProprieteBatie,
		Copropriete,
		EnsembleVolumetrique,
		FicheVolumetrique,
		Inconnue,
		Lot,
		Lotissement,
		LotVolume,
		TerrainNu,
		VolumeSeul
	}

	#endregion
}
