/*
 * Describes page margins as four XML attributes (top, bottom, right and left), each held in a
 * numeric wrapper that validates itself and supplies the attribute's XML text. IsValid collects
 * the errors of all four margins under one exception typed by i32ExceptionType and adds it to the
 * caller's exception only when at least one check fails.
 */
#region Using generés

using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.Exceptions;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using System;
using System.Xml.Serialization;
#endregion

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    [Serializable]
    [XmlType(TypeName = "margeType", Namespace = "http://teleactes.real.not/v2008l")]
    public class cMargeType
    {
        private cNumerique _Haut = new cNumerique(0, 10, 1, true, true);
        /// <remarks/>
        [XmlAttribute(AttributeName = "haut", DataType = "positiveInteger")]
        public string strHaut
        {
            get { return _Haut.strValueForXml; }
            set { _Haut.strValue = value; }
        }

        private cNumerique _Bas = new cNumerique(0, 10, 2, true, true);
        /// <remarks/>
        [XmlAttribute(AttributeName = "bas", DataType = "positiveInteger")]
        public string strBas
        {
            get { return _Bas.strValueForXml; }
            set { _Bas.strValue = value; }
        }

        private cNumerique _Gauche = new cNumerique(0, 10, 4, true, true);
        /// <remarks/>
        [XmlAttribute(AttributeName = "gauche", DataType = "positiveInteger")]
        public string strGauche
        {
            get { return _Gauche.strValueForXml; }
            set { _Gauche.strValue = value; }
        }

        private cNumerique _Droite = new cNumerique(0, 10, 3, true, true);

        /// <remarks/>
        [XmlAttribute(AttributeName = "droite", DataType = "positiveInteger")]
        public string strDroite
        {
            get { return _Droite.strValueForXml; }
            set { _Droite.strValue = value; }
        }


        /// <summary>
        /// This value is not serialized; IsValid passes it to cMargeTypeException to pick the
        /// record that margin errors are reported under.
        /// </summary>
        int _i32ExceptionType;
        /// <summary>
        /// Méthode permettant de savoir quel record error message d'exception est utilisé par la marge pour chacunes des propriétés
        /// </summary>
        [XmlIgnore()]
        public int i32ExceptionType { get { return _i32ExceptionType; } set { _i32ExceptionType = value; } }


        #region Méthodes
        /// <summary>
        /// Méthode permettant de savoir si les marges sont valides
        /// </summary>
        /// <param name="pMargeError">Exception de la marge</param>
        /// <returns>Si les marges sont valides</returns>
        /// <remarks>Pas d'alerte, on mets juste on fonts des erreurs</remarks>
        public bool IsValid(ref cExceptionBase pMargeError)
        {
            bool bValid = true;

            cExceptionBase lEx = new cMargeTypeException(this.i32ExceptionType);

            // The &= form runs every check even after a failure, so a single call reports all bad
            // margins instead of stopping at the first.
            bValid &= this._Haut.IsValid(ref lEx, MargeLabel.HAUT);
            bValid &= this._Bas.IsValid(ref lEx, MargeLabel.BAS);
            bValid &= this._Droite.IsValid(ref lEx, MargeLabel.DROITE);
            bValid &= this._Gauche.IsValid(ref lEx, MargeLabel.GAUCHE);

            // The margin exception is attached only on failure, so valid margins add no empty
            // child. pMargeError must already exist, since its child list is used directly.
            if (!bValid)
                pMargeError.LstChildrenException.Add(lEx);

            return bValid;
        }
        #endregion


        /// <summary>
        /// These labels are passed to each wrapper check to name the faulty margin in its error
        /// message.
        /// </summary>
        private struct MargeLabel
        {
            public const string HAUT = "Marge haute";
            public const string BAS = "Marge basse";
            public const string DROITE = "Marge de droite";
            public const string GAUCHE = "Marge de gauche";
            public const string ERROR = "Une erreur s'est glissée dans les marges:";
        }

    }
}
