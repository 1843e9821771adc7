/*
 * Models a table-cell element: a list of paragraphs plus width, height and column and row span
 * attributes. The constructor sets both spans to 1, so a cell that never receives span attributes
 * validates and serializes as spanning one column and one row. IsValid checks the four attributes,
 * then checks each paragraph after stamping it PARAGRAPHE_TABLE. It passes the collected errors up
 * under one wrapper, and only on failure.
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
	[XmlType(TypeName = "Table-Cell", Namespace = "http://teleactes.real.not/v2008l")]
	public class cTableCell
	{
		private int _i32ExceptionType = 0;

		private List<cParagraphe> _lstParagraphes = new List<cParagraphe>();
        private cNumeriqueDelimite _Width = new cNumeriqueDelimite(0, 10, 2, false, 0, 999, 200);
        private cNumeriqueDelimite _Height = new cNumeriqueDelimite(0, 10, 3, false, 0, 999, 20);
		private cNumerique _NumberColumnsSpanned = new cNumerique(1, 10, 4, false, true);
		private cNumerique _NumberRowsSpanned = new cNumerique(1, 10, 5, false, true);

		public cTableCell()
			: base()
		{
			// A cell read from XML without the span attributes keeps these values, because the
			// serializer runs setters only for attributes that are present.
			this._NumberColumnsSpanned.strValue = "1";
			this._NumberRowsSpanned.strValue = "1";
		}

		[XmlElement(ElementName = "par", Order = 0)]
		public cParagraphe[] ParagraphesForXML
		{
			// Unlike the table and row arrays, this getter returns an empty array rather than
			// null; the serializer then writes no par elements.
			get { return this._lstParagraphes.ToArray(); }
			set
			{
				// Clears and refills the same list instead of replacing it, so references obtained
				// from LstParagraphes stay in step with the cell.
				this._lstParagraphes.Clear();
				if (value != null)
				{
					this._lstParagraphes.AddRange(value);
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

		[XmlAttribute(AttributeName = "number-columns-spanned", DataType = "positiveInteger")]
		public String strNumberColumnsSpanned
		{
			get { return this._NumberColumnsSpanned.strValueForXml; }
			set { this._NumberColumnsSpanned.strValue = value; }
		}

		[XmlAttribute(AttributeName = "number-rows-spanned", DataType = "positiveInteger")]
		public String strNumberRowsSpanned
		{
			get { return this._NumberRowsSpanned.strValueForXml; }
			set { this._NumberRowsSpanned.strValue = value; }
		}

		[XmlIgnore]
		public int i32ExceptionType
		{
			get { return this._i32ExceptionType; }
			set { this._i32ExceptionType = value; }
		}

		[XmlIgnore]
		public List<cParagraphe> LstParagraphes
		{
			get { return this._lstParagraphes; }
		}

        public bool IsValid(ref cExceptionBase pException)
        {
            bool bResult = true;

            cExceptionBase eException = new cTableCellException(this.i32ExceptionType);

            bResult &= this._Width.IsValid(ref eException, TableCellLabel.WIDTH);
			bResult &= this._Height.IsValid(ref eException, TableCellLabel.HEIGHT);
			bResult &= this._NumberColumnsSpanned.IsValid(ref eException, TableCellLabel.COLUMNS);
			bResult &= this._NumberRowsSpanned.IsValid(ref eException, TableCellLabel.ROWS);

			// A cell with no paragraphs is allowed, and then only its attributes are checked.
			if (this._lstParagraphes.Count > 0)
			{
				foreach (cParagraphe eParag in this._lstParagraphes)
				{
					// Stamped on every call so that paragraph errors inside a cell report as
					// PARAGRAPHE_TABLE, whatever type the paragraph held before.
					eParag.i32ExceptionType = (int)EcoExceptionType.PARAGRAPHE_TABLE;
					bResult &= eParag.IsValid(ref eException);
				}
			}
			// The wrapper reaches the caller only when some check failed.
			if (!bResult) pException.LstChildrenException.Add(eException);
			return bResult;
		}

		private struct TableCellLabel
		{
			public const	string	WIDTH		= "Largeur";
			public const	string	HEIGHT		= "Hauteur";
			public const	string	COLUMNS		= "Nombre de colonnes";
			public const	string	ROWS		= "Nombre de lignes";
		}
	}
}
