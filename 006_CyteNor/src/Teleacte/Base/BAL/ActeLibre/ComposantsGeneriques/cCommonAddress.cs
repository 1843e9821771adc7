/*
 * Holds the parts of a postal address as separate field objects, with one property and one private
 * field per part. Every part except the street type is a cCommonComplexData carrying a field kind,
 * a display string and a tag. The street type is a cCommonComplexListData, which can also carry
 * the list of values offered for it. Nothing is created here, so every part is null until a caller
 * assigns it, and readers must check each one.
 */
namespace CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques
{
    public class cCommonAddress
    {
        #region Variables
        private cCommonComplexData _numVoie = null;
        private cCommonComplexData _extVoie = null;
        /// <summary>
        /// This is the only part of list type, so its value can come with the available choices
        /// held by cCommonComplexListData.
        /// </summary>
        private cCommonComplexListData _typeVoie = null;
        private cCommonComplexData _voie = null;
        private cCommonComplexData _ligne2 = null;
        private cCommonComplexData _ligne3 = null;
        private cCommonComplexData _lieuDit = null;
        private cCommonComplexData _codePostal = null;
        private cCommonComplexData _localite = null;
        private cCommonComplexData _pays = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves every part null; callers fill the parts one by one through the properties.
        /// </summary>
        public cCommonAddress()
        {
        }
        #endregion

        #region //Properties

        public cCommonComplexData complexData_NumVoie
        {
            get
            {
                return _numVoie;
            }
            set
            {
                _numVoie = value;
            }
        }

        public cCommonComplexData complexData_ExtVoie
        {
            get
            {
                return _extVoie;
            }
            set
            {
                _extVoie = value;
            }
        }

        /// <summary>
        /// Returns or replaces the list-type field reference as is; the getter and setter do
        /// nothing else.
        /// </summary>
        public cCommonComplexListData complexData_TypeVoie
        {
            get
            {
                return _typeVoie;
            }
            set
            {
                _typeVoie = value;
            }
        }

        public cCommonComplexData complexData_Voie
        {
            get
            {
                return _voie;
            }
            set
            {
                _voie = value;
            }
        }

        public cCommonComplexData complexData_Ligne2
        {
            get
            {
                return _ligne2;
            }
            set
            {
                _ligne2 = value;
            }
        }

        public cCommonComplexData complexData_Ligne3
        {
            get
            {
                return _ligne3;
            }
            set
            {
                _ligne3 = value;
            }
        }

        public cCommonComplexData complexData_LieuDit
        {
            get
            {
                return _lieuDit;
            }
            set
            {
                _lieuDit = value;
            }
        }

        /// <summary>
        /// Like the other parts, this is a plain reference store: the setter does no check on the
        /// value's ComplexDataType, so any field kind can be stored here.
        /// </summary>
        public cCommonComplexData complexData_CodePostal
        {
            get
            {
                return _codePostal;
            }
            set
            {
                _codePostal = value;
            }
        }

        public cCommonComplexData complexData_Localite
        {
            get
            {
                return _localite;
            }
            set
            {
                _localite = value;
            }
        }

        public cCommonComplexData complexData_Pays
        {
            get
            {
                return _pays;
            }
            set
            {
                _pays = value;
            }
        }
        #endregion



    }
}
