using System;
using System.Collections.Generic;
using CyteNor.Common.Compare;
using CyteNor.Common.Core;
using CyteNor.Common.Xml;
using System.Xml;

namespace CyteNor.Immeuble.BAL
{
    /// <summary>
    /// Cette classe gère les propriétés dont la valeur est un texte enrichi (formaté suivant le RTF).
    /// Elle permet de comparer les formats RTF tout en faisant abstraction du formatage ( see <see cref="GetModifications"/>
    /// </summary>
    public class cRichText : cSerializeBase, IComparable<cRichText>, IEquatable<cRichText>
    {
        /// <summary>
        /// Plain text and RTF are each a lazily filled cache of the other: setting one clears the
        /// other, and the empty one is rebuilt on first read.
        /// </summary>
        private string _strASCII;
        private string _strRTF;
        private string _strTagName;

        /// <summary>
        /// Cree un cRichText avec le nom de TagNode spécifié
        /// </summary>
        /// <param name="pStrTagName">Nom que prendra le noeud en cas de Serialization</param>
        /// <param name="pStrRTF">Texte initial</param>
        public cRichText(string pStrTagName, string pStrRTF)
        {
            if (string.IsNullOrEmpty(pStrTagName))
            {
                throw new Exception("Empty tag names are not allowed !");
            }
            // The check above has already rejected null, so the fallback to an empty string never
            // applies.
            _strTagName = pStrTagName ?? string.Empty;
            this.strRTF = pStrRTF;
        }

        public cRichText(cRichText pRichText)
        {
            if (pRichText == null)
            {
                throw new Exception("Cannot duplicate a null cRichText object !");
            }
            // Copies the cached fields directly instead of going through the properties, so
            // neither form is reconverted while duplicating.
            _strASCII = pRichText._strASCII;
            _strRTF = pRichText._strRTF;
            _strTagName = pRichText._strTagName;
        }

        /// <summary>
        /// Deserialisation d'un texte enrichi contenu dans un Element XML
        /// </summary>
        /// <param name="pParentNode">Noeud designant l'element dans le document XML</param>
        /// <param name="pStrTagName">
        /// nom de l'element à deserialiser (fournit ainsi une methode statique pour besoins spécifiques)</param>
        /// <param name="pBolRequired">si True, genere une exception si l'element n'est pas trouvé</param>
        public static cRichText Deserialize(XmlNode pParentNode, string pStrTagName, bool pBolRequired)
        {
            if (pParentNode == null)
            {
                throw new Exception("Cannot deserialize from a null parent node !");
            }
            if (string.IsNullOrEmpty(pStrTagName))
            {
                throw new Exception("Empty tag names are not allowed !");
            }
            // A missing optional node yields an object with empty text rather than null, so
            // callers always get an instance carrying the requested tag name.
            cRichText richText = new cRichText(pStrTagName, string.Empty);
            XmlNode node = pParentNode.SelectSingleNode(pStrTagName);
            if (node == null)
            {
                if (pBolRequired)
                {
                    throw new Exception(string.Format("Required XML node {0} is missing !", pStrTagName));
                }
            }
            else
            {
                // Instance Deserialize from the base class; it ends up in OnDeserializing, which
                // feeds the node text through strRTF.
                richText.Deserialize(node, pBolRequired);     
            }
            return richText;
        }

        /// <summary>
        /// Lists the differences between two <see cref="T:cRichText"/>
        /// </summary>
        /// <param name="pStrLabel">Caption to use if differences are found</param>
        /// <param name="pOldRichText">First <see cref="T:cRichText"/> to compare</param>
        /// <param name="pNewRichText">Second <see cref="T:cRichText"/> to compare</param>
        /// <param name="pLstModifications"><see cref="T:List`1"/> where to add the differences created by the function</param>
        /// <returns>
        /// True if differences where detected
        /// </returns>
        public static bool GetModifications(string pStrLabel, cRichText pOldRichText, cRichText pNewRichText, ref List<cComparedValue> pLstModifications)
        {
            if (pOldRichText == null)
            {
                if (pNewRichText == null)
                {
                    return false;
                }
                pLstModifications.Add(new cAddedComparedValue<cRichText>(pStrLabel, pNewRichText));
                return true;
            }
            if (pNewRichText == null)
            {
                pLstModifications.Add(new cDeletedComparedValue<cRichText>(pStrLabel, pOldRichText));
                return true;
            }
            // Plain text is compared first, so a change in wording is reported with the text
            // values and formatting is not looked at.
            if (cComparedValue.GetModifications(pStrLabel, pOldRichText.strASCII, pNewRichText.strASCII, ref pLstModifications))
            {
                return true;
            }
            // Same wording but different RTF means only the layout changed; this is reported under
            // the label with " (Formatage)" and no values.
            if (string.Compare(pOldRichText.strRTF, pNewRichText.strRTF) == 0)
            {
                return false;
            }
            pLstModifications.Add(new cModifiedComparedValue<string>(string.Format("{0} (Formatage)", pStrLabel), "", ""));
            return true;
        }

