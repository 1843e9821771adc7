using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace CyteNor.Common.Countries
{
    [Serializable]
    [XmlRoot("pays-cee-liste")]
    public class cListPaysCee
    {
        //Liste de pays correctement chargés suite à une déserialisation
        private List<cPays> _lstPaysCee = new List<cPays>();

        /// <summary>
        /// Array view for XmlSerializer. The setter replaces the list's contents, and null leaves
        /// it empty. The getter returns a copy, so edits to that array are lost.
        /// </summary>
        [XmlElement(ElementName = "pays-cee")]
        public cPays[] PaysCee
        {
            get
            {
                if (_lstPaysCee != null)
                    return _lstPaysCee.ToArray();
                else
                    return null;
            }

            set
            {
                _lstPaysCee.Clear();

                if (value != null)
                    foreach (cPays lPay in value)
                    {
                        _lstPaysCee.Add(lPay);
                    }
            }
        }

        /// <summary>
        /// The live list. Changes made here show up in PaysCee and in both searches.
        /// </summary>
        public List<cPays> LstPaysCee
        {
            get
            {
                return _lstPaysCee;
            }
        }

        /// <summary>
        /// Renvoi l'objet Pays correspondant au nom passé en paramètre
        /// </summary>
        /// <param name="pStrCountryName">Nom du pays à retourner</param>
        /// <returns>Pays: Retourne null si le pays n'est pas trouvé</returns>
        public cPays FindCountryFromName(string pStrCountryName)
        {
            cPays pysRetour = null;

            foreach (cPays lPs in _lstPaysCee)
            {
                // Exact, case-sensitive comparison using the current culture. The first match
                // wins, and null is returned when nothing matches.
                if (string.Compare(lPs.StrName, pStrCountryName) == 0)
                {
                    pysRetour = lPs;
                    break;
                }
            }

            return pysRetour;
        }

        /// <summary>
        /// Renvoi l'objet Pays correspondant au code ISO passé en paramètre
        /// </summary>
        /// <param name="pStrCountryCode">code du pays à retourner</param>
        /// <returns>Pays: Retourne null si le pays n'est pas trouvé</returns>
        public cPays FindCountryFromCode(string pStrCountryCode)
        {
            cPays pysRetour = null;

            foreach (cPays lPs in _lstPaysCee)
            {
                if (string.Compare(lPs.StrCode, pStrCountryCode) == 0)
                {
                    pysRetour = lPs;
                    break;
                }
            }

            return pysRetour;
        }
    }
}
