/*
 * Holds one validation finding: the description object that failed, its severity, the data item
 * concerned and a text. Instances are read-only after construction, and descriptions return lists
 * of them from IsValid.
 */
using CyteNor.Immeuble.DAL;

namespace CyteNor.Immeuble.BAL
{
	public class cValidationError
	{
		#region Variables

		private eValidatedDataName _dataName;
		private cImmeubleDescription _invalidObject;
		private eValidationSeverity _severity;
		private string _strDescription;

		#endregion

		#region Constructeurs

		public cValidationError(
			cImmeubleDescription pInvalidObject,
			eValidationSeverity pSeverity,
			eValidatedDataName pDataName,
			string pStrDescription)
		{
			_invalidObject = pInvalidObject;
			_severity = pSeverity;
			_dataName = pDataName;
			// A null or empty text is stored as string.Empty, and the field has no setter, so
			// strDescription never returns null.
			if (string.IsNullOrEmpty(pStrDescription))
			{
				_strDescription = string.Empty;
			}
			else
			{
				_strDescription = pStrDescription;
			}
		}

		#endregion

		#region Accesseurs

		public eValidatedDataName DataName
		{
			get {return _dataName;}
		}

		public cImmeubleDescription InvalidObject
		{
			get {return _invalidObject;}
		}

		public eValidationSeverity Severity
		{
			get {return _severity;}
		}

		public string strDescription
		{
			get {return _strDescription;}
		}

		#endregion
	}
}
