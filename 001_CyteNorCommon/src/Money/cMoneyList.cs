/*
 * List of cMoney read from and written to XML under a "moneys" root. XmlSerializer ignores
 * LstMoney and goes through Moneys, which copies to and from the list as "money" elements. The
 * "default" element holds the code that GetDefaultMoney looks up.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CyteNor.Common.Money
{
    [Serializable()]
    [XmlRootAttribute("moneys")]
    public class cMoneyList
    {
        #region Private fields
        private List<cMoney> _lstMoney;

        private string _strDefaultMoneyCode;
        #endregion Private fields

        #region Accessors

        [XmlIgnore()]
        public List<cMoney> LstMoney
        {
            get
            {
                return _lstMoney;
                
            }

            set
            {
                _lstMoney = value;
            }
            
        }

        [XmlElement("default")]
        public string StrDefaultMoneyCode
        {
            get
            {
                return _strDefaultMoneyCode;
            }

            set
            {
                _strDefaultMoneyCode = value;
            }
        }

        [XmlElement("money")]
        public cMoney[] Moneys
        {
            get
            {
                cMoney[] pTableResult = null;
                // An empty list gives null rather than an empty array.
                if (_lstMoney.Count > 0) 
                {
                    pTableResult = _lstMoney.ToArray(); 
                }
                return pTableResult;
            }

            set
            {
                // Replaces the whole content: clears the list, then adds each element in order;
                // null leaves it empty.
                _lstMoney.Clear();
                if (value != null)
                {
                    foreach (cMoney pMoney in value)
                    {
                        _lstMoney.Add(pMoney);
                    }
                }


            }
        }



        #endregion Accessors

        #region Constructeurs

        public cMoneyList()
        {
            _lstMoney = new List<cMoney>();
        }

        #endregion Constructeurs


        #region Methods

        /// <summary>
        /// Returns null when no default code was set or it matches no entry.
        /// </summary>
        public cMoney GetDefaultMoney()
        {
            return GetMoney(_strDefaultMoneyCode);
        }

        /// <summary>
        /// Returns the first money whose code equals the argument exactly, case-sensitive, so a
        /// duplicated code resolves to the earlier entry; null or empty input, or no match, returns
        /// null.
        /// </summary>
        public cMoney GetMoney(string pStrDefaultMoneyCode)
        {
            cMoney pMoney = null;

            if (!string.IsNullOrEmpty(pStrDefaultMoneyCode))
            {
                pMoney = _lstMoney.Find(
                    delegate(cMoney currentMoney)
                    {
                        return (currentMoney.StrCode == pStrDefaultMoneyCode);
                    }
                );
            }

            return pMoney;
        }

        #endregion Methods
    }
}
