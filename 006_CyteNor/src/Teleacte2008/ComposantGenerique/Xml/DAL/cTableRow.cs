/*
 * Models a table-row element: a list of cells and a height attribute. The table-cell array
 * property copies into a fresh private list on write, and returns null when the list is empty so
 * that no cell elements are written. IsValid checks the height and requires at least one cell. It
 * stamps each cell CELLULE before validating it, and attaches the collected errors to the caller's
 * exception only on failure.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using CyteNor.Common.Exceptions;
using CyteNor.Common.WCF.ExceptionHandler;
using CyteNor.Common.ComposantGenerique;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
	[Serializable()]
	[XmlType(TypeName = "Table-Row", Namespace = "http://teleactes.real.not/v2008l")]
	public class cTableRow
	{
		private int _i32ExceptionType = 0;

		private List<cTableCell> _lstTablesCells = new List<cTableCell>();
		private cNumeriqueDelimite _Height = new cNumeriqueDelimite(0, 10, 2, false, 0, 999, 20);

		public cTableRow()
			: base()
		{
		}

		[XmlElement(ElementName = "table-cell", Order = 0)]
		public cTableCell[] TablesCellsForXML
		{
			get
			{
				if (this._lstTablesCells.Count > 0)
				{
					return this._lstTablesCells.ToArray();
				}
				else return null;
			}
			set
			{
				// Replaces the list, so a list taken earlier from LstTablesCells is detached from
				// the row.
				this._lstTablesCells = new List<cTableCell>();
				if (value != null)
				{
					foreach (cTableCell eTableCell in value)
					{
						this._lstTablesCells.Add(eTableCell);
					}
				}
			}
		}

		[XmlAttribute(AttributeName = "height", DataType = "nonNegativeInteger")]
		public String strHeight
		{
			get { return this._Height.strValueForXml; }
			set { this._Height.strValue = value; }
		}

		[XmlIgnore]
		public int i32ExceptionType
		{
			get { return this._i32ExceptionType; }
			set { this._i32ExceptionType = value; }
		}

		[XmlIgnore]
		public List<cTableCell> LstTablesCells
		{
			get { return this._lstTablesCells; }
		}

        public bool IsValid(ref cExceptionBase pExceptions)
        {
            bool bResult = true;

            cExceptionBase eException = new cTableRowException(this.i32ExceptionType);
			// Plain assignment rather than &=, as the first check; it seeds the result that the
			// later checks combine into.
			bResult = this._Height.IsValid(ref eException, TabRowLabel.HEIGHT);

			if (this._lstTablesCells.Count == 0)
			{
                eException.LstChildrenException.Add(new cTableCellException((int)EcoExceptionType.CELLULE_REQUIRED, TabRowLabel.CELL_REQUIRED));
				// An empty row fails with a CELLULE_REQUIRED child even when its height is valid.
				bResult = false;
			}
			else
			{
				foreach (cTableCell eTabCell in this._lstTablesCells)
				{
					// Overwrites each cell's exception type so that cell errors report as CELLULE.
					eTabCell.i32ExceptionType = (int)EcoExceptionType.CELLULE;
					bResult &= eTabCell.IsValid(ref eException);
				}
			}

            if (!bResult) pExceptions.LstChildrenException.Add(eException);

			return bResult;
		}

		private struct TabRowLabel
		{
			public const string CELL_REQUIRED	= "Au moins une cellule de la table doit être spécifiée";
			public const string HEIGHT			= "Hauteur cellule";
			public const string ERROR			= "Une erreur s'est produite dans les lignes de la table";
		}
	}
}
