using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Windows.Forms.Design;
using System.Resources;
using CyteNor.Common.Exceptions;
using CyteNor.Common.Core;

namespace CyteNor.Common.Etude
{
    #region Classe cParametres
    ///<summary>
    ///Classe qui permet de stocker l'ensemble des données nécessaires à une étude
    ///</summary>
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute("Parametres", Namespace = "", IsNullable = false)]
    [Serializable]
    public class cParametres
    {
        #region ACCESSEURS

        /// <summary>
        /// classe qui contient tout ce qui est relatif au demandeur
        /// </summary>
        [XmlElement("Demandeur")]
        public cDemandeur Demandeur
        {
            get { return _demandeurField; }
            set { _demandeurField = value; }
        }

        /// <summary>
        /// classe qui contient informations relatives à l'adresse du demandeur
        /// </summary>
        [XmlElement("Adresse")]
        public cAdresse Adresse
        {
            get { return _adresseField; }
            set { _adresseField = value; }
        }

        /// <summary>
        /// Permet de spécifier si on prévient les créanciers pour les FP, SP, RP et AP
        /// </summary>
        [XmlElement("Frais_Perception_Depot")]
        public bool bFraisPerceptionDepot
        {
            set { _bolFraisPerceptionDepot = value; }
            get { return _bolFraisPerceptionDepot; }
        }

        /// <summary>
        /// Permet de spécifier si on prévient les créanciers pour les RerE de formalité hypothécaire
        /// </summary>
        [XmlElement("Frais_Renvoi_EHF")]
        public bool bFraisRenvoiEHF
        {
            get { return _bolFraisRenvoisEHF; }
            set { _bolFraisRenvoisEHF = value; }
        }

        #endregion

        #region MÉTHODES Publiques

        /// <summary>
        /// Retourne si les parametres sont valides ou non
        /// </summary>
        /// <param name="pListErrors">si la méthode renvoie false, ce paramètre contiendra la liste des erreurs</param>
        public bool IsValid(ref List<cTeleacteException> pListErrors)
        {
            // Short-circuits: the address is validated, and adds its errors to the list, only when
            // the requester is valid.
            return (_demandeurField.IsValid(ref pListErrors) &&
                    _adresseField.IsValid(ref pListErrors));
        }

        /// <summary>
        /// renvoi le titre du demandeur sans instancier de classe cParamètres
        /// </summary>
        public Titre_DemandeurType GetTitreDemandeur()
        {
            // Reads the application's current parameters, not this instance. Returns NOT when none
            // are loaded.
            Titre_DemandeurType eRetour = Titre_DemandeurType.NOT;
            if (cApplicationBoFolderBase.Current.GetParamsEtude() != null)
                eRetour = cApplicationBoFolderBase.Current.GetParamsEtude().Demandeur.Titre;
            return eRetour;
        }

        /// <summary>
        /// renvoi le crpcen du demandeur sans instancier de classe cParamètres
        /// </summary>
        public string GetStrCRPCEN()
        {
            string strCRPCEN = string.Empty;
            // Pads to at least six digits, e.g. 1234 gives "001234". Longer numbers are kept
            // whole. Empty when no parameters are loaded.
            if (cApplicationBoFolderBase.Current.GetParamsEtude() != null)
                strCRPCEN = cApplicationBoFolderBase.Current.GetParamsEtude().Demandeur.ui32Crpcen.ToString("000000");
            return strCRPCEN;
        }

        /// <summary>
        /// renvoi le nom du demandeur sans instancier de classe cParamètres
        /// </summary>
        public string GetNomDemandeur()
        {
            // Reads the application's current parameters, not this instance. Empty when none are
            // loaded.
            string strRetour = string.Empty;
            if (cApplicationBoFolderBase.Current.GetParamsEtude() != null)
                strRetour = cApplicationBoFolderBase.Current.GetParamsEtude().Demandeur.strNom;
            return strRetour;
        }

        /// <summary>
        /// renvoi un objet par défaut de cParamètres
        /// </summary>
        public static cParametres GetDefaultCParametresInstance()
        {
            // The nested initializers without new fill the Adresse and Demandeur objects already
            // created by the field initializers. They rely on those fields being set at
            // construction.
            return new cParametres()
                       {
                           Adresse =
                               {
                                   strCodePostal = "99999",
                                   strCommune = "VILLEBOURG",
                                   strEmail = "contact@etude.example",
                                   strFax = "01 00 00 00 02",
                                   strLieuDit = "VILLEBOURG",
                                   strLieuResidence = "VILLEBOURG",
                                   strNumLib = "1",
                                   strResidenceBatiment = "RESIDENCE DU PARC",
                                   strTelephone = "01 00 00 00 01 "
                               },
                           Demandeur = { strCommune = "VILLEBOURG", strNom = "SCP EXEMPLE", strReference_usager = "0123456789", Titre = Titre_DemandeurType.SCP, ui32Crpcen = 123456789 }
                       };
        }


        #endregion

        #region MEMBRES PRIVÉS
        /// <summary>
        /// Created eagerly so that IsValid and the default instance can use them without a null
        /// check. Deserialization replaces them when the elements are present.
        /// </summary>
        private cDemandeur _demandeurField = new cDemandeur();

        private cAdresse _adresseField = new cAdresse();

        /// <summary>
        /// These values stay in force when the XML omits the elements: deposit fees on, EHF return
        /// off.
        /// </summary>
        private bool _bolFraisPerceptionDepot = true;

        private bool _bolFraisRenvoisEHF = false;

        #endregion
    }
    #endregion
}
