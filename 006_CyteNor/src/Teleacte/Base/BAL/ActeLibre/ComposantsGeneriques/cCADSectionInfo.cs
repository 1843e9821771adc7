/*
 * Holds the description of one section: a title, a list of XPath strings, a list of ICommonClass
 * items, a section type and a party type. All five are set through a constructor and can be
 * replaced later through the matching properties. The lists are stored by reference as given, so
 * changes the caller makes to them afterwards show through here.
 */
using System.Collections.Generic;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques
{
    public class cCADSectionInfo
    {
        private TypeSectionEnum _typeSection;
        private TypePartie _typePartie;
        /// <summary>
        /// Stays null unless a list is passed in or assigned; nothing here replaces a null list
        /// with an empty one.
        /// </summary>
        private List<string> _lstTextXPath = null;
        private string _strTitle = null;
        /// <summary>
        /// Holds the same list instance the caller passed, so adding to or removing from it
        /// elsewhere changes what this section reports.
        /// </summary>
        private List<ICommonClass> _lstICommonClass = null;

        /// <summary>
        /// Full constructor; the four-argument overload calls it with TypePartie.PremierePartie. No
        /// argument is checked, so null titles or lists are kept as they are.
        /// </summary>
        public cCADSectionInfo(string pStrTitle, List<string> pLstTextXPath, List<ICommonClass> pLstICommonClass, TypeSectionEnum pTypeSection, TypePartie pTypePartie) {
            _strTitle = pStrTitle;
            _lstTextXPath = pLstTextXPath;
            _lstICommonClass = pLstICommonClass;
            _typeSection = pTypeSection;
            _typePartie = pTypePartie;
        }

        /// <summary>
        /// Without a party type the section belongs to the first part of the deed.
        /// </summary>
        public cCADSectionInfo(string pStrTitle, List<string> pLstTextXPath, List<ICommonClass> pLstICommonClass, TypeSectionEnum pTypeSection)
            : this(pStrTitle, pLstTextXPath, pLstICommonClass, pTypeSection, TypePartie.PremierePartie) {
        }

        public string StrTitle {
            get { return _strTitle; }
            set { _strTitle = value; }
        }

        public List<string> LstTextXPath {
            get { return _lstTextXPath; }
            set { _lstTextXPath = value; }
        }

        public List<ICommonClass> LstICommonClass {
            get { return _lstICommonClass; }
            set { _lstICommonClass = value; }
        }

        public TypeSectionEnum TypeSection {
            get { return _typeSection; }
            set { _typeSection = value; }
        }

        public TypePartie TypePartie {
            get { return _typePartie; }
            set { _typePartie = value; }
        }
    }
}
