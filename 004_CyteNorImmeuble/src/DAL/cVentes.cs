/*
 * Holds the sales of a property, each identified by its act number, and supports deep copying,
 * serialization as a list of vente children and a labelled list of changes. The list is sorted in
 * place by cVente's own ordering whenever the last sale is requested or the collection is
 * serialized, so its stored order can change after those calls.
 */
using System;
using System.Text;
using System.Xml;

using CyteNor.Common.Xml;

using CyteNor.Common.Compare;

namespace CyteNor.Immeuble.DAL {
	public class cVentes : cSerializeBase, IModificationsLister<cVentes> {
		#region Const
		public const string TAGNAME = "ventes";
		#endregion //Const

		#region Attributes
		private System.Collections.Generic.List<cVente> _lstVentes;
		#endregion //Attributes

		#region Constructors
		public cVentes() {
			this._lstVentes = new System.Collections.Generic.List<cVente>();
		}
		/// <summary>
		/// Each cVente is copied, so edits to the copy do not reach the source; null gives an empty
		/// collection.
		/// </summary>
		public cVentes(cVentes pVentes) {
			if(pVentes == null) {
				this._lstVentes = new System.Collections.Generic.List<cVente>();
			} else {
				this._lstVentes = new System.Collections.Generic.List<cVente>();
				foreach(cVente v in pVentes._lstVentes) {
					this._lstVentes.Add(new cVente(v));
				}
			}
		}
		#endregion //Constructors

		/// <summary>
		/// Labels the n-th sale with the owner in upper case and the signing date when known. Index
		/// 2, owner dupont and 12/03/2020 give 2ème vente (DUPONT, le 12/03/2020); with only a
		/// date, index 1 gives 1ère vente (le 12/03/2020); with neither, there is no parenthesis.
		/// </summary>
		private static string _GetModificationLabel(uint puiIndex, cVente pVente) {
			string strComplem;
			if(pVente.dteDateSignature == DateTime.MinValue && string.IsNullOrEmpty(pVente.strProprietaire)) {
				strComplem = "";
			} else {
				StringBuilder sb = new StringBuilder();
				sb.Append(" (");
				if(!string.IsNullOrEmpty(pVente.strProprietaire)) {
					sb.Append(pVente.strProprietaire.ToUpper());
					if(pVente.dteDateSignature != DateTime.MinValue) {
						sb.Append(", le ");
					}
				} else {
					sb.Append("le ");
				}
				if(pVente.dteDateSignature != DateTime.MinValue) {
					sb.Append(pVente.dteDateSignature.ToString("dd/MM/yyyy"));
				}
				sb.Append(")");
				strComplem = sb.ToString();
			}
			if(puiIndex == 1) {
				return string.Format("1ère vente{0}", strComplem);
			}
			return string.Format("{0}ème vente{1}", puiIndex, strComplem);
		}

		public System.Collections.Generic.List<cComparedValue> GetModifications(cVentes pVentes, string pStrNumActe) {
			System.Collections.Generic.List<cComparedValue> lstComparedValues = new System.Collections.Generic.List<cComparedValue>();
			if(pVentes != null) {
				cComparedValue.GetModifications(new cComparedValue.GetLabel<cVente>(_GetModificationLabel), pVentes._lstVentes, this._lstVentes, ref lstComparedValues, pStrNumActe, true);
			}
			return lstComparedValues;
		}

		#region Properties
		public int Count {
			get {
				return this._lstVentes.Count;
			}
		}
		/// <summary>
		/// Returns the greatest sale under cVente's ordering, or null when there are none; the sort
		/// changes the list's stored order.
		/// </summary>
		public cVente DerniereVente {
			get {
				if(this._lstVentes.Count < 1) {
					return null;
				} else {
					this._lstVentes.Sort();
					return this._lstVentes[this._lstVentes.Count - 1];
				}
			}
		}
		#endregion //Properties

		#region Indexers
		/// <summary>
		/// Looks up a sale by act number using string.Compare. A null key is treated as empty, and
		/// the first match is returned, or null when none matches.
		/// </summary>
		public cVente this[string pStrNumActe] {
			get {
				if(string.IsNullOrEmpty(pStrNumActe)) {
					pStrNumActe = string.Empty;
				}
				foreach(cVente Tmp in this._lstVentes) {
					if(string.Compare(Tmp.strNumActe, pStrNumActe) == 0) {
						return Tmp;
					}
				}
				return null;
			}
			// Replaces every sale with that act number by value, after overwriting value's
			// strNumActe with the key; assigning null just deletes those sales.
			set {
				if(string.IsNullOrEmpty(pStrNumActe)) {
					pStrNumActe = string.Empty;
				}
				this._lstVentes.RemoveAll(delegate(cVente pVente) {
					return (string.Compare(pVente.strNumActe, pStrNumActe) == 0);
				});
				if(value != null) {
					value.strNumActe = pStrNumActe;
					this._lstVentes.Add(value);
				}
			}
		}
		#endregion //Indexers

		#region cSerializeBase implementation
		public override string TagName {
            get { return TAGNAME; }
		}

		/// <summary>
		/// Clears the list first so that deserializing replaces the sales rather than appending; a
		/// null node leaves the collection empty.
		/// </summary>
		protected override void OnDeserializing(XmlNode pDeserialisedNode) {
			this._lstVentes.Clear();
			if(pDeserialisedNode == null) return;
			XmlNodeList Nodes = pDeserialisedNode.SelectNodes("vente");
			if(Nodes != null) {
				foreach(XmlNode Node in Nodes) {
					cVente Tmp = new cVente();
					Tmp.Deserialize(Node);
					this._lstVentes.Add(Tmp);
				}
			}
		}

		/// <summary>
		/// Nothing is written for an empty list. Otherwise the sales are sorted, and each one
		/// serializes itself under the given node.
		/// </summary>
		protected override void OnSerializing(XmlNode pSerialisedNode) {
			if(pSerialisedNode == null) return;
			if(this._lstVentes.Count == 0) return;
			this._lstVentes.Sort();
			foreach(cVente Vente in this._lstVentes) {
				Vente.Serialize(pSerialisedNode);
			}
		}
		#endregion //cSerializeBase implementation
	}
}
