using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteNor.Common;
using CyteNor.Common.Xml;
using System.Xml;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques
{
    /// <summary>
    /// Base control that saves its state as an XML element named TagName and restores it.
    /// Subclasses write and read their own attributes in OnSerializing and OnDeserializing through
    /// the typed helpers below.
    /// </summary>
    public abstract class AbstractSerializableControl : UserControl, ISerializeBase
    {
        bool _bolIsRequired = true;

        private System.ComponentModel.IContainer components = null;

        public AbstractSerializableControl()
        {
            InitializeComponent();
        }

        #region Attributs et Proprietes

        #region lié au ISERIALIZEBASE

        public struct BASE_ATTRIBUTES
        {
            public const string DATA_STATE = "dataState";
        }

        //----> ISERIALIZE
        private cDataState _DataState = cDataState.Undefine;
        //<---- ISERIALIZE

        // Contient la chaine d'exceptions
        public static List<string> Errors = new List<string>();

        // Si cette propriété est a true : Le composant lève une exception si le chargement buggue
        // Sinon il remplit la proriété ci dessus des exceptions
        public static bool bolThrowExceptionOnError = true;

        #endregion

        /// <summary>
        /// Current culture's decimal separator, taken from the second character of 0.1 formatted
        /// (e.g. "0,1" gives ","). Values are written with "." and read back after swapping both
        /// "." and "," for this separator.
        /// </summary>
        private string _cstStrDECIMAL_SEPARATOR
        {
            get
            {
                // Assumes the formatted 0.1 starts with a single "0" digit before the separator.
                return 0.1.ToString().Substring(1, 1);
            }
        }

        #endregion

        #region Méthodes

        public abstract string TagName
        {
            get;
        }

        /// <summary>
        /// Permet de traiter les exceptions
        /// </summary>
        /// <param name="E"></param>
        protected void ThrowException(System.Exception E)
        {
            // si l'exception est null
            if (E == null)
            {
                E = new Exception("unkown exception");
            }
            // on la transmet directement à la propriété statique des erreures
            Errors.Add(E.Message);
            // When not throwing, the method returns, so callers must not rely on an early exit
            // after ThrowException.
            if (bolThrowExceptionOnError)
            {
                throw E;
            }
        }
        public bool BolIsRequired
        {
            get
            {
                return _bolIsRequired;
            }
        }
        public virtual bool bolIsRequired
        {
            get
            {
                return _bolIsRequired;                
            }

            set
            {
                _bolIsRequired = value;                
            }
        }

        public abstract bool BolReadOnly
        {
            get;
            set;
        }

        #region DataState

        public cDataState DataState
        {
            get
            {
                return _DataState;
            }
            set
            {
                _DataState = value;
            }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Permet de tester si l'attribut strAttributeName existe sur le noeud pReaderNode 
        /// </summary>
        /// <param name="pReaderNode">le noeud sur lequel on teste l'attribut</param>
        /// <param name="strAttributeName">nom de l'attribut</param>
        /// <returns></returns>
        public bool bolAttributeExist(XmlNode pReaderNode, string strAttributeName)
        {
            return this.GetAttributeNode(pReaderNode, strAttributeName, false) != null;
        }

        #region Méthodes - AddAttributeToNode

        #region pour les booleens

        /// <summary>
        /// Ajoute un attribut obligatoire de type booleen sur un noeud
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="bolValue">La valeur de l'attribut</param>
        /// <returns>L'attribut généré</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, bool bolValue)
        {
            // Required attribute, so the default passed is ignored.
            return AddAttributeToNode(pParent, strName, bolValue, true, true);
        }

        /// <summary>
        /// Ajoute un attribut de type booléen à un noeud XML
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="pStrName">Le nom de l'attribut</param>
        /// <param name="pnbolValue">La valeur de l'attribut</param>
        /// <returns>L'attribut généré</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string pStrName, bool? pnbolValue)
        {
            // Null is written as an empty attribute, which nbolGetAttributeValue reads back as
            // null.
            if (pnbolValue == null)
                return this.AddAttributeToNode(pParent, pStrName, "");

            return this.AddAttributeToNode(pParent, pStrName, (bool)pnbolValue, true, true);
        }

        /// <summary>
        /// Permet d'ajouter un attribut de type booléen à un noeud XML
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="bolValue">La valeur de l'attribut</param>
        /// <param name="bolRequired">Précise si l'attribut est optional ou non</param>
        /// <param name="bolDefaultValue">Valeur par défaut. Si l'attribut est défini à cette valeur et que bolOptional vaut true,
        /// l'attribut n'est pas généré</param>
        /// <returns>L'attribut généré</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, bool bolValue, bool bolRequired, bool bolDefaultValue)
        {
            string strValue = string.Empty;

            // si il est optionnel
            // si sa valeur est différente de la valeur par défaut
            if (bolRequired || !bolValue.Equals(bolDefaultValue))
            {
                strValue = XmlConvert.ToString(bolValue);

            }// if 
            return AddAttributeToNode(pParent, strName, strValue, bolRequired);
        }

        /// <summary>
        /// Permet d'ajouter un attribut de type booléen dans un noeud XML.
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="pStrName">Le nom de l'attribut</param>
        /// <param name="pNBolValue">La valeur de l'attribut</param>
        /// <param name="pBolRequired">Précise si l'attribut est obligatoire</param>
        /// <returns>L'attribut généré</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string pStrName, bool? pNBolValue, bool pBolRequired)
        {
            if (pNBolValue == null)
            {
                if (pBolRequired)
                    return this.AddAttributeToNode(pParent, pStrName, "");
                else
                    return null;
            }

            // Forces required=true so a non-null value is always written even when pBolRequired is
            // false.
            return AddAttributeToNode(pParent, pStrName, XmlConvert.ToString((bool)pNBolValue), true);
        }

        #endregion

        #region pour les DateTimes

        /// <summary>
        /// Ajoute un attribut obligatoire de date sur un noeud
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="dteValue">La valeur de l'attribut</param>
        /// <param name="bolWithTime">Si true, la date est stockée avec les heures, minutes et secondes</param>
        /// <returns>L'attribut généré</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, DateTime dteValue, bool bolWithTime)
        {
            // Required, so the DateTime.MinValue default never suppresses the attribute.
            return AddAttributeToNode(pParent, strName, dteValue, bolWithTime, true, DateTime.MinValue);
        }     

        /// <summary>
        /// Ajoute un attribut de date sur un noeud
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="dteValue">La valeur de l'attribut</param>
        /// <param name="bolWithTime">Si true, la date est stockée avec les heures, minutes et secondes</param>
        /// <param name="bolRequired">Si false, l'attribut est optionnel</param>
        /// <returns>L'attribut généré</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, DateTime dteValue, bool bolWithTime, bool bolRequired)
        {
            return AddAttributeToNode(pParent, strName, dteValue, bolWithTime, bolRequired, DateTime.MinValue);
        }

        /// <summary>
        /// Ajoute un attribut de date sur un noeud
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="dteValue">La valeur de l'attribut</param>
        /// <param name="bolWithTime">Si true, la date est stockée avec les heures, minutes et secondes</param>
        /// <param name="bolRequired">Si false, l'attribut est optionnel</param>
        /// <param name="dteDefaultValue">La valeur par défaut</param>
        /// <returns>L'attribut généré</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, DateTime dteValue, bool bolWithTime, bool bolRequired, DateTime dteDefaultValue)
        {
            // si il est requis ou que sa valeur est différente de la valeur par default alors 
            if (bolRequired || dteValue != dteDefaultValue)
            {
                // si le booléen bolWithTime est à true, avec l'heure sinon sans l'heure
                if (bolWithTime)
                {
                    // Written in a fixed invariant layout; readers parse it back with
                    // DateTime.TryParse in the current culture.
                    return AddAttributeToNode(pParent, strName, XmlConvert.ToString(dteValue, "yyyy-MM-dd HH:mm:ss"));
                }

                return AddAttributeToNode(pParent, strName, XmlConvert.ToString(dteValue, "yyyy-MM-dd"));
            }

            return null;
        }

        #endregion

        #region pour les decimaux

        /// <summary>
        /// Permet d'ajouter un attribut obligatoire de type décimal sur le noeud XML.
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="decValue">La valeur de l'attribut</param>
        /// <returns>L'attribut ajouté</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, decimal decValue)
        {
            // "G" keeps the decimal's own scale, e.g. 12.50m in a comma culture gives "12,50",
            // stored as "12.50".
            return AddAttributeToNode(pParent, strName, decValue.ToString("G").Replace(_cstStrDECIMAL_SEPARATOR, "."));
        }

        /// <summary>
        /// Permet d'ajouter un attribut obligatoire de type décimal sur le noeud XML.
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="decValue">La valeur de l'attribut</param>
        /// <param name="bolRequired">Précise si l'attribut est optional ou non</param>
        /// <param name="decDefaultValue">Valeur par défaut. Si l'attribut est défini à cette valeur et que bolOptional vaut true,
        /// l'attribut n'est pas généré</param>
        /// <returns>L'attribut ajouté</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, decimal decValue, bool bolRequired, decimal decDefaultValue)
        {
            // si il est optionnel
            // si sa valeur est différente de la valeur par défaut
            if (bolRequired || !decValue.Equals(decDefaultValue))
            {
                return AddAttributeToNode(pParent, strName, decValue);

            }// if 
            return null;
        }

        /// <summary>
        /// Permet d'ajouter un attribut obligatoire de type décimal sur le noeud XML.
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="decValue">La valeur de l'attribut</param>
        /// <param name="intNbDigits">Nombre de chiffres après la virgule. Il doit être compris entre 0 et 9.</param>
        /// <returns>L'attribut ajouté</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, decimal decValue, int intNbDigits)
        {
            // When ThrowException does not throw, a negative count falls through and indexing the
            // table below fails.
            if (intNbDigits < 0)
            {
                this.ThrowException(new ArgumentOutOfRangeException("intNbDigits", "intNbDigits must be positive or null"));
            }

            string[] tabstrFormat = new string[]
            { 	"0", "0.0", "0.00", "0.000", "0.0000", "0.00000", "0.000000", "0.0000000", "0.00000000", "0.000000000"
            };

            // Counts above 9 are clamped to 9 decimals instead of failing.
            if (intNbDigits >= tabstrFormat.Length)
            {
                intNbDigits = tabstrFormat.Length - 1;
            }

            // on ecrit la valeur
            return AddAttributeToNode(pParent, strName, decValue.ToString(tabstrFormat[intNbDigits]).Replace(_cstStrDECIMAL_SEPARATOR, "."));
        }

        /// <summary>
        /// Permet d'ajouter un attribut de type décimal sur le noeud XML.
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="decValue">La valeur de l'attribut</param>
        /// <param name="bolRequired">Précise si l'attribut est optional ou non</param>
        /// <param name="decDefaultValue">Valeur par défaut. Si l'attribut est défini à cette valeur et que bolOptional vaut true,
        /// l'attribut n'est pas généré</param>
        /// <param name="intNbDigits">Nombre de chiffres après la virgule. Il doit être compris entre 0 et 9.</param>
        /// <returns>L'attribut ajouté</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, decimal decValue, bool bolRequired, decimal decDefaultValue, int intNbDigits)
        {
            // si il n'est pas optionnel
            // ou si sa valeur est différente de la valeur par défaut
            if (bolRequired || !decValue.Equals(decDefaultValue))
            {
                return AddAttributeToNode(pParent, strName, decValue, intNbDigits);

            }// if 
            return null;
        }

        /// <summary>
        /// Permet d'ajouter un attribut obligatoire de type décimal sur le noeud XML.
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="ndecValue">La valeur de l'attribut</param>
        /// <returns>L'attribut ajouté</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, Nullable<decimal> ndecValue)
        {
            if (!ndecValue.HasValue)
            {
                return this.AddAttributeToNode(pParent, strName, "");
            }
            else
            {
                return this.AddAttributeToNode(pParent, strName, (decimal)ndecValue);
            }
        }

        /// <summary>
        /// Permet d'ajouter un attribut obligatoire de type décimal sur le noeud XML.
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="ndecValue">La valeur de l'attribut</param>
        /// <param name="decDefaultValue">Valeur par défaut. Si l'attribut est défini à cette valeur et que bolOptional vaut true,
        /// l'attribut n'est pas généré</param>
        /// <returns>L'attribut ajouté</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, Nullable<decimal> ndecValue, bool bolRequired, Nullable<decimal> ndecDefaultValue)
        {
            // si il est optionnel
            // si sa valeur est différente de la valeur par défaut
            if (bolRequired || ndecValue != ndecDefaultValue)
            {
                if (!ndecValue.HasValue)
                {
                    return this.AddAttributeToNode(pParent, strName, "");
                }
                else
                {
                    return this.AddAttributeToNode(pParent, strName, (decimal)ndecValue);
                }
            }
            return null;
        }

        /// <summary>
        /// Permet d'ajouter un attribut obligatoire de type décimal sur le noeud XML.
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="ndecValue">La valeur de l'attribut</param>
        /// <param name="intNbDigits">Nombre de chiffres après la virgule. Il doit être compris entre 0 et 9.</param>
        /// <returns>L'attribut généré</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, Nullable<decimal> ndecValue, int intNbDigits)
        {
            return AddAttributeToNode(pParent, strName, ndecValue, intNbDigits, null, true);
        }

        /// <summary>
        /// Permet d'ajouter un attribut de type décimal sur le noeud XML.
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="ndecValue">La valeur de l'attribut</param>
        /// <param name="intNbDigits">Nombre de chiffres après la virgule. Il doit être compris entre 0 et 9.</param>
        /// <param name="ndecDefaultValue">Valeur par défaut. Si l'attribut est défini à cette valeur et que bolOptional vaut true,
        /// l'attribut n'est pas généré</param>
        /// <param name="bolRequired">Si false l'attribut est optionnel</param>
        /// <returns>L'attribut généré</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, Nullable<decimal> ndecValue, int intNbDigits, Nullable<decimal> ndecDefaultValue, bool bolRequired)
        {
            // si il est optionnel
            // si sa valeur est différente de la valeur par défaut
            if (bolRequired || ndecValue != ndecDefaultValue)
            {
                if (!ndecValue.HasValue)
                {
                    return this.AddAttributeToNode(pParent, strName, "");
                }
                else
                {
                    return AddAttributeToNode(pParent, strName, (decimal)ndecValue, intNbDigits);
                }
            }
            return null;
        }

        /// <summary>
        /// Permet d'ajouter un attribut de type décimal sur le noeud XML.
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="ndecValue">La valeur de l'attribut</param>
        /// <param name="bolRequired">Précise si l'attribut est optional ou non</param>
        /// <param name="ndecDefaultValue">Valeur par défaut. Si l'attribut est défini à cette valeur et que bolOptional vaut true,
        /// l'attribut n'est pas généré</param>
        /// <param name="intNbDigits">Nombre de chiffres après la virgule. Il doit être compris entre 0 et 9.</param>
        /// <returns>L'attribut ajouté</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, Nullable<decimal> ndecValue, bool bolRequired, Nullable<decimal> ndecDefaultValue, int intNbDigits)
        {
            // si il est optionnel
            // si sa valeur est différente de la valeur par défaut
            if (bolRequired || ndecValue != ndecDefaultValue)
            {
                if (!ndecValue.HasValue)
                {
                    return this.AddAttributeToNode(pParent, strName, "");
                }
                else
                {
                    return AddAttributeToNode(pParent, strName, (decimal)ndecValue, intNbDigits);
                }

            }// if 
            return null;
        }

        #endregion

        #region pour les int 32

        /// <summary>
        /// Permet d'ajouter un attribut obligatoire de type int sur le noeud XML.
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="i32Value">La valeur de l'attribut</param>
        /// <returns>L'attribut ajouté</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, int i32Value)
        {
            return this.AddAttributeToNode(pParent, strName, XmlConvert.ToString(i32Value));
        }

        /// <summary>
        /// Permet d'ajouter un attribut de type int sur le noeud XML.
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="i32Value">La valeur de l'attribut</param>
        /// <param name="bolRequired">Si false l'attribut est optionnel</param>
        /// <returns>L'attribut généré</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, int i32Value, bool bolRequired)
        {
            return AddAttributeToNode(pParent, strName, i32Value, bolRequired, 0);
        }

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, int i32Value, bool bolRequired, int i32DefaultValue)
        {
            // si il est optionnel
            // si sa valeur est différente de la valeur par défaut
            if (bolRequired || i32Value != i32DefaultValue)
            {
                return AddAttributeToNode(pParent, strName, i32Value);

            }// if 
            return null;
        }

        /// <summary>
        /// Permet d'ajouter un attribut de type int sur le noeud XML.
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="ni32Value">La valeur de l'attribut</param>
        /// <returns>L'attribut ajouté</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, Nullable<int> ni32Value)
        {
            if (!ni32Value.HasValue)
            {
                return this.AddAttributeToNode(pParent, strName, "");
            }
            else
            {
                return this.AddAttributeToNode(pParent, strName, (int)ni32Value);
            }
        }
        /// <summary>
        /// Permet d'ajouter un attribut de type int sur le noeud XML.
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="ni32Value">La valeur de l'attribut</param>
        /// <param name="bolRequired">Si false l'attribut est optionnel</param>
        /// <returns>L'attribut généré</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, Nullable<int> ni32Value, bool bolRequired)
        {
            if (!ni32Value.HasValue)
            {
                // Null with required=false yields no attribute; with required=true an empty one is
                // written.
                return this.AddAttributeToNode(pParent, strName, "", bolRequired);
            }
            else
            {
                // A non-null value is always written, whatever bolRequired says.
                return this.AddAttributeToNode(pParent, strName, (int)ni32Value, true);
            }
        }

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, Nullable<int> ni32Value, bool bolRequired, Nullable<int> ni32DefaultValue)
        {
            // si il est optionnel
            // si sa valeur est différente de la valeur par défaut
            if (bolRequired || ni32Value != ni32DefaultValue)
            {
                if (!ni32Value.HasValue)
                {
                    return this.AddAttributeToNode(pParent, strName, "");
                }
                else
                {
                    return this.AddAttributeToNode(pParent, strName, (int)ni32Value);
                }

            }// if 
            return null;
        }

        #endregion

        #region pour les strings

        /// <summary>
        /// Permet d'ajouter un attribut de type string sur le noeud XML.
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="strValue">La valeur de l'attribut</param>
        /// <returns>L'attribut ajouté</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, string strValue)
        {
            return this.AddAttributeToNode(pParent, strName, strValue, true);
        }

        /// <summary>
        /// Permet d'ajouter un attribut de type string sur le noeud XML.
        /// </summary>
        /// <param name="pParent">Le noeud parent sur le quel l'attribut va être ajouté</param>
        /// <param name="strName">Le nom de l'attribut</param>
        /// <param name="strValue">La valeur de l'attribut</param>
        /// <param name="bolRequired">Si false l'attribut est optionnel</param>
        /// <returns>L'attribut généré</returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, string strName, string strValue, bool bolRequired)
        {
            // sortie
            XmlAttribute outAttribute = null;

            // Si le noeud parent est nul
            if (pParent == null)
            {
                // If ThrowException does not throw, the next line dereferences the null parent and
                // raises NullReferenceException anyway.
                ThrowException(new ArgumentNullException("Parent node cannot be null"));
            }

            // si le document du noeud nul
            if (pParent.OwnerDocument == null)
            {
                ThrowException(new ArgumentException("Node parent must have OwnerDocument !"));
            }

            // si il est optionnel
            // si sa valeur est différente de la valeur par défaut
            if (bolRequired || !string.IsNullOrEmpty(strValue))
            {
                // On crée l'attribut
                outAttribute = pParent.OwnerDocument.CreateAttribute(strName);

                // On affecte sa valeur
                outAttribute.Value = strValue;

                // On le met sur le parent
                pParent.Attributes.Append(outAttribute);

            }// if 

            return outAttribute;
        }

        #endregion

        #endregion

        /// <summary>
        /// Récupère un noeud à partir d'un noeud XML en utilisant Xpath.
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML où est effectué la recherche.</param>
        /// <param name="pStrAttributeName">Le nom de l'attribut à atteindre.</param>
        /// <param name="pBolRequired">Précise si l'attribut est obligatoire.</param>
        /// <returns>Le noeud cherché s'il est trouvé.</returns>
        protected XmlNode GetAttributeNode(XmlNode pReaderNode, string pStrAttributeName, bool pBolRequired)
        {
            // The name is used as an XPath step relative to the node, e.g. "@dataState".
            return this.GetXPathNode(pReaderNode, pStrAttributeName, "@", pBolRequired);
        }

        #region pour les booleens
        /// <summary>
        /// Permet de récupérer la valeur d'un attribut booléen.
        /// </summary>
        /// Si la valeur n'est pas présente ou que le format est incorrect, une erreur est levée.
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <returns>La valeur de l'attribut.</returns>
        protected virtual bool bolGetAttributeValue(XmlNode pReaderNode, string strAttributeName)
        {
            bool bolValue = false;

            string strValue = this.strGetAttributeValue(pReaderNode, strAttributeName);

            // A missing required attribute already reaches ThrowException in GetXPathNode; an
            // empty value is rejected here as well.
            if (string.IsNullOrEmpty(strValue) || !bool.TryParse(strValue, out bolValue))
            {
                ThrowException(new ArithmeticException("Bad boolean format : " + strValue));
            }
            return bolValue;
        }

        /// <summary>
        /// Permet de récupérer la valeur d'un attribut booléen
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <param name="bolDefaultValue">La valeur de l'attribut si il n'a pas été trouvé</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual bool bolGetAttributeValue(XmlNode pReaderNode, string strAttributeName, bool bolDefaultValue)
        {
            bool outValue = bolDefaultValue;
            // A missing or empty attribute both fall back to the default.
            string strValue = this.strGetAttributeValue(pReaderNode, strAttributeName, string.Empty);
            if (!string.IsNullOrEmpty(strValue))
            {
                if (!bool.TryParse(strValue, out outValue))
                {
                    ThrowException(new ArithmeticException("Bad boolean format : " + strValue));
                }
            }
            return outValue;
        }

        /// <summary>
        /// Permet de récupérer la valeur d'un attribut booléen valeurs null acceptées
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="pStrAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <param name="pNBolDefaultValue">La valeur de l'attribut si il n'a pas été trouvé</param>
        /// <returns></returns>
        protected virtual bool? nbolGetAttributeValue(XmlNode pReaderNode, string pStrAttributeName, bool? pNBolDefaultValue)
        {
            bool nbolValue;

            // Three outcomes: missing gives the default, empty gives null, text must parse as a
            // boolean.
            string strValue = this.strGetAttributeValue(pReaderNode, pStrAttributeName, false);

            if (strValue == null)
                return pNBolDefaultValue;

            // Si la chaine est vide 
            if (string.IsNullOrEmpty(strValue))
            {
                return null;
            }

            // si la chaine est mauvaise
            if (!bool.TryParse(strValue, out nbolValue))
            {
                this.ThrowException(new FormatException(string.Format("Bad boolean format : {0}", strValue)));
                return pNBolDefaultValue;
            }

            return nbolValue;
        }

        #endregion

        #region pour les Dates

        /// <summary>
        /// Permet de récupérer un attribut de date
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual DateTime dteGetAttributeValue(XmlNode pReaderNode, string strAttributeName)
        {
            DateTime dteValue = DateTime.MinValue;

            string strValue = this.strGetAttributeValue(pReaderNode, strAttributeName);

            // Returns DateTime.MinValue when errors are not thrown and the value is bad.
            if (string.IsNullOrEmpty(strValue) || !DateTime.TryParse(strValue, out dteValue))
            {
                ThrowException(new ArithmeticException("Bad date format : " + strValue));
            }
            return dteValue;
        }

        /// <summary>
        /// Permet de récupérer un attribut de date
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <param name="bolRequired">Si true l'attribut est Required</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual DateTime dteGetAttributeValue(XmlNode pReaderNode, string strAttributeName, bool bolRequired)
        {
            if (bolRequired)
            {
                return this.dteGetAttributeValue(pReaderNode, strAttributeName);
            }
            else
            {
                // Optional dates read as DateTime.MinValue when absent or empty, matching the
                // default the writers skip.
                return this.dteGetAttributeValue(pReaderNode, strAttributeName, DateTime.MinValue);
            }
        }

        /// <summary>
        /// Permet de récupérer un attribut de date
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <param name="dteDefaultValue">La valeur de l'attribut si il n'a pas été trouvé</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual DateTime dteGetAttributeValue(XmlNode pReaderNode, string strAttributeName, DateTime dteDefaultValue)
        {
            DateTime dteValue = dteDefaultValue;
            string strValue = this.strGetAttributeValue(pReaderNode, strAttributeName, string.Empty);
            if (!string.IsNullOrEmpty(strValue))
            {
                if (!DateTime.TryParse(strValue, out dteValue))
                {
                    ThrowException(new ArithmeticException("Bad date format : " + strValue));
                }
            }
            return dteValue;
        }

        #endregion

        #region pour les décimaux
        /// <summary>
        /// Permet de récupérer un attribut de type décimal
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual decimal decGetAttributeValue(XmlNode pReaderNode, string strAttributeName)
        {
            decimal outValue = decimal.MinValue;

            string strValue = this.strGetAttributeValue(pReaderNode, strAttributeName);

            // Without throwing, a null value reaches Replace below and raises
            // NullReferenceException.
            if (string.IsNullOrEmpty(strValue))
            {
                ThrowException(new ArithmeticException("Bad decimal format : " + strValue));
            }

            // Accepts both "." and "," as separator, so "12.5" and "12,5" both read as 12.5 in any
            // culture. Group separators are not supported.
            strValue = strValue.Replace(".", _cstStrDECIMAL_SEPARATOR).Replace(",", _cstStrDECIMAL_SEPARATOR);

            if (!decimal.TryParse(strValue, out outValue))
            {
                ThrowException(new ArithmeticException("Bad decimal format : " + strValue));
            }
            return outValue;
        }

        /// <summary>
        /// Permet de récupérer un attribut de type décimal
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <param name="decDefaultValue">La valeur de l'attribut si il n'a pas été trouvé</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual decimal decGetAttributeValue(XmlNode pReaderNode, string strAttributeName, decimal decDefaultValue)
        {
            decimal decValue = decDefaultValue;
            string strValue = this.strGetAttributeValue(pReaderNode, strAttributeName, string.Empty);
            if (!string.IsNullOrEmpty(strValue))
            {
                strValue = strValue.Replace(".", _cstStrDECIMAL_SEPARATOR).Replace(",", _cstStrDECIMAL_SEPARATOR);

                if (!decimal.TryParse(strValue, out decValue))
                {
                    ThrowException(new ArithmeticException("Bad decimal format : " + strValue));
                }
            }
            return decValue;
        }

        /// <summary>
        /// Permet de récupérer un attribut de type décimal
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <param name="intNbDigits">Nombre de chiffres après la virgule. Il doit être compris entre 0 et 9.</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual decimal decGetAttributeValue(XmlNode pReaderNode, string strAttributeName, int intNbDigits)
        {
            if (intNbDigits < 0)
            {
                this.ThrowException(new ArgumentOutOfRangeException("intNbDigits", "intNbDigits must be positive or null"));
            }
            
            // Rounds only what was read; Math.Round uses banker's rounding, e.g. 2.125 to 2 digits
            // gives 2.12.
            return Math.Round(this.decGetAttributeValue(pReaderNode, strAttributeName), intNbDigits);
        }

        /// <summary>
        /// Permet de récupérer un attribut de type décimal
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <param name="decDefaultValue">La valeur de l'attribut si il n'a pas été trouvé</param>
        /// <param name="intNbDigits">Nombre de chiffres après la virgule. Il doit être compris entre 0 et 9.</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual decimal decGetAttributeValue(XmlNode pReaderNode, string strAttributeName, decimal decDefaultValue, int intNbDigits)
        {
            if (intNbDigits < 0)
            {
                this.ThrowException(new ArgumentOutOfRangeException("intNbDigits", "intNbDigits must be positive or null"));
            }

            return Math.Round(this.decGetAttributeValue(pReaderNode, strAttributeName, decDefaultValue), intNbDigits);
        }

        /// <summary>
        /// Permet de récupérer un attribut de type décimal
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual decimal? ndecGetAttributeValue(XmlNode pReaderNode, string strAttributeName)
        {
            string strValue = this.strGetAttributeValue(pReaderNode, strAttributeName);

            // strValue is null only when the attribute is missing and errors are not thrown,
            // because this overload reads it as required.
            if (strValue == null)
            {
                ThrowException(new ArithmeticException("Bad decimal format : " + strValue));
                return null;
            }

            if (string.IsNullOrEmpty(strValue))
            {
                return null;
            }

            // Reads the attribute again to parse it.
            return this.decGetAttributeValue(pReaderNode, strAttributeName);
        }

        /// <summary>
        /// Permet de récupérer un attribut de type décimal
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <param name="ndecDefaultValue">La valeur de l'attribut si il n'a pas été trouvé</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual decimal? ndecGetAttributeValue(XmlNode pReaderNode, string strAttributeName, decimal? ndecDefaultValue)
        {
            // Missing gives the default, present but empty gives null rather than the default.
            string strValue = this.strGetAttributeValue(pReaderNode, strAttributeName, false);

            if (strValue == null)
            {
                return ndecDefaultValue;
            }

            if (string.IsNullOrEmpty(strValue))
            {
                return null;
            }

            return this.decGetAttributeValue(pReaderNode, strAttributeName);
        }

        /// <summary>
        /// Permet de récupérer un attribut de type décimal
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <param name="intNbDigits">Nombre de chiffres après la virgule. Il doit être compris entre 0 et 9.</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual decimal? ndecGetAttributeValue(XmlNode pReaderNode, string strAttributeName, int intNbDigits)
        {
            if (intNbDigits < 0)
            {
                this.ThrowException(new ArgumentOutOfRangeException("intNbDigits", "intNbDigits must be positive or null"));
            }

            decimal? outValue = this.ndecGetAttributeValue(pReaderNode, strAttributeName);

            if (outValue == null)
            {
                return null;
            }

            return Math.Round((decimal)outValue, intNbDigits);
        }

        /// <summary>
        /// Permet de récupérer un attribut de type décimal
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <param name="decDefaultValue">La valeur de l'attribut si il n'a pas été trouvé</param>
        /// <param name="intNbDigits">Nombre de chiffres après la virgule. Il doit être compris entre 0 et 9.</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual decimal? ndecGetAttributeValue(XmlNode pReaderNode, string strAttributeName, decimal? ndecDefaultValue, int intNbDigits)
        {
            if (intNbDigits < 0)
            {
                this.ThrowException(new ArgumentOutOfRangeException("intNbDigits", "intNbDigits must be positive or null"));
            }

            decimal? outValue = this.ndecGetAttributeValue(pReaderNode, strAttributeName, ndecDefaultValue);

            if (outValue == null)
            {
                return null;
            }

            return Math.Round((decimal)outValue, intNbDigits);
        }
        #endregion

        #region pour les int 32

        /// <summary>
        /// Permet de récupérer un attribut de type int
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual int i32GetAttributeValue(XmlNode pReaderNode, string strAttributeName)
        {
            int i32Value = int.MinValue;

            string strValue = this.strGetAttributeValue(pReaderNode, strAttributeName);

            if (string.IsNullOrEmpty(strValue) || !int.TryParse(strValue, out i32Value))
            {
                ThrowException(new ArithmeticException("Bad number format : " + strValue));
            }
            return i32Value;
        }

        /// <summary>
        /// Permet de récupérer un attribut de type int
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <param name="i32DefaultValue">La valeur de l'attribut si il n'a pas été trouvé</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual int i32GetAttributeValue(XmlNode pReaderNode, string strAttributeName, int i32DefaultValue)
        {
            int i32Value = i32DefaultValue;
            string strValue = this.strGetAttributeValue(pReaderNode, strAttributeName, string.Empty);
            if (!string.IsNullOrEmpty(strValue))
            {
                if (!int.TryParse(strValue, out i32Value))
                {
                    ThrowException(new ArithmeticException("Bad number format : " + strValue));
                }
            }
            return i32Value;
        }

        /// <summary>
        /// Permet de récupérer un attribut de type int
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual int? ni32GetAttributeValue(XmlNode pReaderNode, string strAttributeName)
        {
            // Missing attribute raises an error twice when not throwing: once in GetXPathNode,
            // once below.
            string strValue = this.strGetAttributeValue(pReaderNode, strAttributeName, true);

            if (strValue == null)
            {
                ThrowException(new Exception("Missing required XML attribute : " + strAttributeName));
                return null;
            }

            if (string.IsNullOrEmpty(strValue))
            {
                return null;
            }
            return this.i32GetAttributeValue(pReaderNode, strAttributeName);
        }

        /// <summary>
        /// Permet de récupérer un attribut de type int
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <param name="ni32DefaultValue">La valeur de l'attribut si il n'a pas été trouvé</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual int? ni32GetAttributeValue(XmlNode pReaderNode, string strAttributeName, int? ni32DefaultValue)
        {
            string strValue = this.strGetAttributeValue(pReaderNode, strAttributeName, false);

            if (strValue == null)
            {
                return ni32DefaultValue;
            }

            if (string.IsNullOrEmpty(strValue))
            {
                return null;
            }

            return this.i32GetAttributeValue(pReaderNode, strAttributeName);
        }
        #endregion

        #region pour les strings

        /// <summary>
        /// Permet de récupérer un attribut de type string
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <param name="strDefaultValue">La valeur de l'attribut si il n'a pas été trouvé</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual string strGetAttributeValue(XmlNode pReaderNode, string strAttributeName, string strDefaultValue)
        {
            string strValue = this.strGetAttributeValue(pReaderNode, strAttributeName, false);
            // An empty attribute is treated the same as a missing one.
            return string.IsNullOrEmpty(strValue) ? strDefaultValue : strValue;
        }

        /// <summary>
        /// Permet de récupérer un attribut de type string
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <param name="bolRequired">Si true l'attribut est Required</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual string strGetAttributeValue(XmlNode pReaderNode, string strAttributeName, bool bolRequired)
        {
            XmlNode attNode = this.GetAttributeNode(pReaderNode, strAttributeName, bolRequired);
            // Values pass through XmlConvert.DecodeName, so escaped sequences such as "_x0020_"
            // are turned back into their characters; the writers store values without encoding.
            return attNode == null ? null : XmlConvert.DecodeName(attNode.Value);
        }


        /// <summary>
        /// Permet de récupérer un attribut de type string
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML sur le quel l'attribut est cherché.</param>
        /// <param name="strAttributeName">Le nom de l'attribut dans le noeud.</param>
        /// <returns>La valeur de l'attribut</returns>
        protected virtual string strGetAttributeValue(XmlNode pReaderNode, string strAttributeName)
        {
            return this.strGetAttributeValue(pReaderNode, strAttributeName, true);
        }

        #endregion

        /// <summary>
        /// Récupère un noeud à partir d'un noeud XML en utilisant Xpath.
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML où est effectué la recherche.</param>
        /// <param name="pStrName">Le nom de l'attribut à atteindre.</param>
        /// <param name="pStrPrefix">Le préfixe de l'Xpath. Exemple : "@" pour les attributs.</param>
        /// <param name="pBolRequired">Précise si l'attribut est obligatoire.</param>
        /// <returns>Le noeud cherché s'il est trouvé.</returns>
        protected XmlNode GetXPathNode(XmlNode pReaderNode, string pStrName, string pStrPrefix, bool pBolRequired)
        {
            if (string.IsNullOrEmpty(pStrName))
            {
                ThrowException(new ArgumentNullException("Element or Attribute Name not define"));
            }

            // pReaderNode must not be null: a null reader node fails here with
            // NullReferenceException.
            XmlNode outXmlNode = pReaderNode.SelectSingleNode(string.Format("{0}{1}", pStrPrefix, pStrName));

            if (outXmlNode == null && pBolRequired)
            {
                this.ThrowException(new System.Xml.Schema.XmlSchemaException("Node Element or Attribute not found : " + pStrName));
            }

            return outXmlNode;
        }

        /// <summary>
        /// Récupère un noeud à partir d'un noeud XML en utilisant Xpath.
        /// </summary>
        /// <param name="pReaderNode">Le noeud XML où est effectué la recherche.</param>
        /// <param name="pStrName">Le nom de l'attribut à atteindre.</param>
        /// <param name="pbolRequired">Précise si l'attribut est obligatoire.</param>
        /// <returns>Le noeud cherché s'il est trouvé.</returns>
        protected XmlNode GetElementNode(XmlNode pReaderNode, string pStrName, bool pbolRequired)
        {
            return GetXPathNode(pReaderNode, pStrName, string.Empty, pbolRequired);
        }

        #endregion
        #region Méthodes ISerializableBase

        public bool Deserialize(XmlNode pReaderNode)
        {
            return this.Deserialize(pReaderNode, true);
        }

        public bool Deserialize(XmlNode pReaderNode, bool bolRequired)
        {
            bool output = true;

            // si le noeud est null
            if (pReaderNode == null)
            {
                if (bolRequired)
                {
                    ThrowException(new System.Xml.Schema.XmlSchemaException("Node is null for tag <" + TagName + ">"));
                }

                output = false;
            }
            // le tag ne correspond pas
            else if (pReaderNode.Name.CompareTo(TagName) != 0)
            {
                if (bolRequired)
                {
                    ThrowException(new System.Xml.Schema.XmlSchemaException("Node <" + pReaderNode.Name + "> is not a <" + TagName + ">"));
                }

                output = false;
            }


            // si le noeud existe au moment du chargement
            if (output)
            {
                //----> DATASTATE

                // on charge le noeud DataState                
                this._DataState = cDataState.Undefine;

                string strDataState = this.strGetAttributeValue(pReaderNode, BASE_ATTRIBUTES.DATA_STATE, false);
                if (!string.IsNullOrEmpty(strDataState))
                {
                    try
                    {
                        this._DataState = (cDataState)Enum.Parse(typeof(cDataState), strDataState);
                    }
                    catch { }
                }

                // Runs only for a node with the right tag; the return value reports whether it
                // ran.
                OnDeserializing(pReaderNode);
            }


            return output;
        }

        protected abstract void OnDeserializing(XmlNode pDeserialisedNode);

        public void Serialize(XmlDocument pXmlDocument)
        {
            // A document acts as its own parent; XmlDocument.OwnerDocument is null, so the other
            // overload cannot serve it.
            Serialize(pXmlDocument, pXmlDocument);
        }

        public void Serialize(XmlNode pXmlNodeParent)
        {
            Serialize(pXmlNodeParent, pXmlNodeParent.OwnerDocument);
        }

        private void Serialize(XmlNode pXmlNodeParent, XmlDocument pXmlDocumentParent)
        {
            // si la variable document parent est null alors lance une exception
            if (pXmlDocumentParent == null)
            {
                ThrowException(new ArgumentNullException("Document node is null"));
            }

            // si la variable parent est null alors lance une exception
            if (pXmlNodeParent == null)
            {
                ThrowException(new ArgumentNullException("Parent node is null"));
            }

            // Si l'element est requis ou que la serialisation est active
            if (this.bolIsRequired || this.bolSerialize)
            {
                // on crée le noeud
                XmlNode node = pXmlDocumentParent.CreateElement(TagName);

                // on l'accrche au parent
                pXmlNodeParent.AppendChild(node);

                //----> DataState
                if ((this.DataState != cDataState.Undefine)) this.AddAttributeToNode(node, BASE_ATTRIBUTES.DATA_STATE, this.DataState.ToString(), false);

                this.OnSerializing(node);
            }
        }

        protected abstract void OnSerializing(XmlNode pSerialisedNode);

        protected virtual bool bolSerialize
        {
            get { return true; }
        }


        #region Outils

        /// <summary>
        /// Récupère la valeur d'un noeud Text d'un noeud XML 
        /// </summary>
        /// <param name="pReaderNode">Noeud XML dont on cherche la valeur texte</param>
        /// <returns>La valeur du noeud Text</returns>
        public string strGetTextValue(XmlNode pReaderNode)
        {
            if (pReaderNode == null)
            {
                throw new ArgumentNullException("pReaderNode", "Cannot get text value of a null XmlNode !");
            }

            foreach (XmlNode node in pReaderNode.ChildNodes)
            {
                if (node is XmlText)
                {
                    return XmlConvert.DecodeName(((XmlText)node).Data);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Affecte une valeur à un noeud XML sous la forme d'un noeud Texte
        /// </summary>
        /// <param name="pReaderNode">Noeud XML à qui on veut affecter une valeur Texte</param>
        /// <param name="pStrValue">Valeur texte que l'on veut affecter au noeud</param>
        public void SetTextValue(XmlNode pReaderNode, string pStrValue)
        {
            if (pReaderNode == null)
            {
                throw new ArgumentNullException("pReaderNode", "Cannot set text value of a null XmlNode !");
            }

            // Appends another text node without removing existing ones; strGetTextValue returns
            // only the first.
            pReaderNode.AppendChild(pReaderNode.OwnerDocument.CreateTextNode(pStrValue));
        }

		/// <summary>
		/// Copies only the required flag; DataState and subclass data are left unchanged.
		/// </summary>
		public void Copy(ISerializeBase pToCopied)
		{
			if (pToCopied == null)
			{
				throw new ArgumentNullException("Couldn't copy null object");
			}

			// IsRequired
			this._bolIsRequired = pToCopied.bolIsRequired;
		}

        #endregion

        #endregion
        #endregion

		protected override void Dispose(bool disposing)
		{
            if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Exceptions from base disposal are swallowed so disposing a form does not fail on
			// this control.
			try
			{
				base.Dispose(disposing);
			}
			catch
			{
			}
		}

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
