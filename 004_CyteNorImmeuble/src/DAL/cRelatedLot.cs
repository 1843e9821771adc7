/*
 * Holds the number of a linked lot and maps it to the single "num-lot" attribute of a
 * "related-lot" XML element through the cSerializeBase hooks. The default constructor starts with
 * an empty number.
 */
using System;
using System.Diagnostics;
using System.Xml;

namespace CyteNor.Immeuble.DAL
{
	/// <summary>
	/// Classe de référence vers un lot lié.
	/// </summary>
	public class cRelatedLot : Common.Xml.cSerializeBase
	{
		#region Constantes et membres statiques

		/// <summary>
		/// Valeurs statiques des noms des attributs.
		/// </summary>
		public struct ATTRIBUTES
		{
			public const string NUM_LOT = "num-lot";
		}

		public const string TAGNAME = "related-lot";

		#endregion

		#region Membres

		private String _strNumLot;

		#endregion

		#region Constructions / Initialisations

		public cRelatedLot()
		{
			_strNumLot = "";
		}

		public cRelatedLot(cRelatedLot pRelatedLot)
		{
			// Debug.Assert runs only in debug builds; elsewhere a null argument fails on the next
			// line when its field is read.
			Debug.Assert(pRelatedLot != null);
			_strNumLot = pRelatedLot._strNumLot;
		}
		#endregion

		#region Accesseurs

		public String strNumLot
		{
			get
			{
				return _strNumLot;
			}
			set
			{
				_strNumLot = value;
			}
		}

		public override string TagName
		{
			get
			{
				return TAGNAME;
			}
		}

		protected override void OnSerializing(XmlNode pSerialisedNode)
		{
			AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NUM_LOT, _strNumLot);
		}

		protected override void OnDeserializing(XmlNode pDeserialisedNode)
		{
			_strNumLot = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.NUM_LOT);
		}
		#endregion // Accesseurs
	}
}
