/*
 * Carries the typed value behind a structured-deed field. The TypeDS tag selects which slot is
 * filled (string, numeric, amount, date or boolean), and the other slots stay null or false. Both
 * constructors switch on that tag and build new helper objects instead of keeping the ones passed
 * in. A tag that matches no case leaves every slot empty. cDSData uses the copying constructor so
 * each item gets its own instance.
 */
using System;
using CyteNor.Common.ComposantGenerique;

namespace CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques
{
    public class cDSTypeValeur
    {
        #region Autre...

        /// <summary>
        /// Defaults to None, which no switch case handles.
        /// </summary>
        TypeDS _type = TypeDS.None;
        cStringBase _strValue = null;
        cNumerique _intValue = null;
        cSommeSection _moneyValue = null;
        cDateSection _dateValue = null;

        bool _bolValue = false;

        public cDSTypeValeur(cDSTypeValeur pType)
        {
            this._type = pType.Type;
            switch (this._type)
            { 
                case TypeDS.String :
                        // Passes the source's length bounds and its current text; the Numerique
                        // case below passes only the bounds.
                        _strValue = new cStringBase(pType.strValue.iMinLength, pType.strValue.iMaxLength, 0, true, pType.strValue.strValue);
                        break;
                    case TypeDS.Boolean :
                        _bolValue = pType.BolValue;
                        break;
                    case TypeDS.Numerique :
                        _intValue = new cNumerique(pType.IntValue.iMinLength, pType.IntValue.iMaxLength, 0, true, true);
                        break;
                    case TypeDS.Date :
                        _dateValue = new cDateSection(pType.DateValue.Date, pType.DateValue.Mode);
                        break;
                    case TypeDS.Somme :
                        _moneyValue = new cSommeSection(pType.MoneyValue.Somme);
                        break;
            }
        }

        public cDSTypeValeur(TypeDS pType, object pValue)
        {
            this._type = pType;
            switch (pType)
            {
                case TypeDS.String :
                    // pValue must match the tag. With any other type the as-cast yields null, and
                    // reading its bounds throws NullReferenceException. The new string starts from
                    // String.Empty, so only the bounds of pValue are kept.
                    cStringBase _strValue = pValue as cStringBase;
                    this._strValue = new cStringBase(_strValue.iMinLength, _strValue.iMaxLength, 0, true, String.Empty);
                    break;
                case TypeDS.Boolean :
                    // Unboxing needs a boxed bool; anything else throws.
                    _bolValue = (bool)pValue;
                    break;
                case TypeDS.Numerique :
                    cNumerique _intValue = pValue as cNumerique;
                    this._intValue = new cNumerique(_intValue.iMinLength, _intValue.iMaxLength, 0, true, true);
                    break;
                case TypeDS.Date :
                    cDateSection _dateValue = pValue as cDateSection;
                    this._dateValue = new cDateSection(_dateValue.Date, _dateValue.Mode);
                    break;
                case TypeDS.Somme :
                    cSommeSection _moneyValue = pValue as cSommeSection;
                    this._moneyValue = new cSommeSection(_moneyValue.Somme);
                    break;
            }
        }

		public TypeDS Type { 
			get {return _type;} 
			set {_type = value;}
		}

        public cStringBase strValue
        {
            get { return _strValue; }
        }

        public cNumerique IntValue
        {
            get {return _intValue;}
            set {_intValue = value;}
        }

        public cSommeSection MoneyValue
        {
            get { return _moneyValue;}
            set { _moneyValue = value;}
        }

        public cDateSection DateValue
        {
            get {return _dateValue;}
            set {_dateValue = value;}
        }

		public bool BolValue {
			get {return _bolValue;}
			set {_bolValue = value;}
		}
        #endregion
    }
}
