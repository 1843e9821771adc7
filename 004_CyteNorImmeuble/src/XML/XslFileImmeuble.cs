/*
 * Maps each building kind in eId to an XSL file name under Immeubles, passing the numeric id to
 * the XslFile base class and exposing the name table through GetXmlFilesNames.
 */
using System;

using CyteNor.Common;
using CyteNor.Common.Xml;
using CyteNor.Immeuble.DAL;
using CyteNor.Immeuble.BAL;

namespace CyteNor.Immeuble.XML
{
	public class XslFileImmeuble : XslFile
	{
		#region Enum

		/// <summary>
		/// Each value is a position in _XSL_FILES_NAMES: LOTISSEMENT = 6 matches the seventh name,
		/// and COPROPRIETE = 2 and LOTISSEMENT share ImmeubleComplexe.xsl, so the enum and the
		/// array must be reordered together.
		/// </summary>
		public enum eId : int
		{
			ANNEXE = 0,
			APPARTEMENT = 1,
			COPROPRIETE = 2,
			GARAGE = 3,
			IMMEUBLE_ENTIER = 4,
			LOCAL_ACTIVITE = 5,
			LOTISSEMENT = 6,
			MAISON = 7,
			TERRAIN = 8,
			TERRAIN_AGRICOLE = 9,
			TERRAIN_VITICOLE = 10
		}

		#endregion

		#region Constantes

		// Noms de fichiers XML
		private static string[] _XSL_FILES_NAMES = 
		{
			"Immeubles\\Annexe.xsl",
			"Immeubles\\Appartement.xsl",
			"Immeubles\\ImmeubleComplexe.xsl",
			"Immeubles\\Garage.xsl",
			"Immeubles\\ImmeubleEntier.xsl",
			"Immeubles\\LocalActivite.xsl",
			"Immeubles\\ImmeubleComplexe.xsl",
			"Immeubles\\Maison.xsl",
			"Immeubles\\Terrain.xsl",
			"Immeubles\\TerrainAgricole.xsl",
			"Immeubles\\TerrainViticole.xsl"
		};

		#endregion

		#region Constructeurs

		public XslFileImmeuble(eId pId)
			: base((Int32)pId)
		{
		}

		#endregion

		#region Héritage de XslFile

		protected override string[] GetXmlFilesNames()
		{
			return _XSL_FILES_NAMES;
		}


		#endregion

	}
}
