/*
 * Describes a country. Only the name and code map to XML, as the attributes nom and code. The
 * department, mortgage-office and zip-length values are ignored by XmlSerializer and read-only, so
 * only the five-argument constructor sets them, and a deserialized instance keeps false, false and
 * 0.
 */
using System;

namespace CyteNor.Common.Countries
{
   [Serializable]
   public class cPays
   {
      #region Fields
      private string _strName;
      private string _strCode;
      private bool _bolHasDepartment;
      private bool _bolHasMortgageOffice;
      private int _IntZipCodeLength;
      #endregion Fields

      #region Constructor
      /// <summary>
      /// Parameterless constructor required by XmlSerializer.
      /// </summary>
      public cPays()
      {
      }

      public cPays(string pStrName, string pStrCode, bool pBolHasDepartment, bool pbolHasMortgageOffice, int pIntZipCodeLength)
      {
         StrName = pStrName;
         StrCode = pStrCode;
         _IntZipCodeLength = pIntZipCodeLength;
         _bolHasDepartment = pBolHasDepartment;
         _bolHasMortgageOffice = pbolHasMortgageOffice;
      }
      #endregion Constructor

      #region Accessors
      [System.Xml.Serialization.XmlAttribute(AttributeName = "nom")]
      public string StrName
      {
         get { return _strName;}
         set { _strName = value;}
      }

      [System.Xml.Serialization.XmlAttribute(AttributeName = "code")]
      public string StrCode
      {
         get { return _strCode; }
         set { _strCode = value; }
      }

      [System.Xml.Serialization.XmlIgnore]
      public bool bolHasDepartment
      {
         get { return _bolHasDepartment;}
      }

      [System.Xml.Serialization.XmlIgnore]
      public bool bolHasMortgageOffice
      {
         get { return _bolHasMortgageOffice; }
      }

      [System.Xml.Serialization.XmlIgnore]
      public int IntZipCodeLength
      {
         get { return _IntZipCodeLength; }
      }
      #endregion Accessors

      #region Methods
      public bool CompareName(string pStrCountryName)
      {
         // Case-insensitive comparison using the current culture; it returns true when both names
         // are null.
         return 0 == string.Compare(StrName, pStrCountryName, true);
      }
      #endregion Methods
   }
}
