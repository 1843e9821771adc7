using System;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;

using CyteNor.Common.Xml;

namespace CyteNor.Immeuble.DAL
{
	/// <summary>
	/// Collection of links between one relative effect and lots. Items are kept in insertion order
	/// and duplicates of the same pair are not rejected.
	/// </summary>
	public class cRelationEffetRelatifLotCollection : cSerializeBase
	{
		#region Constantes

		// Constantes
		public const string TAGNAME = "relations-effets-relatifs-lots";

		#endregion

		#region Variables


		// Variables
		private List<cRelationEffetRelatifLot> _lstItems;
		/// <summary>
		/// Owning relative effect; serialization walks up three parents from it to find the
		/// building whose lots bound what is written.
		/// </summary>
		private cEffetRelatif _parent;

		#endregion

		#region Constructeurs

		public cRelationEffetRelatifLotCollection(cEffetRelatif pParent)
		{
			// Vérifier les paramètres
			Debug.Assert(pParent != null);

			// Initialiser les variables
			_parent = pParent;
			_lstItems = new List<cRelationEffetRelatifLot>();
		}

		/// <summary>
		/// Deep copy: each relation is cloned, so editing the copy never alters the source
		/// collection's relations.
		/// </summary>
		public cRelationEffetRelatifLotCollection(cEffetRelatif pParent, cRelationEffetRelatifLotCollection pRelationEffetRelatifLotCollection)
		{
			// Vérifier les paramètres
			Debug.Assert(pParent != null);
			Debug.Assert(pRelationEffetRelatifLotCollection != null);

			// Initialiser les variables
			_parent = pParent;
			_lstItems = new List<cRelationEffetRelatifLot>();

			// Copier les relations entre effets relatifs et lots
			foreach (cRelationEffetRelatifLot maRelationEffetRelatifLot in pRelationEffetRelatifLotCollection._lstItems)
			{
				_lstItems.Add(new cRelationEffetRelatifLot(maRelationEffetRelatifLot));
			}
		}

		#endregion

		#region Propriétés

		public List<cRelationEffetRelatifLot> Items
		{
			get
			{
				return _lstItems;
			}
			set
			{
				// A null list is replaced by an empty one, so the collection never holds null.
				if (value == null)
				{
					_lstItems = new List<cRelationEffetRelatifLot>();
				}
				else
				{
					// The given list is stored by reference, so later changes by the caller show
					// through here.
					_lstItems = value;
				}
			}
		}

		/// <summary>
		/// Nombre de relations entre effets relatifs et lots de la collection
		/// </summary>
		public Int32 Count
		{
			get
			{
				return _lstItems.Count;
			}
		}

		public cRelationEffetRelatifLot this[Int32 index]
		{
			get
			{
				// Index bounds are only checked by Debug.Assert; in release builds an out-of-range
				// index throws from the underlying List instead.
				Debug.Assert(0 <= index);
				Debug.Assert(index < _lstItems.Count);

				return _lstItems[index];
			}
			set
			{
				Debug.Assert(0 <= index);
				Debug.Assert(index < _lstItems.Count);

				_lstItems[index] = value;
			}
		}

		#endregion

		#region Public

		// Ajouter une relation à la liste
		public void Add(cRelationEffetRelatifLot pRERL)
		{
			// Null is only caught in debug builds; a null stored here would fail later when
			// compared or serialized.
			Debug.Assert(pRERL != null);

			_lstItems.Add(pRERL);
		}

		// Vider la liste des relations
		public void Clear()
		{
			_lstItems.Clear();
		}

		/// <summary>
		/// Retourner la relation correspondant au couple (id effet relatif, id lot)
		/// </summary>
		/// <param name="i32IdEffetRelatif"></param>
		/// <param name="i32IdLot"></param>
		/// <returns></returns>
		public cRelationEffetRelatifLot GetRelation(Int32 i32IdEffetRelatif, Int32 i32IdLot)
		{
			// Linear search returning the first match; with duplicate pairs, later ones are never
			// returned. Returns null when no pair matches.
			foreach (cRelationEffetRelatifLot maRelation in _lstItems)
			{
				// Comparer les ids
				if (maRelation.i32IdEffetRelatif == i32IdEffetRelatif &&
					maRelation.i32IdLot == i32IdLot)
				{
					return maRelation;
				}
			}
			return null;
		}

		public cRelationEffetRelatifLot GetRelation(cEffetRelatif pEffetRelatif, cLot pLot)
		{
			// Null on either side yields null rather than an exception, matching the "not found"
			// result.
			if (pEffetRelatif == null || pLot == null)
			{
				return null;
			}
			return this.GetRelation(pEffetRelatif.i32Id, pLot.i32Id);
		}

		// Retirer et retourner la relation à l'index spécifié
		public cRelationEffetRelatifLot RemoveAt(Int32 index)
		{
			Debug.Assert(0 <= index);
			Debug.Assert(index < _lstItems.Count);

			// Sauvegarder la relation
			cRelationEffetRelatifLot maRelationEffetRelatifLot = _lstItems[index];

			// Retirer la relation de la liste
			_lstItems.RemoveAt(index);

			return maRelationEffetRelatifLot;
		}

		#endregion

		#region Héritage de cSerializeBase

		public override string TagName
		{
			get
			{
				return TAGNAME;
			}
		}

