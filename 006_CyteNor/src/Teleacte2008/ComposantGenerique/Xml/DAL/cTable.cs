/*
 * Models a table element: column definitions, a table-body of rows, and width and height
 * attributes, built on cParagrapheStyleBase. The XML-facing array properties copy to and from
 * private lists, which code reaches through LstTablesColumns and LstTablesRows. IsValid requires
 * at least one column and one row. It stamps every column and row with its exception type before
 * validating it, and attaches all collected errors to the caller's exception under one wrapper.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.Exceptions;
using CyteNor.Common.WCF.ExceptionHandler;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
	[Serializable()]
	[XmlType(Namespace = "http://teleactes.real.not/v2008l", TypeName = "Table")]
	public class cTable : cParagrapheStyleBase
	{
		private int _i32ExceptionType = 0;

		private List<cTableColumn> _lstTablesColumns = new List<cTableColumn>();
		private List<cTableRow> _lstTablesRows = new List<cTableRow>();
		private cNumeriqueDelimite _Width = new cNumeriqueDelimite(0, 10, 3, false, 0, 999, 200);
		private cNumeriqueDelimite _Height = new cNumeriqueDelimite(0, 10, 4, false, 0, 999, 200);

        public cTable()
			: base()
		{
		}

		[XmlElement(ElementName = "table-column", Order = 0)]
		public cTableColumn[] TablesColumnsForXML
		{
			get
			{
				// An empty list yields null, so the serializer writes no table-column elements at
				// all.
				if (this._lstTablesColumns.Count > 0)
				{
					return this._lstTablesColumns.ToArray();
				}
				else return null;
			}
			set
			{
				// A fresh list replaces the old one, so a list obtained earlier from
				// LstTablesColumns no longer reflects the table after this setter runs.
				this._lstTablesColumns = new List<cTableColumn>();
				if (value != null)
				{
					foreach (cTableColumn eTableColumn in value)
					{
						this._lstTablesColumns.Add(eTableColumn);
					}
				}
			}
		}

		[XmlArray("table-body", Order = 1)]
		[XmlArrayItem("table-row", IsNullable = false)]
		public cTableRow[] TablesRowsForXML
		{
			get
			{
				// Returning null for an empty list makes the serializer drop the table-body
				// wrapper as well, instead of writing an empty one.
				if (this._lstTablesRows.Count > 0)
				{
					return this._lstTablesRows.ToArray();
				}
				else return null;
			}
			set
			{
				// As with the columns, a new list replaces the old one, so earlier references from
				// LstTablesRows become detached.
				this._lstTablesRows = new List<cTableRow>();
				if (value != null)
				{
					foreach (cTableRow eTableRow in value)
					{
						this._lstTablesRows.Add(eTableRow);
					}
				}
			}
		}

		[XmlAttribute(AttributeName = "width", DataType = "nonNegativeInteger")]
		public String strWidth
		{
			get { return this._Width.strValueForXml; }
			set { this._Width.strValue = value; }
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
		public List<cTableColumn> LstTablesColumns
		{
			get { return this._lstTablesColumns; }
		}

		[XmlIgnore]
		public List<cTableRow> LstTablesRows
		{
			get { return this._lstTablesRows; }
		}


        /// <summary>
        /// Overrides the base check; the base class's own IsValid is not called here, so only the
        /// members below are checked.
        /// </summary>
        public override bool IsValid(ref cExceptionBase pExceptions)
		{
			bool bResult = true;

			cExceptionBase eException = new cTableException(this.i32ExceptionType);

			bResult &= this._Width.IsValid(ref eException, TableLabel.WIDTH);
			bResult &= this._Height.IsValid(ref eException, TableLabel.HEIGHT);

			// Colonne
			if (this._lstTablesColumns.Count == 0)
			{
                eException.LstChildrenException.Add(new cTableColumnException((int)EcoExceptionType.COLONNE_REQUIRED, TableLabel.COLONNES_REQUIRED));
				bResult = false;
			}
			else
			{
				foreach (cTableColumn eTableCol in this._lstTablesColumns)
				{
					// Overwrites whatever exception type the column carried, so every column error
					// reports as COLONNE.
					eTableCol.i32ExceptionType = (int)EcoExceptionType.COLONNE;
					bResult &= eTableCol.IsValid(ref eException, TableLabel.TABCOL);
				}
			}

			// Ligne
			if (this._lstTablesRows.Count == 0)
			{
				eException.LstChildrenException.Add(new cTableRowException((int)EcoExceptionType.LIGNE_REQUIRED, TableLabel.ROWS_REQUIRED));
				// A missing row list fails even if width, height and columns are valid; for
				// example, one column and zero rows returns false with a single LIGNE_REQUIRED
				// child.
				bResult = false;
			}
			else
			{
				foreach (cTableRow eTabRow in this._lstTablesRows)
				{
					// Each row is stamped LIGNE before its check, whatever type it held before.
					eTabRow.i32ExceptionType = (int)EcoExceptionType.LIGNE;
					bResult &= eTabRow.IsValid(ref eException);
				}
			}

            // The wrapper is passed up only on failure.
            if (!bResult) pExceptions.LstChildrenException.Add(eException);

			return bResult;
		}

		private struct TableLabel
		{
			public const string	COLONNES_REQUIRED					= "Au moins une colonne doit être spécifiée pour la table.";
			public const string	ROWS_REQUIRED						= "Au moins une ligne doit être spécifié dans la table.";
			public const string	TABCOL								= "Colonnes";
			public const string	TABROWS								= "Lignes";
			public const string	WIDTH								= "Largeur table";
			public const string HEIGHT								= "Hauteur table";
			public const string ERROR								= "Une erreur s'est produite dans la table:";
		}
	}
}
