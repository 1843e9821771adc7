/*
 * Gives the cEDDRCP content its own element name, RCP. Comparison and equality go straight to the
 * base class; new only adds overloads typed for cRCP.
 */
using System;

namespace CyteNor.Immeuble.DAL {
	public class cRCP : cEDDRCP, IComparable<cRCP>, IEquatable<cRCP> {
		#region Const
		public const string TAGNAME = "RCP";
		#endregion //Const

		#region Constructors
		public cRCP(cImmeuble pParent) : base(pParent) { }
		/// <summary>
		/// Copies through the base copy constructor and attaches the copy to pParent.
		/// </summary>
		public cRCP(cRCP pRCP, cImmeuble pParent) : base(pRCP, pParent) { }
		#endregion //Constructors
		#region IComparable<cRCP> implementation
		public new int CompareTo(cRCP other) {
			return base.CompareTo(other);
		}
		public new bool Equals(cRCP other) {
			return base.Equals(other);
		}
		#endregion //IComparable<cRCP> implementation
		#region cSerializeBase implementation
		public override string TagName {
			get { return TAGNAME; }
		}
		#endregion //cSerializeBase implementation
	}
}
