/*
 * Plain data record for one label entry. It holds the application code and the matching code that
 * identify the entry, up to three label texts and five further code fields, each exposed through a
 * get/set property with no checks. The nested CodeApplication enum lists the application codes.
 * strCodeApplication is a plain string, so nothing here checks it against the enum; a name comes
 * from, e.g., CodeApplication.SEXE.ToString(), which yields "SEXE".
 */
using CyteNor.Common.Exceptions;
using CyteNor.Common.Data;

namespace CyteNor.Common.Data
{
    /// <summary>
    /// pour appeler les libélis :
    /// strCodeApplication - CodeApplication.ApplicationDuLibeli
    /// strCodeRapprochement - code du libeli. ex : "10"
    /// 
    /// 
    /// </summary>
    public class cLibeliData
    {

        /// <summary>
        /// Every field starts null, and the properties store and return values as given, so callers
        /// must cope with null texts.
        /// </summary>
        private string _strCodeApplication;
        private string _strCodeRapprochement;
        private string _strLibelle1;
        private string _strLibelle2;
        private string _strLibelle3;
        /// <summary>
        /// These five fields are only passed through the properties; nothing else in the class
        /// reads or sets them.
        /// </summary>
        private string _strCOLMLI;
        private string _strCOACLI;
        private string _strTELELI;
        private string _strCODMLI;
        private string _strMONELI;

        public string strCodeApplication
        {
            get { return _strCodeApplication; }
            set { _strCodeApplication = value; }
        }

        public string strCodeRapprochement 
        { 
            get { return _strCodeRapprochement ;}
            set { _strCodeRapprochement = value; }
        }

        public string strLibelle1
        {
            get { return _strLibelle1; }
            set { _strLibelle1 = value; }
        }

        public string strLibelle2 
        { 
            get { return _strLibelle2; }
            set { _strLibelle2 = value; }
        }

        public string strLibelle3 
        { 
            get { return _strLibelle3; }
            set { _strLibelle3 = value; }
        }

        public string strCOLMLI 
        { 
            get { return _strCOLMLI; }
            set { _strCOLMLI = value; }
        }

        public string strCOACLI 
        { 
            get { return _strCOACLI; }
            set { _strCOACLI = value; }
        }

        public string strTELELI 
        { 
            get { return _strTELELI; }
            set { _strTELELI = value; }
        }

        public string strCODMLI 
        { 
            get { return _strCODMLI; }
            set { _strCODMLI = value; }
        }

        public string strMONELI 
        { 
            get { return _strMONELI; }
            set { _strMONELI = value; }
        }


        /// <summary>
        /// Members take implicit values from 0 (APPEL) upward in declaration order, so inserting or
        /// reordering members changes the integer of every later one. APPEL is also the default
        /// value of the type.
        /// </summary>
        public enum CodeApplication
        {
            /// <summary>
        /// Code d'appel associé aux personnes : désignation de l'appelant
        /// </summary>
            APPEL,
            /// <summary>
            /// Codes enregistrés dans la bibliothèque des modèles d'actes
            /// </summary>
            BIBLE,
            /// <summary>
            /// Code de civilité des organismes
            /// </summary>
            CCSYS,
            /// <summary>
            /// Code clerc
            /// </summary>
            CLERC,
            /// <summary>
            /// Code contrat loyer tacite
            /// </summary>
            CNTCL,
            /// <summary>
            /// Code CNIL envois postaux
            /// </summary>
            COANA,
            /// <summary>
            /// Code CNIL attestation des extraits d'actes notariés demandés par les demandeurs
            /// </summary>
            CODET,
            /// <summary>
            /// The members from here on have no description and are used by their names as written.
            /// </summary>
            CORGO,
            COTYO,
            CPAYS,
            CPMCL,
            CPMD1,
            CPMD2,
            CPMD3,
            CPMIM,
            CPPD1,
            CPPD2,
            CSCPF,
            CTPIM,
            DEPAR,
            DISPO,
            ETABL,
            FORMS,
            GEDEP,
            GERRF,
            GERTE,
            LIENF,
            LIENP,
            MOTIS,
            NATOP,
            NOTAI,
            PARTI,
            PATRI,
            REFUS,
            REGIM,
            REGRP,
            REJET,
            RETRA,
            RLOYC,
            RLOYP,
            SEXE,
            TARIF,
            TEXTA,
            TRANS,
            TYPEC,
            /// <summary>
            /// Last member; a name that matches no member is rejected by Enum.Parse.
            /// </summary>
            TYPET
        }

    }
}
