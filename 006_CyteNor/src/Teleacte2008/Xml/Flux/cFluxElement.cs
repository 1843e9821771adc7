using System;
using System.Xml.Serialization;
using CyteNor.Common.Exceptions;
using CyteNor.Common.Xml;
using CyteNor.Teleacte.Base.Xml.Flux;

namespace CyteNor.Teleacte2008.Xml.Flux
{
    /// <summary>
    /// Classe de base d'un élément de flux
    /// </summary>
    [Serializable()]
    public abstract class cFluxElement : cFluxElementBase
    {
        /// <summary>
        /// Type des éléments de flux
        /// </summary>
        public enum ElementTypeEnum
        {
            Usager,
            /// <summary>
            /// Virement de compte à compte
            /// </summary>
            Virement,
            Requisition,
            RequisitionRefus,
            RequisitionAcceptation,
            DepotActe,
            /// <summary>
            /// Acte de vente
            /// </summary>
            ActeVente,
            /// <summary>
            /// Perval biens envoyés vers le portail dans le flux acte de vente
            /// </summary>
            PervalBienFluxActeVente,
            MentionPublication,
            MentionRefus,
            MentionMarge,
            /// <summary>
            /// Accusé de réception d'un rejet de flux
            /// </summary>
            AccuseReceptionDossierInexploitable,
            /// <summary>
            /// Accusé de réception pour valider l'intégration d'un bien perval 
            /// Ne pas confondre avec AccuseReceptionDossierInexploitable
            /// Etant donné que dans la plupart des cas les erreurs rencontrées par le CRPCEN 
            /// seront des erreurs de formalisme, c’est-à-dire que les vérifications 
            /// porteront sur l’en-tête fonctionnelle – header -, les messages de 
            /// type “Bien - AccuseReceptionDossierInexploitable” concerneront cette 
            /// partie du flux Teleacte. cf v2.4 Document de spécifications fonctionnelles interfaces notaires - CRPCEN  p 34
            /// 
            /// Remarque : Ce message d’intégration, même s’il valide la cohérence du 
            /// flux, ne vaut en aucun cas validation des données intégrées.
            /// </summary>
            AccuseReceptionIntegration,
            AccuseReceptionCytenor,
            Prorogation,
            /// <summary>
            /// Signature
            /// </summary>
            Signature,
            Inscription,
            Radiation,
            RadiationSimplifiee,
            Avenant,
            PVI_Taxation,
            DepotPVI,
            SynthesePVI,
            D2048,
            /// <summary>
            /// Flux de collecte biens perval
            /// </summary>
            Perval,
            AccuseReceptionBienPerval,
            AccuseTraitementNegatifBienPerval,
            DemandeRenseignementSupplementaireBienPerval,
            AccuseReceptionCrpcen,
            AccuseTraitementNegatifCrpcen,
            DemandeReemissionCorrectionCrpcen

        }

        public cFluxElement()
        {
        }

        /// <summary>
        /// Each subclass adds its own child report to pFluxElementErrors when the check fails.
        /// </summary>
        public abstract bool IsValid(ref cExceptionBase pFluxElementErrors);

        /// <summary>
        /// Permet de récupérer le type d'élément de flux
        /// </summary>
        /// <returns>
        /// Le type d'élément de flux correspondant à l'instance de la classe considérée.
        /// </returns>
        public abstract ElementTypeEnum GetElementType();
        

    }
}