        /// <summary>
        /// Compare l'objet à l'objet <see cref="cRichText"/> spécifié et retourne un entier indiquant
        /// les positions relatives de cette instance et de value dans l'ordre de tri.
        /// </summary>
        /// <param name="other"></param>
        /// <returns>
        ///     -1 : si other est null
        ///     sinon le résultat de la comparaison des textes RTF</returns>
        public int CompareTo(cRichText other)
        {
            if (other == null)
            {
                return -1;
            }
            // Ordering and equality use the RTF string, so two texts with the same words but
            // different formatting are not Equal here, unlike in GetModifications.
            return string.Compare(this.strRTF, other.strRTF);
        }

        /// <summary>
        /// Determine si l'objet courant est de la même classe et à la même valeur que l'objet spécifié
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(cRichText other)
        {
            if (other == null)
            {
                return false;
            }
            return (this.CompareTo(other) == 0);
        }

        /// <summary>
        /// A null instance converts to an empty string instead of throwing.
        /// </summary>
        public static implicit operator string(cRichText pRichText)
        {
            if (pRichText == null)
            {
                return string.Empty;
            }
            return pRichText.strRTF;
        }

        /// <summary>
        /// Retourne le texte RTF
        /// </summary>
        public override string ToString()
        {
            return strRTF;
        }

        /// <summary>
        /// Gets a <see cref="System.Boolean"/> indicating if the string is empty
        /// </summary>
        public bool bolIsEmpty
        {
            get
            {
                // Empty means no plain text after trimming, so RTF holding only formatting or
                // whitespace counts as empty.
                return (string.IsNullOrEmpty(this.strASCII));
            }
        }

        /// <summary>
        /// Gets or sets the ASCII value
        /// </summary>
        public string strASCII 
        {
            get
            {
                // An empty cache is rebuilt on every read, so a text that is empty after trimming
                // triggers the conversion each time.
                if (string.IsNullOrEmpty(_strASCII))
                {
                    _strASCII = cRichTextConverter.RtfToText(_strRTF).Trim();
                }
                return _strASCII;
            }

            set
            {
                // The given value goes through the RTF-to-text conversion before being trimmed and
                // cached.
                _strASCII = cRichTextConverter.RtfToText(value).Trim();
                // Clearing the RTF makes the next strRTF read rebuild it from the plain text,
                // which drops any earlier formatting.
                _strRTF = string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the RTF string
        /// </summary>
        public string strRTF
        {
            get
            {
                if (string.IsNullOrEmpty(_strRTF))
                {
                    _strRTF = cRichTextConverter.TextToRtf(_strASCII);
                }
                return _strRTF;
            }
            set
            {
                // Clearing the plain-text cache forces strASCII to be rebuilt from the new RTF.
                _strASCII = string.Empty;
                // The given value is passed through the text-to-RTF conversion before being
                // stored.
                _strRTF = cRichTextConverter.TextToRtf(value);
            }
        }

        #region cSerializeBase Members

        /// <summary>
        /// Gets the TagName for the Serialisation
        /// </summary>
        public override string TagName
        {
            get { return _strTagName; }
        }

        /// <summary>
        /// Serialize the value of RTF into pSerializedNode - called by cSerializeBase
        /// </summary>
        /// <param name="pSerializedNode"></param>
        protected override void OnSerializing(XmlNode pSerializedNode)
        {
            // Only the RTF form is written; the plain text is rebuilt from it after loading.
            base.SetTextValue(pSerializedNode, strRTF);
        }

        /// <summary>
        /// Deserialize pDeserializedNode - called by cSerializeBase
        /// </summary>
        /// <param name="pDeserializedNode"></param>
        protected override void OnDeserializing(XmlNode pDeserializedNode)
        {
            strRTF = this.strGetTextValue(pDeserializedNode);
        }

        #endregion
    }
}
