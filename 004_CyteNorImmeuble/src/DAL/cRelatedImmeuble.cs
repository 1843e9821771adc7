/*
 * Holds the lots of one related building and moves them to and from XML through the cSerializeBase
 * hooks. The copy constructor hands the source's lot collection to a new cRelatedLotCollection,
 * and reading XML swaps in a fresh collection filled from the child node named
 * cRelatedLotCollection.TAGNAME.
 */
using System;
using System.Diagnostics;
using System.Xml;

namespace CyteNor.Immeuble.DAL
{
	/// <summary>
	/// Classe de référence vers un immeuble lié et les lots qu'il contient.
	/// </summary>
	public class cRelatedImmeuble : Common.Xml.cSerializeBase
	{
		#region Constantes et membres statiques

		public const string TAGNAME = "related-immeuble";

		#endregion

		#region Membres

		private cRelatedLotCollection _RelatedLots;

		#endregion

		#region Constructions / Initialisations

		public cRelatedImmeuble()
		{
			_RelatedLots = new cRelatedLotCollection();
		}

		public cRelatedImmeuble(cRelatedImmeuble pRelatedImmeuble)
		{
			Debug.Assert(pRelatedImmeuble != null);
			_RelatedLots = new cRelatedLotCollection(pRelatedImmeuble._RelatedLots);
		}
		#endregion

		#region Accesseurs

		public cRelatedLotCollection RelatedLots
		{
			get
			{
				return _RelatedLots;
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
			_RelatedLots.Serialize(pSerialisedNode);
		}

		protected override void OnDeserializing(XmlNode pDeserialisedNode)
		{
			// A new, empty collection is created before reading, so the result holds only what
			// this node gives, whatever lots the instance held before.
			_RelatedLots = new cRelatedLotCollection();
			_RelatedLots.Deserialize(pDeserialisedNode.SelectSingleNode(cRelatedLotCollection.TAGNAME), false);
		}
		#endregion // Accesseurs
	}
}
