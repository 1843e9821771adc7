using System;
using System.Xml.Serialization;

using CyteNor.Teleacte.Base.BAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    [Serializable]
    [XmlType(TypeName = "Inscription-Initiale", Namespace = "http://teleactes.real.not/v2008l")]
    public class cInscriptionInitiale
    {
        #region Propriétés XML

        /// <summary>
        /// Must be exactly 7 characters.
        /// </summary>
        [XmlElement(ElementName = "code-ch-depot", Order = 0)]
        public string strCodeCHdepot
        {
            get { return _CodeChDepot.strXmlValue; }
            set { _CodeChDepot.strValue = value; }
        }
        private cStringMin_Max _CodeChDepot = new cStringMin_Max(7, 7, 1, true);

        [XmlElement(ElementName = "reference-inscription-initiale", Order = 1)]
        public cReferenceFormaliteType1ou2 ReferenceInscriptionInitiale
        {
            get { return _ReferenceInscriptionInitiale; }
            set
            {
                // A null is replaced by an empty reference, so the field is never null and IsValid
                // can call it directly.
                if (value != null)
                    _ReferenceInscriptionInitiale = value;
                else
                    _ReferenceInscriptionInitiale = new cReferenceFormaliteType1ou2();
                UpdateReferenceInscriptionInitiale();
            }
        }
        private cReferenceFormaliteType1ou2 _ReferenceInscriptionInitiale = new cReferenceFormaliteType1ou2();
        #endregion //  Propriétés XML

        int _i32ExceptionType;
        /// <summary>
        /// Méthode permettant de savoir quel record error message d'exception est utilisé par l'inscription initiale pour chacunes des propriétés
        /// </summary>
        [XmlIgnore()]
        public int i32ExceptionType { get { return _i32ExceptionType; } set { _i32ExceptionType = value; } }

        public cInscriptionInitiale()
        {
            UpdateReferenceInscriptionInitiale();
        }

        #region Méthodes
        /// <summary>
        /// Méthode appelée lorsque l'on enregistre des valeurs dans une classe qui va permettre de savoir quelle record d'exception traiter
        /// </summary>
        /// <remarks>i32ExceptionType = 2</remarks>
        private void UpdateReferenceInscriptionInitiale()
        {
            // Exception type 2 is applied every time the reference changes, including in the
            // constructor.
            _ReferenceInscriptionInitiale.i32ExceptionType = 2;
        }


        /// <summary>
        /// Méthode permettant de savoir si l'inscription initiale est valide
        /// </summary>
        /// <remarks>Pas d'Alerte, c'est une erreur</remarks>
        /// <param name="pFormaliteRadiationEx">Exceptions de la formalité a modifier</param>
        /// <returns>L'inscription initiale est valide</returns>
        public bool IsValid(ref cExceptionBase pFormaliteRadiationEx)
        {
            // Errors are collected in a child exception that is attached to the caller's exception
            // only when something fails.
            bool bValid = true;
            cExceptionBase lEx = new cInscriptionInitiale_Exception(this.i32ExceptionType);

            // Validation du code Sages
            bValid &= this._CodeChDepot.IsValid(ref lEx, "Code SAGES de la CH de dépôt de l'inscription initiale");

            // Erreurs de la référence de l'inscription initiale
            bValid &= this._ReferenceInscriptionInitiale.IsValid(ref lEx);

            if (!bValid)
                pFormaliteRadiationEx.LstChildrenException.Add(lEx);
            return bValid;
        }
        #endregion //  Méthodes

    }
}
