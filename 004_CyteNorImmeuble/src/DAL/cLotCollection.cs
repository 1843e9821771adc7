/*
 * Holds the lots of one complex building, together with a map of lots selected per acte number,
 * and ties both to a required parent. Adding or copying stores new cLot copies bound to this
 * collection, and removal by lot or index clears the lot from the selections before dropping it
 * from the list. Comparison either covers every lot or, given an acte number, only the lots
 * selected for that acte, and then the selection map itself. Serialization writes each lot
 * followed by the selection map when it is not empty; loading rebuilds both from "lot" and
 * "actes-lots" nodes. CLotEnumerator walks the list through the bounds-checked indexer.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;

using CyteNor.Common;
using CyteNor.Common.Compare;
using CyteNor.Common.Xml;

namespace CyteNor.Immeuble.DAL
{
	public class cLotCollection : cSerializeBase, IEnumerable<cLot>, IModificationsLister<cLotCollection>
	{
		#region Constantes
		public const string TAGNAME = "lots";
		#endregion;

		#region Champs d'instance
		/// <summary>
		/// Never null, and every item in it is a copy created with this collection as parent.
		/// </summary>
		protected List<cLot> _Items;
		private cImmeubleComplexe _ImmeubleComplexeParent;
		private cLotsSelectionnesParActe _LotsSelectionnesParActe;
		private bool _bolIsMasterSelection = false;
		#endregion;

		#region Constructeurs
		/// <summary>
		/// The parent is required: a null parent throws before anything is created.
		/// </summary>
		public cLotCollection(cImmeubleComplexe pImmeubleComplexeParent)
		{
			if (pImmeubleComplexeParent == null)
			{
				throw new Exception("ImmeubleComplexeParent ne peut pas être null !");
			}
			_Items = new List<cLot>();
			_LotsSelectionnesParActe = new cLotsSelectionnesParActe(this);
			_ImmeubleComplexeParent = pImmeubleComplexeParent;
		}

		public cLotCollection(cLotCollection pLots, cImmeubleComplexe pImmeubleComplexeParent)
		{
			if (pImmeubleComplexeParent == null)
			{
				throw new Exception("ImmeubleComplexeParent ne peut pas être null !");
			}

			_Items = new List<cLot>();

			// Each lot is copied with this collection as parent, and the selection map is copied
			// through its own copy constructor rebound to this collection.
			foreach (cLot clLot in pLots._Items)
			{
				_Items.Add(new cLot(clLot, this));
			}

			_LotsSelectionnesParActe = new cLotsSelectionnesParActe(pLots._LotsSelectionnesParActe, this);
			_ImmeubleComplexeParent = pImmeubleComplexeParent;
		}
		#endregion;

        public bool bolIsMasterSelection
        {
            get
            {
                return _bolIsMasterSelection;
            }
            set
            {
                _bolIsMasterSelection = value;
            }
        }

		public cLotsSelectionnesParActe LotsSelectionnesParActe
		{
			get
			{
				return _LotsSelectionnesParActe;
			}
			// Null resets to an empty map; any other value is copied rather than stored.
			set
			{
				if (value == null)
				{
					_LotsSelectionnesParActe = new cLotsSelectionnesParActe(this);
				}
				else
				{
					_LotsSelectionnesParActe = new cLotsSelectionnesParActe(value, this);
				}
			}
		}

		public int Count
		{
			get
			{
				return _Items.Count;
			}
		}

		public cImmeubleComplexe ImmeubleComplexeParent
		{
			get
			{
				return _ImmeubleComplexeParent;
			}
		}

		public void Add(cLot pLot)
		{
			if (pLot != null)
			{
				// Stores a copy bound to this collection, not the passed object; a null lot is
				// silently ignored.
				_Items.Add(new cLot(pLot, this));
			}
		}

		public void Clear()
		{
			_Items.Clear();
			// Clears the selections too, so no acte keeps selections of lots that are gone.
			_LotsSelectionnesParActe.Clear();
		}

        private static int _CompareLots(cLot a, cLot b)
        {
            // Do some null checks to sort things out. It's needed for the Sort method's Comparison.
            if (a == null)
            {
                // Null lots sort after every non-null lot: comparing null with a lot gives 1, a
                // lot with null gives -1, two nulls give 0.
                return b == null ? 0 : 1;
            }
            else if (b == null)
            {
                return -1;
            }
            return a.CompareTo(b);
        }

		public List<T> ConvertAll<T>(Converter<cLot, T> converter)
		{
			return _Items.ConvertAll<T>(converter);
		}

		public void DeselectAllLots(string pStrNumActe)
		{
			// Replaces the acte's selection with an empty list instead of removing the acte entry.
			LotsSelectionnesParActe[pStrNumActe] = new List<cLot>();
		}

		public int FindIndex(Predicate<cLot> match)
		{
			return _Items.FindIndex(match);
		}

		/// <summary>
		/// Returns the zero-based position of the first lot whose number matches under the
		/// culture-sensitive, case-sensitive string.Compare, or -1 if none matches.
		/// </summary>
		public int FindIndexLot(string pStrNumeroLot)
		{
			int i32Index = -1;
			foreach (cLot clLotTmp in _Items)
			{
				i32Index++;
				if (string.Compare(clLotTmp.strNumLot, pStrNumeroLot) == 0)
				{
					return i32Index;
				}
			}
			return -1;
		}

        // It's an index starting with 0.
        private static string _GetModificationLabel(uint puiIndex, cLot pLot)
        {
            // Falls back to the bare label "Lot" when the lot has no number.
            if (string.IsNullOrEmpty(pLot.strNumLot))
            {
                return "Lot";
            }
            return string.Format("Lot n° {0}", pLot.strNumLot);
        }

        public List<cComparedValue> GetModifications(cLotCollection pLots, string pStrNumActe)
        {
            List<cComparedValue> pLstModifications = new List<cComparedValue>();

            if (pLots != null)
            {
                // Without an acte number every lot is compared; with one, only the two
                // collections' selections for that acte are compared. In both cases the argument's
                // lots go first and this collection's second.
                if (string.IsNullOrEmpty(pStrNumActe))
                {
                    cComparedValue.GetModifications<cLot>(new cComparedValue.GetLabel<cLot>(_GetModificationLabel), pLots._Items, _Items, ref pLstModifications, pStrNumActe, false);
                }
                else
                {
                    cComparedValue.GetModifications<cLot>(new cComparedValue.GetLabel<cLot>(_GetModificationLabel), pLots._LotsSelectionnesParActe[pStrNumActe], _LotsSelectionnesParActe[pStrNumActe], ref pLstModifications, pStrNumActe, false);
                }
                // The selection maps are always compared as well, whichever branch ran above.
                cComparedValue.GetModifications("Lots sélectionnés", pLots._LotsSelectionnesParActe, _LotsSelectionnesParActe, ref pLstModifications, pStrNumActe);
            }

            return pLstModifications;
        }

		public cLot Remove(cLot pLot)
		{
			// The lot leaves the selections before the list, and the argument itself is returned
			// whether or not it was found.
			_LotsSelectionnesParActe.Remove(pLot);
			_Items.Remove(pLot);
			return pLot;
		}

		public int RemoveAll(Predicate<cLot> match)
		{
			return _Items.RemoveAll(match);
		}

		public cLot RemoveAt(int pI32Index)
		{
			// An index outside the list returns null instead of throwing.
			if (0 <= pI32Index && pI32Index < _Items.Count)
			{
				cLot clLotTmp = _Items[pI32Index];
				_LotsSelectionnesParActe.Remove(clLotTmp);
				_Items.RemoveAt(pI32Index);
				return clLotTmp;
			}
			return null;
		}

		public List<cLot> Select(Predicate<cLot> match)
		{
			return _Items.FindAll(match);
		}

		/// <summary>
		/// Uses a one-based lot index and returns the lot's one-based position in the acte's
		/// selection, or -1 for an index below 1 or above Count or an empty acte number. Example:
		/// with selection ids 7 and 9 for an acte, choosing the lot with id 9 returns 2 and adds
		/// nothing, while choosing a lot with id 5 appends it and returns 3.
		/// </summary>
		public int SelectLotByIndex(string pStrNumActe, int pI32Index)
		{
			if (pI32Index < 1)
			{
				return -1;
			}

			if (pI32Index > _Items.Count)
			{
				return -1;
			}

			if (string.IsNullOrEmpty(pStrNumActe))
			{
				return -1;
			}

			cLot clLot = _Items[pI32Index - 1];
			List<cLot> pLstLotsSelectionnes = LotsSelectionnesParActe[pStrNumActe];
			int i32Index = 1;
			foreach (cLot clLotTemp in pLstLotsSelectionnes)
			{
				// Matching is by i32Id, so an already selected lot is not added twice.
				if (clLotTemp.i32Id == clLot.i32Id)
				{
					return i32Index;
				}
				i32Index++;
			}
			pLstLotsSelectionnes.Add(clLot);
			// The updated list is assigned back through the indexer setter of the selection map.
			LotsSelectionnesParActe[pStrNumActe] = pLstLotsSelectionnes;
			return pLstLotsSelectionnes.Count;
		}

		public void Sort()
		{
			_Items.Sort(_CompareLots);
		}

		public cLot this[int pI32Index]
		{
			get
			{
				// Out-of-range indexes give null rather than an exception, which CLotEnumerator's
				// Current relies on.
				if (0 <= pI32Index && pI32Index < _Items.Count)
				{
					return _Items[pI32Index];
				}
				return null;
			}
		}

		public static implicit operator List<cLot>(cLotCollection pLotCollection)
		{
			if (pLotCollection == null) return null;
			// Hands out the internal list itself, not a copy, so changes made through it change
			// this collection.
			return pLotCollection._Items;
		}

		#region IEnumerable<cLot> Members

		public IEnumerator<cLot> GetEnumerator()
		{
			return new CLotEnumerator(this);
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		#region Méthodes protégées
		
		public override string TagName
		{
			get
			{
				return TAGNAME;
			}
		}

		protected override void OnSerializing(XmlNode pSerialisedNode)
		{
			foreach (cLot clLot in this)
			{
				clLot.Serialize(pSerialisedNode);
			}

			// The selection map is written only when it holds entries, which matches the null-node
			// branch of OnDeserializing.
			if (_LotsSelectionnesParActe.Count > 0)
			{
				_LotsSelectionnesParActe.Serialize(pSerialisedNode);
			}
		}

		protected override void OnDeserializing(XmlNode pDeserialisedNode)
		{
			_Items.Clear();
			cLot clLot;

			// Each lot is read into a fresh cLot parented to this collection, and Add then stores
			// another copy of it.
			foreach (XmlNode xnNode in pDeserialisedNode.SelectNodes("lot"))
			{
                clLot = new cLot(this);
                try
                {
                    clLot.Deserialize(xnNode);
                    Add(clLot);
                }
                catch
                {
                    // We do nothing because if the last deserialization failed the object is not initialized
                    // so if we called Add it may cause some problem
                }
			}

			XmlNode xnLotsSelectionnesParActe = pDeserialisedNode.SelectSingleNode("actes-lots");
			if (xnLotsSelectionnesParActe == null)
			{
				// A document without "actes-lots" starts with an empty selection map instead of
				// keeping earlier selections.
				_LotsSelectionnesParActe = new cLotsSelectionnesParActe(this);
			}
			else
			{
				_LotsSelectionnesParActe.Deserialize(xnLotsSelectionnesParActe);
			}
		}
		#endregion
	}

	/// <summary>
	/// Iterates by index and reads Count on every step, so it follows the collection's live length.
	/// </summary>
	public class CLotEnumerator : IEnumerator<cLot>
	{
		private int _i32Index;
		private cLotCollection _Lots;

		public CLotEnumerator(cLotCollection pParentLots)
		{
			_Lots = pParentLots;
			_i32Index = -1;
		}

		#region IEnumerator<cLot> Members

		public cLot Current
		{
			get
			{
				// Reading Current before the first MoveNext throws; after the end, the
				// collection's indexer returns null.
				if (_i32Index == -1)
				{
					throw new System.ArgumentException("no items to return, list is empty");
				}
				return _Lots[_i32Index];
			}
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion

		#region IEnumerator Members

		object IEnumerator.Current
		{
			get 
			{
				return this.Current;
			}
		}

		public bool MoveNext()
		{
			_i32Index++;
			return _i32Index < _Lots.Count;
		}

		public void Reset()
		{
			_i32Index = -1;
		}

		#endregion
	}
}
