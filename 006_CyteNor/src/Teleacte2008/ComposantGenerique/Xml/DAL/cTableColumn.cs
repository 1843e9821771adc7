/*
 * Models a table-column definition with a single column-width attribute held in a
 * cNumeriqueDelimite. IsValid checks that value and, on failure, adds a wrapper carrying this
 * column's exception type to the caller's exception; cTable sets that type to COLONNE before
 * calling it.
 */
using System;
using System.Xml.Serialization;

using CyteNor.Common.Exceptions;
using CyteNor.Common.ComposantGenerique;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
	[Serializable()]
	[XmlType(TypeName = "Table-Column", Namespace = "http://teleactes.real.not/v2008l")]
	public class cTableColumn
	{
		private int _i32ExceptionType = 0;

		private cNumeriqueDelimite _ColumnWidth = new cNumeriqueDelimite(0, 10, 1, true, 0, 999, 200);

		public cTableColumn()
			: base()
		{
		}

		[XmlAttribute(AttributeName = "column-width", DataType = "nonNegativeInteger")]
		public String strColumnWidth
		{
			get { return this._ColumnWidth.strValueForXml; }
			set { this._ColumnWidth.strValue = value; }
		}

		[XmlIgnore]
		public int i32ExceptionType
		{
			get { return this._i32ExceptionType; }
			set { this._i32ExceptionType = value; }
		}

        public bool IsValid(ref cExceptionBase pExceptions, String pStrLabel)
        {
            bool bResult = true;

            cExceptionBase eException = new cTableColumnException(this.i32ExceptionType);

            // This is the only check, so its result alone decides the return value and whether the
            // wrapper is attached.
            bResult &= this._ColumnWidth.IsValid(ref eException, TableColLabel.COLWIDTH);

            if (!bResult) pExceptions.LstChildrenException.Add(eException);
									
			return bResult;
		}

		private struct TableColLabel
		{
			public const string COLWIDTH	= "Taille colonne de la table";
			public const string ERROR		= "Une erreur s'est produite dans les colonnes de la table:";
		}
	}
}
