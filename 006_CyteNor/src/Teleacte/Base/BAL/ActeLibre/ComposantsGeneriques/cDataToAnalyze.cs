/*
 * Wraps one value to be checked, together with the title of the form field it came from, in one of
 * four forms: text, date section, money section or number. Each constructor fills exactly one
 * payload field and sets TypeData to the matching kind, so TypeData tells which of the four
 * properties holds the value and the other three stay null. The setters do not keep TypeData in
 * step with the payloads.
 */
using CyteNor.Common.ComposantGenerique;
using CyteNor.Teleacte.Base.BAL.Enums;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques
{
    public class cDataToAnalyze
    {
        #region Variables
        private cStringBase _strToAnalyze = null;
        private DSClasses.ComposantsGeneriques.cDateSection _dateToAnalyze = null;
        private DSClasses.ComposantsGeneriques.cSommeSection _sommeToAnalyze = null;
        private cNumerique _numToAnalyze = null;
        private string _strFieldTitle = null;
        /// <summary>
        /// The initial NULL is always replaced, since every constructor sets a concrete kind.
        /// </summary>
        private TypeData _typeData = TypeData.NULL;
        #endregion

        #region Constructors
        /// <summary>
        /// For text input TypeData becomes STRING; a null argument is stored as given, so TypeData
        /// can name a kind whose payload is null.
        /// </summary>
        public cDataToAnalyze(cStringBase pStrToAnalyze, string pStrFieldTitle)
        {
            _strToAnalyze = pStrToAnalyze;
            _strFieldTitle = pStrFieldTitle;
            _typeData = TypeData.STRING;
        }
        public cDataToAnalyze(DSClasses.ComposantsGeneriques.cDateSection pDateToAnalyze, string pStrFieldTitle)
        {
            _dateToAnalyze = pDateToAnalyze;
            _strFieldTitle = pStrFieldTitle;
            _typeData = TypeData.DATE;
        }
        /// <summary>
        /// A money section goes to MoneyToAnalyze, with TypeData MONEY.
        /// </summary>
        public cDataToAnalyze(DSClasses.ComposantsGeneriques.cSommeSection pMoneyToAnalyze, string pStrFieldTitle)
        {
            _sommeToAnalyze = pMoneyToAnalyze;
            _strFieldTitle = pStrFieldTitle;
            _typeData = TypeData.MONEY;
        }
        public cDataToAnalyze(cNumerique pNumToAnalyze, string pStrFieldTitle)
        {
            _numToAnalyze = pNumToAnalyze;
            _strFieldTitle = pStrFieldTitle;
            _typeData = TypeData.NUMERIQUE;
        }
        #endregion

        #region Properties
        public string StrFieldTitle
        {
            get
            {
                return _strFieldTitle;
            }
            set
            {
                _strFieldTitle = value;
            }
        }
        public cStringBase StrToAnalyze
        {
            get
            {
                return _strToAnalyze;
            }
            set
            {
                _strToAnalyze = value;
            }
        }
        public cNumerique NumToAnalyze
        {
            get
            {
                return _numToAnalyze;
            }
            set
            {
                _numToAnalyze = value;
            }
        }
        public DSClasses.ComposantsGeneriques.cDateSection DateToAnalyze
        {
            get
            {
                return _dateToAnalyze;
            }
            set
            {
                _dateToAnalyze = value;
            }
        }
        public DSClasses.ComposantsGeneriques.cSommeSection MoneyToAnalyze
        {
            get
            {
                return _sommeToAnalyze;
            }
            set
            {
                _sommeToAnalyze = value;
            }
        }
        /// <summary>
        /// This can be set on its own, so changing it or assigning another payload property can
        /// leave the kind and the payload out of step.
        /// </summary>
        public TypeData TypeData
        {
            get
            {
                return _typeData;
            }
            set
            {
                _typeData = value;
            }
        }
        #endregion
    }
}
