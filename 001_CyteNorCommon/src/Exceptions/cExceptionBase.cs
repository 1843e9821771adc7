/*
 * Models a tree of messages: each node has a type code, a description, a priority and child nodes.
 * It does not derive from System.Exception. A node that has children takes its priority from them.
 * ToString joins every description depth-first, and the numbered listing outputs only leaf
 * descriptions, optionally filtered by priority. All properties are excluded from XML
 * serialization.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace CyteNor.Common.Exceptions
{
    public abstract class cExceptionBase
    {
        #region MEMBRES PRIVÉS
        private int _i32Type;
        private string _strDescription;
        /// <summary>
        /// Starts as an empty list, not null. Every recursive walk below iterates it without a null
        /// check, so assigning null through the setter makes those walks throw.
        /// </summary>
        private List<cExceptionBase> _LstChildrenException = new List<cExceptionBase>();
        private Exception_Priority _priority;
        #endregion
        #region PROPRIÉTÉS PUBLIQUES

        [XmlIgnore]
        public List<cExceptionBase> LstChildrenException
        {
            set
            {
                _LstChildrenException = value;
            }

            get
            {
                return _LstChildrenException;
            }
        }

        [XmlIgnore]
        public string strDescription
        {
            set { _strDescription = value; }
            get { return _strDescription; }
        }

        [XmlIgnore]
        public int I32Type
        {
            get { return _i32Type; }
            set { _i32Type = value; }
        }

        [XmlIgnore]
        public Exception_Priority Priority
        {
            // With children, the result is recomputed and stored: it is Error if any child,
            // checked recursively, is Error, and Information otherwise. This overrides any value
            // set earlier. Example: children Information and Error give Error. Without children,
            // the stored value is returned as is.
            get
            {
                if (_LstChildrenException.Count > 0)
                {
                    foreach (cExceptionBase lExcp in _LstChildrenException)
                    {
                        if (lExcp.Priority == Exception_Priority.Error)
                        {
                            _priority = Exception_Priority.Error;
                            break;
                        }
                        else
                        {
                            _priority = Exception_Priority.Information;
                        }
                    }
                }

                return _priority;
            }

            set { _priority = value; }
        }
        #endregion

        #region CONSTRUCTEUR

        /// <summary>
        /// Chains down to type 0 with an empty description and Error priority.
        /// </summary>
        public cExceptionBase() : this(0)
        {
        }

        public cExceptionBase(Int32 pi32Type)
            : this(pi32Type, string.Empty)
        {
        }

        public cExceptionBase(Int32 pi32Type, string pStrDescription)
            : this(pi32Type, pStrDescription, Exception_Priority.Error)
        {
        }

        public cExceptionBase(Int32 pi32Type, string pStrDescription, Exception_Priority pPriority)
        {
            _i32Type = pi32Type;
            _strDescription = pStrDescription;
            _priority = pPriority;
        }

        #endregion

        #region METHODS PUBLIQUES

        /// <summary>
        /// The node's own description comes first, then every descendant's non-empty description in
        /// depth-first order, separated by "\r". Example: "A" with children "B" and "C" gives
        /// "A\rB\rC".
        /// </summary>
        public override string ToString()
        {
            StringBuilder lStringBuilder = new StringBuilder();

            lStringBuilder.Append(_strDescription);

            GetChildrenException(this, ref lStringBuilder);

            return lStringBuilder.ToString();
        }

        /// <summary>
        /// Retourne une chaîne de caractère comportant tous les messages d'exception avec un numérotage
        /// </summary>
        /// <param name="pMessageNumber">valeur numérique commençant à 0</param>
        public string GetNumberedListOfExceptionDescriptions(ref int pMessageNumber)
        {
            // Unfiltered: recurses into every child, whatever its priority.
            return GetNumberedListOfExceptionDescriptions(ref pMessageNumber, false, Exception_Priority.Error);
        }

        public string GetNumberedListOfExceptionDescriptions(ref int pMessageNumber, Exception_Priority pPriority)
        {
            return GetNumberedListOfExceptionDescriptions(ref pMessageNumber, true, pPriority);
        }

        /// <summary>
        /// A node that has children adds nothing of its own; only leaf descriptions are numbered.
        /// With a filter, a child is entered only if its computed priority matches, so filtering on
        /// Information skips any subtree that contains an Error. Leaves with an empty description
        /// add nothing and do not move the counter.
        /// </summary>
        private string GetNumberedListOfExceptionDescriptions(ref int pMessageNumber, bool pBolPrioritySelected, Exception_Priority pPriority)
        {
            StringBuilder lStringBuilder = new StringBuilder();

            if (LstChildrenException.Count > 0)
            {
                foreach (cExceptionBase lCurrentExcp in LstChildrenException)
                {
                    if (!pBolPrioritySelected)
                    {
                        lStringBuilder.Append(lCurrentExcp.GetNumberedListOfExceptionDescriptions(ref pMessageNumber));
                    }
                    else
                    {
                        if (lCurrentExcp.Priority == pPriority)
                        {
                            lStringBuilder.Append(lCurrentExcp.GetNumberedListOfExceptionDescriptions(ref pMessageNumber, pPriority));
                        }
                    }
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(strDescription))
                {
                    // The suffix is left off for Error leaves, in a filtered listing or not.
                    string lStrWarning = Priority == Exception_Priority.Error
                                             ? string.Empty
                                             : " (Avertissement)";
                    // Example: counter 0 and Information leaves "A" and "B" give
                    // "1°) A (Avertissement)" and "2°) B (Avertissement)", each followed by a blank
                    // line, and leave the counter at 2.
                    lStringBuilder.AppendFormat("{0}°) {1}{2}\r\n\r\n", ++pMessageNumber, strDescription, lStrWarning);
                }
            }

            return lStringBuilder.ToString();
        }
        #endregion

        #region METHODS PRIVÉES
        /// <summary>
        /// Recurses through the whole subtree. A "\r" is added before a description only once the
        /// builder already holds text, so an empty top-level description leaves no leading
        /// separator.
        /// </summary>
        private void GetChildrenException(cExceptionBase pCurrentEx, ref StringBuilder pStbResult)
        {
            foreach (cExceptionBase lCurrentExcp in pCurrentEx._LstChildrenException)
            {
                if (!string.IsNullOrEmpty(lCurrentExcp.strDescription))
                {
                    if (!string.IsNullOrEmpty(pStbResult.ToString()))
                    {
                        pStbResult.Append("\r");
                    }
                    pStbResult.Append(lCurrentExcp.strDescription);
                }
                GetChildrenException(lCurrentExcp, ref pStbResult);
            }
        }
        #endregion
    }
}