		/// <summary>
		/// Sérialiser dans le noeud XML passé en paramètre
		/// </summary>
		/// <param name="pSerialisedNode"></param>
		protected override void OnSerializing(XmlNode pSerialisedNode)
		{
			// Ne sérialiser que les relations liées au lots contenus dans l'immeuble
			cImmeubleComplexe monLotissement;
			// With no lot, or a lot that is only a link, the building itself must be the complex;
			// otherwise the complex is the lot's parent complex. If neither gives a complex,
			// nothing is written.
			if (_parent.Parent.Parent.Lot == null || _parent.Parent.Parent.Lot.bolIsLink)
			{
				monLotissement = _parent.Parent.Parent as cImmeubleComplexe;
			}
			else
			{
				monLotissement = _parent.Parent.Parent.Lot.ImmeubleComplexeParent;
			}
			if (monLotissement != null)
			{
				// Récupérer les ids des lots de l'immeuble
				List<Int32> lstLotsIDs = monLotissement.Lots.ConvertAll<Int32>(
					delegate(cLot pLot) 
						{
							return pLot.i32Id;
						});
				
				// Ne garder que les relations entre effets relatifs et lots concernant l'immeuble
				List<cRelationEffetRelatifLot> lstRelations = _lstItems.FindAll(
					delegate(cRelationEffetRelatifLot pRelation)
					{
						// Relations whose lot id is not among the complex's lots are dropped from
						// the XML but stay in memory, so a save then load loses them.
						return lstLotsIDs.Contains(pRelation.i32IdLot);
					});

				foreach (cRelationEffetRelatifLot maRelation in lstRelations)
				{

					maRelation.Serialize(pSerialisedNode);
				}
			}
		}

		protected override void OnDeserializing(XmlNode pDeserialisedNode)
		{
			// Réinitialiser la liste
			_lstItems = new List<cRelationEffetRelatifLot>();

			// Remplir chaque entrée
			XmlNodeList colNodes = pDeserialisedNode.SelectNodes(cRelationEffetRelatifLot.TAGNAME);
			foreach (XmlNode maNode in colNodes)
			{
				_lstItems.Add(cRelationEffetRelatifLot.FromXmlNode(maNode));
			}
		}

		#endregion
	}

	/// <summary>
	/// One link between a relative effect id and a lot id, stored as two integer attributes.
	/// </summary>
	public class cRelationEffetRelatifLot : cSerializeBase
	{
		#region Constantes

		// Constantes
		public const string TAGNAME = "relation-effet-relatif-lot";

		#endregion

		#region Struct

		// Struct
		public struct ATTRIBUTES
		{
			public const string ID_EFFET_RELATIF = "id-er";
			public const string ID_LOT = "id-lot";
		}

		#endregion

		#region Variables

		// Variables
		private Int32 _i32IdEffetRelatif;
		private Int32 _i32IdLot;

		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur par défaut pour la désérialisation
		/// </summary>
		private cRelationEffetRelatifLot()
			: this(-1, -1)
		{
		}

		public cRelationEffetRelatifLot(
			Int32 i32IdEffetRelatif,
			Int32 i32IdLot)
		{
			_i32IdEffetRelatif = i32IdEffetRelatif;
			_i32IdLot = i32IdLot;
		}

		public cRelationEffetRelatifLot(
			cRelationEffetRelatifLot pRelationEffetRelatifLot)
		{
			// Copies plain integers, so the new relation is fully independent of the source.
			Debug.Assert(pRelationEffetRelatifLot != null);

			_i32IdEffetRelatif = pRelationEffetRelatifLot._i32IdEffetRelatif;
			_i32IdLot = pRelationEffetRelatifLot._i32IdLot;
		}

		#endregion

		#region Propriétés

		public Int32 i32IdEffetRelatif
		{
			get
			{
				return _i32IdEffetRelatif;
			}
			set
			{
				_i32IdEffetRelatif = value;
			}
		}

		public Int32 i32IdLot
		{
			get
			{
				return _i32IdLot;
			}
			set
			{
				_i32IdLot = value;
			}
		}

		#endregion

		#region Public

		/// <summary>
		/// Créer un nouvel élément à partir d'un noeud XML
		/// </summary>
		/// <param name="pDeserialisedNode"></param>
		/// <returns></returns>
		public static cRelationEffetRelatifLot FromXmlNode(XmlNode pDeserialisedNode)
		{
			Debug.Assert(pDeserialisedNode != null);

			cRelationEffetRelatifLot maRelationEffetRelatifLot = new cRelationEffetRelatifLot();

			maRelationEffetRelatifLot.OnDeserializing(pDeserialisedNode);

			return maRelationEffetRelatifLot;
		}

		#endregion

		#region Héritage de cSerializeBase

		public override string TagName
		{
			get
			{
				return TAGNAME;
			}
		}

		/// <summary>
		/// Sérialiser dans le noeud XML passé en paramètre
		/// </summary>
		/// <param name="pSerialisedNode"></param>
		protected override void OnSerializing(XmlNode pSerialisedNode)
		{
			AddAttributeToNode(pSerialisedNode, ATTRIBUTES.ID_EFFET_RELATIF, _i32IdEffetRelatif);
			AddAttributeToNode(pSerialisedNode, ATTRIBUTES.ID_LOT, _i32IdLot);
		}

		protected override void OnDeserializing(XmlNode pDeserialisedNode)
		{
			// Both attributes are read with no default value, so the node is expected to carry
			// both.
			_i32IdEffetRelatif = i32GetAttributeValue(pDeserialisedNode, ATTRIBUTES.ID_EFFET_RELATIF);
			_i32IdLot = i32GetAttributeValue(pDeserialisedNode, ATTRIBUTES.ID_LOT);
		}

		#endregion
	}
}
