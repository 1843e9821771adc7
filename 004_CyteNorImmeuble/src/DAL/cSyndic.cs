/*
 * Models a syndic as a name and an address, written as a Syndic element that carries a nom
 * attribute and contains the address's own element. GetModifications reports changes to the name
 * and to the address between the argument and this instance.
 */
using System.Collections.Generic;
using System.Xml;
using CyteNor.Common.Xml;
using CyteNor.Common.Compare;

namespace CyteNor.Immeuble.DAL {
	public class cSyndic : cSerializeBase, IModificationsLister<cSyndic> {
		#region Const
		public const string TAGNAME = "Syndic";
		#endregion //Const

		#region Attributes
		private string _strNom;
		private cAdresse _Adresse;
		#endregion //Attributes

		#region Constructors
		public cSyndic() {
			// The address starts empty with no owning collection, so adresse is never null after
			// construction.
			this._Adresse = new cAdresse((cAdresseCollection)null);
			this._strNom = string.Empty;
		}
		/// <summary>
		/// Copies the address through cAdresse's copy constructor instead of sharing it; pSyndic
		/// must not be null.
		/// </summary>
		public cSyndic(cSyndic pSyndic) {
			this._Adresse = new cAdresse(pSyndic._Adresse, null);
			this._strNom = pSyndic._strNom;
		}
		#endregion //Constructors

		public List<cComparedValue> GetModifications(cSyndic pSyndic, string pStrNumActe) {
			List<cComparedValue> lstComparedValues = new List<cComparedValue>();
			if(pSyndic != null) {
				cComparedValue.GetModifications("Nom", pSyndic.strNom, this.strNom, ref lstComparedValues);
				cComparedValue.GetModifications("Adresse", pSyndic.adresse, this.adresse, ref lstComparedValues, pStrNumActe);
			}
			return lstComparedValues;
		}

		#region Properties
        public cAdresse adresse {
			get {
				return this._Adresse;
			}
			set {
				// Null is replaced by an empty address. The lieu-dit is cleared on every
				// assignment, including on the object the caller passed in, because that object is
				// stored without copying.
				if(value == null) { this._Adresse = new cAdresse((cAdresseCollection)null); } else { this._Adresse = value; }
				this._Adresse.strLieuDit = string.Empty;
			}
		}
		public string strNom {
			get {
				return this._strNom;
			}
			set {
				if(string.IsNullOrEmpty(value)) { this._strNom = string.Empty; } else { this._strNom = value; }
			}
		}
		#endregion //Properties

		#region cSerializeBase implementation
		public override string TagName {
			get { return TAGNAME; }
		}

		protected override void OnSerializing(XmlNode pSerialisedNode) {
			this.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NOM, this.strNom, false);
			this.adresse.Serialize(pSerialisedNode);
		}

		protected override void OnDeserializing(XmlNode pDeserialisedNode) {
			// A missing nom attribute gives an empty name. The address is read from the adresse
			// child into a fresh object.
			this.strNom = this.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.NOM, "");
			this.adresse = new cAdresse((cAdresseCollection)null);
			this.adresse.Deserialize(pDeserialisedNode.SelectSingleNode("adresse"));
		}
		#endregion //cSerializeBase implementation

		#region Public Struct
		public struct ATTRIBUTES {
			public const string NOM = "nom";
		}
		#endregion //Public Struct
	}
}
