/*
 * Keeps a sorted list of additional dates and converts it to a phrase, to an XML fragment and to a
 * list of labelled differences. Text is parsed in two passes. The string constructor replaces
 * French month names with /MM/ and cuts the text into numeric tokens. _StringToDate then turns
 * each token into a DateTime, using DateTime.MinValue to mark a failure, which is dropped. Every
 * constructor and Add leave the list in ascending order, which dteDerniereDate, CompareTo and
 * ToString rely on. The format, separator and prefixes used by ToString are static, so changing
 * them affects every instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Text.RegularExpressions;
using CyteNor.Common.Xml;
using CyteNor.Common.Compare;

namespace CyteNor.Immeuble.DAL {
	public class cAutresDates : cSerializeBase, IComparable<cAutresDates>, IEquatable<cAutresDates>, CyteNor.Common.Compare.IModificationsLister<cAutresDates> {
		#region Const
		private const string TAGNAME = "autres-dates";
		#endregion //Const

		#region Attributes
		private static string _strDateFormat = @"d MMMM yyyy";
		private static string _strDatesSeparator = " et ";
		private static string _strPrefixOne = "et le ";
		private static string _strPrefixSeveral = "et les ";
		/// <summary>
		/// Ascending order is kept by every path that fills the list. Only Add rejects duplicates;
		/// the constructors keep them.
		/// </summary>
		private List<DateTime> _lstDates;
		#endregion //Attributes

		#region Constructors
		public cAutresDates() {
			this._lstDates = new List<DateTime>();
		}
		/// <summary>
		/// Copies the caller's list, so later changes to it do not reach this instance; null gives
		/// an empty set.
		/// </summary>
		public cAutresDates(List<DateTime> ldtDates) {
			if(ldtDates == null) {
				this._lstDates = new List<DateTime>();
			} else {
				this._lstDates = new List<DateTime>(ldtDates);
				this._lstDates.Sort();
			}
		}
		public cAutresDates(string pStrDates) {
			this._lstDates = new List<DateTime>();
			if(!string.IsNullOrEmpty(pStrDates)) {
				// The trailing space guarantees a non-digit after the last number, so the loop
				// below flushes the final token. Month names become /MM/, turning 12 mars 2020
				// into 12 /03/ 2020.
				string strLower = pStrDates.ToLower()+" ";
				strLower = strLower.Replace("janvier", "/01/");
				strLower = strLower.Replace("février", "/02/");
				strLower = strLower.Replace("fevrier", "/02/");
				strLower = strLower.Replace("mars", "/03/");
				strLower = strLower.Replace("avril", "/04/");
				strLower = strLower.Replace("mai", "/05/");
				strLower = strLower.Replace("juin", "/06/");
				strLower = strLower.Replace("juillet", "/07/");
				strLower = strLower.Replace("août", "/08/");
				strLower = strLower.Replace("aout", "/08/");
				strLower = strLower.Replace("septembre", "/09/");
				strLower = strLower.Replace("octobre", "/10/");
				strLower = strLower.Replace("novembre", "/11/");
				strLower = strLower.Replace("décembre", "/12/");
				strLower = strLower.Replace("decembre", "/12/");

				List<string> lstDates = new List<string>();
				string strDateTemp = string.Empty;
				// Digits accumulate in strDateTemp; each non-digit either closes a complete token
				// or appends one / as a field separator. Trace for 12 /03/ 2020: 12, then 12/ at
				// the space, then 12/03, 12/03/ and 12/03/2020, which the trailing space
				// completes.
				foreach(char sCrt in strLower.ToCharArray()) {
					if('0' <= sCrt && sCrt <= '9') {
						strDateTemp += sCrt.ToString();
					} else {
						if(!string.IsNullOrEmpty(strDateTemp)) {
							// A bare run of 6 or 8 digits is read as ddMMyy or ddMMyyyy: 120320
							// becomes 12/03/20.
							if((strDateTemp.Length == 6 || strDateTemp.Length == 8) && Regex.IsMatch(strDateTemp, @"^[0-9]+$")) {
								lstDates.Add(string.Format("{0}/{1}/{2}", strDateTemp.Substring(0, 2), strDateTemp.Substring(2, 2), strDateTemp.Substring(4)));
								strDateTemp = string.Empty;
							} else if(Regex.IsMatch(strDateTemp, @"^[0-9]+/[0-9]+/[0-9]+$")) {
								lstDates.Add(strDateTemp);
								strDateTemp = string.Empty;
							} else if(strDateTemp[strDateTemp.Length - 1] != '/') {
								strDateTemp += '/';
							}
						}
					}
				}
				// Tokens that fail to parse come back as MinValue and are skipped, so unreadable
				// text yields fewer dates instead of an error.
				foreach(string strCrt in lstDates) {
					DateTime dt = this._StringToDate(strCrt);
					if(dt != DateTime.MinValue) {
						this._lstDates.Add(dt);
					}
				}
				this._lstDates.Sort();
			}
		}
		/// <summary>
		/// Unlike the list constructor, this one throws when the source is null.
		/// </summary>
		public cAutresDates(cAutresDates pAutresDates) {
			if(pAutresDates == null) {
				throw new ArgumentNullException("pAutresDates");
			}
			this._lstDates = new List<DateTime>(pAutresDates._lstDates);
		}
		#endregion //Constructors

		#region Properties
		public int Count {
			get {
				return this._lstDates.Count;
			}
		}
		public DateTime this[int pI32Index] {
			get {
				return this._lstDates[pI32Index];
			}
		}
		/// <summary>
		/// Shared by all instances. Null or empty is stored as empty; any other value is trimmed.
		/// </summary>
		public static string DateFormat {
			get {
				return _strDateFormat;
			}
			set {
				if(string.IsNullOrEmpty(value)) {
					_strDateFormat = string.Empty;
				} else {
					_strDateFormat = value.Trim();
				}
			}
		}
		/// <summary>
		/// Not trimmed, because its spaces are part of the output, as in the default " et ".
		/// </summary>
		public static string DatesSeparator {
			get {
				return _strDatesSeparator;
			}
			set {
				if(string.IsNullOrEmpty(value)) {
					_strDatesSeparator = string.Empty;
				} else {
					_strDatesSeparator = value;
				}
			}
		}
		/// <summary>
		/// The last entry is the latest date because the list is ascending; MinValue stands for an
		/// empty set.
		/// </summary>
		public DateTime dteDerniereDate {
			get {
				if(this._lstDates.Count == 0) {
					return DateTime.MinValue;
				} else {
					return this._lstDates[this._lstDates.Count- 1];
				}
			}
		}
		public static string PrefixOne {
			get {
				return _strPrefixOne;
			}
			set {
				if(string.IsNullOrEmpty(value)) {
					_strPrefixOne = string.Empty;
				} else {
					_strPrefixOne = value;
				}
			}
		}
		public static string PrefixSeveral {
			get {
				return _strPrefixSeveral;
			}
			set {
				if(string.IsNullOrEmpty(value)) {
					_strPrefixSeveral = string.Empty;
				} else {
					_strPrefixSeveral = value;
				}
			}
		}
		#endregion //Properties

		#region Operators overload
		public static explicit operator cAutresDates(string strDates) {
			return new cAutresDates(strDates);
		}
		/// <summary>
		/// Returns the instance's own list, not a copy, so changes made through it bypass Add's
		/// duplicate check and sorting.
		/// </summary>
		public static explicit operator List<DateTime>(cAutresDates pAutresDates) {
			if(pAutresDates == null) { return new List<DateTime>(); }
			return pAutresDates._lstDates;
		}
		public static explicit operator string(cAutresDates pAutresDates) {
			if(pAutresDates == null) { return string.Empty; }
			return pAutresDates.ToString();
		}
		#endregion //Operators overload

		#region Methods
		/// <summary>
		/// Ignores a date that is already present and re-sorts after each insertion.
		/// </summary>
		public void Add(DateTime dtDate) {
			if(!_lstDates.Contains(dtDate)) {
				_lstDates.Add(dtDate);
				_lstDates.Sort();
			}
		}
		/// <summary>
		/// Compares the concatenated yyyyMMdd forms, which orders sets by their first differing
		/// date. A set that is a prefix of the other sorts first, so [12/03/2020] comes before
		/// [12/03/2020, 01/01/2021]. A null other gives -1.
		/// </summary>
		public int CompareTo(cAutresDates other) {
			if(other == null) { return -1; }
			StringBuilder strDates = new StringBuilder();
			foreach(DateTime dtCrt in this._lstDates) {
				strDates.Append(dtCrt.ToString("yyyyMMdd"));
			}
			StringBuilder strOtherDates = new StringBuilder();
			foreach(DateTime dtCrt in other._lstDates) {
				strOtherDates.Append(dtCrt.ToString("yyyyMMdd"));
			}
			return strDates.ToString().CompareTo(strOtherDates.ToString());
		}
		public bool Equals(cAutresDates other) {
			return this.CompareTo(other) == 0;
		}

		/// <summary>
		/// Builds the label for the n-th date in a change list. Index 1 with 12/03/2020 gives 1ère
		/// date (12/03/2020), and index 3 gives 3ème date; MinValue omits the parenthesis.
		/// </summary>
		private static string _GetModificationLabel(uint puiIndex, DateTime pDate) {
			string strComplem;
			if(pDate == DateTime.MinValue) {
				strComplem = "";
			} else {
				strComplem = string.Format(" ({0})", pDate.ToString("dd/MM/yyyy"));
			}
			if(puiIndex == 1) {
				return string.Format("1ère date{0}", strComplem);
			}
			return string.Format("{0}ème date{1}", puiIndex, strComplem);
		}

		/// <summary>
		/// The argument's dates are passed before this instance's own, the same order cSyndic and
		/// cVentes use; a null argument gives an empty list.
		/// </summary>
		public List<cComparedValue> GetModifications(cAutresDates pAutresDates, string pStrNumActe) {
			List<cComparedValue> lstComparedValues = new List<cComparedValue>();
			if(pAutresDates != null) {
				cComparedValue.GetModifications(new cComparedValue.GetLabel<DateTime>(_GetModificationLabel), pAutresDates._lstDates, this._lstDates, ref lstComparedValues, pStrNumActe, false);
			}
			return lstComparedValues;
		}

		public bool Remove(DateTime dtDate) {
			return _lstDates.Remove(dtDate);
		}
		public void RemoveAt(int index) {
			if(index < 0 || index >= this._lstDates.Count) {
				throw new ArgumentOutOfRangeException("index");
			}
			this._lstDates.RemoveAt(index);
		}

		/// <summary>
		/// Parses a token as day, month and year, and returns MinValue on any failure, including a
		/// missing month or year. Fields start at -1 so that a field never read can be detected
		/// afterwards.
		/// </summary>
		private DateTime _StringToDate(string pStrValue) {
			int year = -1;
			int mth = -1;
			int day = -1;

			if(string.IsNullOrEmpty(pStrValue)) return DateTime.MinValue;
			pStrValue = pStrValue.Trim();
			if(string.IsNullOrEmpty(pStrValue)) return DateTime.MinValue;
			// Only the text before the first space is read, and at most its first 10 characters,
			// which is enough for dd/MM/yyyy.
			int index = pStrValue.IndexOf(' ');
			if(index > 0) {
				pStrValue = pStrValue.Substring(0, index);
			}
			if(pStrValue.Length > 10) { pStrValue = pStrValue.Substring(0, 10); }
			string[] strParties = pStrValue.Split('/');
			switch(strParties.Length) {
				// With no separators, 1 to 2 digits give only a day and 3 to 4 give only day and
				// month; both fail later for lack of a year. Five or more digits are read as ddMM
				// followed by the year, so 120320 gives 12, 3 and 20.
				case 1:
					switch(pStrValue.Length) {
						case 1:
						case 2:
							if(!int.TryParse(strParties[0], out day)) return DateTime.MinValue;
							break;
						case 3:
						case 4:
							if(!int.TryParse(strParties[0].Substring(0, 2), out day)) return DateTime.MinValue;
							if(!int.TryParse(strParties[0].Substring(2), out mth)) return DateTime.MinValue;
							break;
						default:
							if(!int.TryParse(strParties[0].Substring(0, 2), out day)) return DateTime.MinValue;
							if(!int.TryParse(strParties[0].Substring(2, 2), out mth)) return DateTime.MinValue;
							if(!int.TryParse(strParties[0].Substring(4), out year)) return DateTime.MinValue;
							break;
					}
					break;
				// In the day/rest form, a rest longer than 2 digits is MMyy or MMyyyy, as in
				// 12/0320. Otherwise the rest is a month alone, and the missing year makes the
				// result MinValue.
				case 2:
					if(!int.TryParse(strParties[0], out day)) return DateTime.MinValue;
					if(strParties[1].Length > 0) {
						if(strParties[1].Length > 2) {
							if(!int.TryParse(strParties[1].Substring(0, 2), out mth)) return DateTime.MinValue;
							if(!int.TryParse(strParties[1].Substring(2), out year)) return DateTime.MinValue;
						} else {
							if(!int.TryParse(strParties[1], out mth)) return DateTime.MinValue;
						}
					}
					break;
				// With three or more parts, the first three are day, month and year, and any later
				// parts are ignored. An empty year, as in 12/03/, leaves year at -1 and the parse
				// fails.
				default:
					if(!int.TryParse(strParties[0], out day)) return DateTime.MinValue;
					if(!int.TryParse(strParties[1], out mth)) return DateTime.MinValue;
					if(strParties[2].Length > 0) {
						if(!int.TryParse(strParties[2], out year)) return DateTime.MinValue;
					}
					break;
			}
			if(mth < 0 || year < 0) { return DateTime.MinValue; }
			// Two-digit years pivot on the current year: a value up to the current year's last two
			// digits maps to 20xx, and a larger one to 19xx.
			if(year < 100) {
				if(year <= (DateTime.Now.Year % 100)) { year += 2000; } else { year += 1900; }
			}
			// An impossible date such as 31/02/2020 makes the DateTime constructor throw; the
			// catch turns that into MinValue.
			try {
				return new DateTime(year, mth, day);
			} catch {
				return DateTime.MinValue;
			}
		}
		/// <summary>
		/// Uses the singular prefix for one date and the plural prefix for more, then joins the
		/// dates with the separator, each formatted with DateFormat.
		/// </summary>
		public override string ToString() {
			string strResult = string.Empty;
			if(this._lstDates.Count >= 1) {
				if(this._lstDates.Count == 1) {
					strResult = _strPrefixOne;
				} else {
					strResult = _strPrefixSeveral;
				}
				string strSep = string.Empty;
				foreach(DateTime dtCrt in this._lstDates) {
					strResult += strSep + dtCrt.ToString(_strDateFormat);
					strSep = _strDatesSeparator;
				}
			}
			// Turns a day 1 that has a space on both sides into 1er; under a French culture and
			// the default prefix, et le 1 mars becomes et le 1er mars.
			return strResult.Replace(" 1 ", " 1er ");
		}
		#endregion //Methods

		#region cSerializeBase implementation
		public override string TagName {
			get {
				return TAGNAME;
			}
		}
		/// <summary>
		/// Writes one autre-date child per date, in yyyy-MM-dd form, passed through
		/// XmlConvert.EncodeName; OnDeserializing applies DecodeName to reverse it.
		/// </summary>
		protected override void OnSerializing(XmlNode pSerialisedNode) {
			foreach(DateTime dtCrt in this._lstDates) {
				XmlNode Node = pSerialisedNode.OwnerDocument.CreateElement("autre-date");
				Node.InnerText = XmlConvert.EncodeName(dtCrt.ToString("yyyy-MM-dd"));
				pSerialisedNode.AppendChild(Node);
			}
		}
		/// <summary>
		/// Replaces the current dates rather than adding to them. Entries that TryParse cannot read
		/// are skipped, and the result is sorted again.
		/// </summary>
		protected override void OnDeserializing(XmlNode pDeserialisedNode) {
			this._lstDates = new List<DateTime>();
			foreach(XmlNode Node in pDeserialisedNode.SelectNodes("autre-date")) {
				DateTime dtCrt = DateTime.MinValue;
				if(DateTime.TryParse(XmlConvert.DecodeName(Node.InnerText), out dtCrt)) {
					this._lstDates.Add(dtCrt);
				}
			}
			this._lstDates.Sort();
		}
		#endregion //cSerializeBase implementation

		#region Private Struct
		private struct ELEMENTS {
			public const string AUTRE_DATE = "autre-date";
		}
		#endregion //Private Struct
	}
}
