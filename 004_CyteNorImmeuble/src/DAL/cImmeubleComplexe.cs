/*
 * Extends cImmeuble with an owned collection of lots; the four constructors cover a new or copied
 * building, with or without a parent lot passed to the base class. Every path that sets the lots
 * (constructors, the Lots setter and deserialization) builds a fresh cLotCollection whose parent
 * is this instance. Modification listing runs the base comparison first and then compares the
 * lots. Serialization also writes the class-wide next-id counters of cEffetRelatif and cLot, and
 * loading reads them back, so each load overwrites these shared static values.
 */
using System.Collections.Generic;
using System.Xml;

using CyteNor.Common.Compare;

namespace CyteNor.Immeuble.DAL
{
	public class cImmeubleComplexe : cImmeuble, IModificationsLister<cImmeubleComplexe>
	{
		/// <summary>
		/// Never null: each constructor, the Lots setter and OnDeserializing assign a new
		/// collection parented to this instance.
		/// </summary>
		private cLotCollection _Lots;

		#region Constructeurs
		
		public cImmeubleComplexe(string pStrId) :
			base(pStrId, null)
		{
			_Lots = new cLotCollection(this);
		}

		public cImmeubleComplexe(cImmeubleComplexe pImmeubleComplexe) :
			base(pImmeubleComplexe, null)
		{
			// Goes through cLotCollection's copy constructor, so the new building gets its own lot
			// copies and selections rather than sharing the source's collection.
			_Lots = new cLotCollection(pImmeubleComplexe._Lots, this);
		}

		public cImmeubleComplexe(string pStrId, cLot pLotParent) : 
			base(pStrId, pLotParent)
		{
			_Lots = new cLotCollection(this);
		}

		public cImmeubleComplexe(cImmeubleComplexe pImmeubleComplexe, cLot pLotParent) :
			base(pImmeubleComplexe, pLotParent)
		{
			_Lots = new cLotCollection(pImmeubleComplexe._Lots, this);
		}
		#endregion

		#region IModificationsLister<cImmeubleComplexe> Members
		
		public override List<cComparedValue> GetModifications(cImmeuble pImmeuble, string pStrNumActe)
		{
			// A cImmeuble of another subtype makes this cast throw InvalidCastException; null
			// passes the cast and gives an empty list.
			return GetModifications((cImmeubleComplexe)pImmeuble, pStrNumActe);
		}

		public List<cComparedValue> GetModifications(cImmeubleComplexe pImmeubleComplexe, string pStrNumActe)
		{
            List<cComparedValue> pLstModifications = new List<cComparedValue>();
			
            if (pImmeubleComplexe != null)
            {
                pLstModifications.AddRange(base.GetModifications(pImmeubleComplexe, pStrNumActe));
                cComparedValue.GetModifications("Lots", pImmeubleComplexe.Lots, Lots, ref pLstModifications, pStrNumActe);
            }

            return pLstModifications;
		}

		#endregion

        #region Propriétés
        
        public override cImmeubleDescription Description
        {
            get { return base.Description; }
            // The `as` cast turns any description that is not a cImmeubleComplexeDescription into
            // null before the base setter receives it.
            set { base.Description = value as cImmeubleComplexeDescription; }
        }
		
		public cLotCollection Lots
		{
			get
			{
				return _Lots;
			}
			set
			{
				// Null resets to an empty collection; any other value is copied and rebound to
				// this instance, so the caller's collection is never stored.
				if (value == null)
				{
					_Lots = new cLotCollection(this);
				}
				else
				{
					_Lots = new cLotCollection(value, this);
				}
			}
		}
		#endregion

		#region Méthodes protégées
		
		protected override void OnSerializing(XmlNode pSerialisedNode)
		{
            base.OnSerializing(pSerialisedNode);

			// The counters are static, so they are written from whatever the whole process last
			// reached, not from this building alone.
			AddAttributeToNode(
				pSerialisedNode,
				"next-available-effet-relatif-id",
				cEffetRelatif.i32NextAvailableId
			);

			AddAttributeToNode(
				pSerialisedNode,
				"next-available-lot-id",
				cLot.i32NextAvailableId
			);

			if (_Lots.Count > 0)
			{
				_Lots.Serialize(pSerialisedNode);
			}

		}

		protected override void OnDeserializing(XmlNode pDeserialisedNode)
		{
			
			base.OnDeserializing(pDeserialisedNode);

			// Restores the static id counters before the lots are read, which replaces any values
			// set by earlier loads in the same process.
			cEffetRelatif.i32NextAvailableId = i32GetAttributeValue(
				pDeserialisedNode,
				"next-available-effet-relatif-id"
			);

			cLot.i32NextAvailableId = i32GetAttributeValue(
				pDeserialisedNode,
				"next-available-lot-id"
			);

			_Lots = new cLotCollection(this);
			_Lots.Deserialize(pDeserialisedNode.SelectSingleNode("lots"), false);
		}
		#endregion
	}
}
