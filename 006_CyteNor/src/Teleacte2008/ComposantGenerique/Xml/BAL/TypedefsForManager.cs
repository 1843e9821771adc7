#pragma warning disable 1591

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL {
    using System.Xml.Serialization;
    
    /// <summary>
    /// The XML type name contains a hyphen, which a C# identifier cannot hold, so the enum carries
    /// a different name and this attribute maps it back to the name used in the exchanged XML.
    /// Renaming the enum does not change the XML, but changing TypeName does.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="Code_Devise_FRF-EUR")]
    [System.SerializableAttribute()]
    public enum Code_Devise_FRFEUR {
        
        /// <summary>
        /// XmlSerializer writes and reads each member by its name, so the text "EUR" appears as is
        /// in the XML. Renaming a member changes the output and stops existing documents from
        /// reading back. No values are given, so EUR is 0 and is the default value of a new or
        /// unset field of this type.
        /// </summary>
        EUR,
        
        /// <summary>
        /// FRF is 1 by position. Putting a member in front of it shifts this number but not the XML
        /// text. Only code that stores or compares the integer value would see the change.
        /// </summary>
        FRF,
    }
    
    /// <summary>
    /// AnonymousType=true and no TypeName, so the serializer treats this as an inline type and uses
    /// the member names below as the text in the XML. Each member name is a single-letter code that
    /// must match the exchanged format exactly.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.SerializableAttribute()]
    public enum Enum_Action_CH {
        
        /// <summary>
        /// The first member has value 0, so P is what an Enum_Action_CH field holds when nothing
        /// has been assigned. A missing action therefore cannot be told apart from an explicit P.
        /// </summary>
        P,
        
        /// <summary>
        /// The codes are serialized by name, so their order here only affects the underlying
        /// integers, not the XML. Keep the order anyway if any stored or persisted value relies on
        /// those integers.
        /// </summary>
        H,
        
        C,
        
        F,
        
        V,
        
        W,
        
        A,
        
        R,
        
        N,
        
        /// <summary>
        /// Text in the XML that matches none of these names makes XmlSerializer fail on read. A new
        /// code must be added here before documents using it can be loaded.
        /// </summary>
        M,
    }
}

#pragma warning restore 1591
namespace CyteNor.Teleacte.Base.Manager.ActeLibre {
    using System;
    using CyteNor.Teleacte.Base.Controls;
    using CyteNor.Teleacte.Base.BAL.Enums;
    using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
    using System.Collections.Generic;
    using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
    using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;


    /// <summary>
    /// Common interface for  composant.
    /// </summary>
    public interface IDroitAcquereurCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable {
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Nomination'
        /// </summary>
        string strNomination { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'PartieID'
        /// </summary>
        string strPartieID { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'TypeDroit'
        /// </summary>
        string strTypeDroit { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Nomination'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexListData complexData_Nomination { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'PartieID'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_PartieID { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'TypeDroit'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexListData complexData_TypeDroit { get; set; }


    }

    /// <summary>
    /// Common interface for  composant.
    /// </summary>
    public interface IDroitCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable {
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Numero'
        /// </summary>
        string strNumero { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'BaseTaxable'
        /// </summary>
        string strBaseTaxable { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'CodeCommune'
        /// </summary>
        string strCodeCommune { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'CodeDepartement'
        /// </summary>
        string strCodeDepartement { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Numero'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Numero { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'BaseTaxable'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_BaseTaxable { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'CodeCommune'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_CodeCommune { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'CodeDepartement'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_CodeDepartement { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'DroitID'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_DroitID { get; set; }


    }

    /// <summary>
    /// Common interface for  composant.
    /// </summary>
    public interface IEffetRelatifCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable {
        /// <summary>
        /// Clé de représentation associée à l'attribut 'NumeroImmeuble'
        /// </summary>
        string strNumeroImmeuble { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'NumeroImmeuble'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_NumeroImmeuble { get; set; }


    }

    /// <summary>
    /// Common interface for  composant.
    /// </summary>
    public interface IImmeubleCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable {
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Numero'
        /// </summary>
        string strNumero { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Nature'
        /// </summary>
        string strNature { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Description'
        /// </summary>
        string strDescription { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Numero'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Numero { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Nature'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexListData complexData_Nature { get; set; }
        /// <summary>
        /// Sous composant 'Adresse'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonAddress Adresse { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Description'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Description { get; set; }


    }

    /// <summary>
    /// Common interface for  composant.
    /// </summary>
    public interface IImmeubleDeclarationFiscaleCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable {
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Prix'
        /// </summary>
        string strPrix { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'DatePublication'
        /// </summary>
        string strDatePublication { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'PrixPartiel'
        /// </summary>
        string strPrixPartiel { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Devise'
        /// </summary>
        string strDevise { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Prix'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Prix { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'DatePublication'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_DatePublication { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Devise'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Devise { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'PrixPartiel'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexListData complexData_PrixPartiel { get; set; }


    }

    /// <summary>
    /// Common interface for  composant.
    /// </summary>
    public interface IInscriptionInitialeCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable {
        /// <summary>
        /// Clé de représentation associée à l'attribut 'CH'
        /// </summary>
        string strCH { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Donnee1'
        /// </summary>
        string strDonnee1 { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Donnee2'
        /// </summary>
        string strDonnee2 { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Donnee3'
        /// </summary>
        string strDonnee3 { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'CH'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_CH { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Donnee1'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Donnee1 { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Donnee2'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Donnee2 { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Donnee3'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Donnee3 { get; set; }


    }

    /// <summary>
    /// Common interface for  composant.
    /// </summary>
    public interface ILotCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable {
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Numero'
        /// </summary>
        string strNumero { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Surface'
        /// </summary>
        string strSurface { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Numero'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Numero { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Surface'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Surface { get; set; }


    }

    /// <summary>
    /// Common interface for  composant.
    /// </summary>
    public interface IModalitePaiementCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable {
        /// <summary>
        /// Clé de représentation associée à l'attribut 'ModalitePaiement'
        /// </summary>
        string strModalitePaiement { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'ModalitePaiement'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexListData complexData_ModalitePaiement { get; set; }


    }

    /// <summary>
    /// Common interface for  composant.
    /// </summary>
    public interface IPersonneMoraleCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable {
        /// <summary>
        /// Clé de représentation associée à l'attribut 'RaisonSociale'
        /// </summary>
        string strRaisonSociale { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'NumClient'
        /// </summary>
        string strNumClient { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'NumVoie'
        /// </summary>
        string strNumVoie { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'ExtVoie'
        /// </summary>
        string strExtVoie { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'TypeVoie'
        /// </summary>
        string strTypeVoie { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Voie'
        /// </summary>
        string strVoie { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Ligne2'
        /// </summary>
        string strLigne2 { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Ligne3'
        /// </summary>
        string strLigne3 { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'LieuDit'
        /// </summary>
        string strLieuDit { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'CodePostal'
        /// </summary>
        string strCodePostal { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Localite'
        /// </summary>
        string strLocalite { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Pays'
        /// </summary>
        string strPays { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'SituationRCS'
        /// </summary>
        string strSituationRCS { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Immatriculation'
        /// </summary>
        string strImmatriculation { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'CategorieJuridique'
        /// </summary>
        string strCategorieJuridique { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'DateDepotStatus'
        /// </summary>
        string strDateDepotStatus { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'LieuDepotStatus'
        /// </summary>
        string strLieuDepotStatus { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'DateDissolution'
        /// </summary>
        string strDateDissolution { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'ID'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_ID { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Qualite'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Qualite { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'RaisonSociale'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_RaisonSociale { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'NumClient'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_NumClient { get; set; }
        /// <summary>
        /// Sous composant 'Adresse'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonAddress Adresse { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'NumVoie'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_NumVoie { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'ExtVoie'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_ExtVoie { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'TypeVoie'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexListData complexData_TypeVoie { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Voie'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Voie { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Ligne2'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Ligne2 { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Ligne3'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Ligne3 { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'LieuDit'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_LieuDit { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'CodePostal'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_CodePostal { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Localite'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Localite { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Pays'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Pays { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'SituationRCS'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexListData complexData_SituationRCS { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Immatriculation'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Immatriculation { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'CategorieJuridique'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexListData complexData_CategorieJuridique { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'DateDepotStatus'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_DateDepotStatus { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'LieuDepotStatus'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_LieuDepotStatus { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'DateDissolution'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_DateDissolution { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'VilleSiegeSocial'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_VilleSiegeSocial { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Sigle'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Sigle { get; set; }


    }

    /// <summary>
    /// Common interface for  composant.
    /// </summary>
    public interface IPersonnePhysiqueCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable {
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Civilite'
        /// </summary>
        string strCivilite { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Nom'
        /// </summary>
        string strNom { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Prenom1'
        /// </summary>
        string strPrenom1 { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Prenom2'
        /// </summary>
        string strPrenom2 { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Prenom3'
        /// </summary>
        string strPrenom3 { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'NumClient'
        /// </summary>
        string strNumClient { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'NumVoie'
        /// </summary>
        string strNumVoie { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'ExtVoie'
        /// </summary>
        string strExtVoie { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'TypeVoie'
        /// </summary>
        string strTypeVoie { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Voie'
        /// </summary>
        string strVoie { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Ligne2'
        /// </summary>
        string strLigne2 { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Ligne3'
        /// </summary>
        string strLigne3 { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'LieuDit'
        /// </summary>
        string strLieuDit { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'CodePostal'
        /// </summary>
        string strCodePostal { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Localite'
        /// </summary>
        string strLocalite { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Pays'
        /// </summary>
        string strPays { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'DateNaissance'
        /// </summary>
        string strDateNaissance { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'CommuneNaissance'
        /// </summary>
        string strCommuneNaissance { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'DepartementNaissance'
        /// </summary>
        string strDepartementNaissance { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'PaysNaissance'
        /// </summary>
        string strPaysNaissance { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'RegimeMatrimonial'
        /// </summary>
        string strRegimeMatrimonial { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'NomConjoint'
        /// </summary>
        string strNomConjoint { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'ID'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_ID { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Qualite'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Qualite { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Civilite'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexListData complexData_Civilite { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Nom'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Nom { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Prenom1'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Prenom1 { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Prenom2'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Prenom2 { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Prenom3'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Prenom3 { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'NumClient'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_NumClient { get; set; }
        /// <summary>
        /// Sous composant 'Adresse'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonAddress Adresse { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'NumVoie'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_NumVoie { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'ExtVoie'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_ExtVoie { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'TypeVoie'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexListData complexData_TypeVoie { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Voie'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Voie { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Ligne2'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Ligne2 { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Ligne3'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Ligne3 { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'LieuDit'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_LieuDit { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'CodePostal'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_CodePostal { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Localite'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Localite { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Pays'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Pays { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'DateNaissance'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_DateNaissance { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'CommuneNaissance'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_CommuneNaissance { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'DepartementNaissance'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_DepartementNaissance { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'PaysNaissance'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_PaysNaissance { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'RegimeMatrimonial'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexListData complexData_RegimePatrimonial { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'NomConjoint'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_NomConjoint { get; set; }


    }

    /// <summary>
    /// Common interface for  composant.
    /// </summary>
    public interface IPrixModalitePaiementCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable {
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Prix'
        /// </summary>
        string strPrix { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'ChargesAugmentatives'
        /// </summary>
        string strChargesAugmentatives { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'Prix'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_Prix { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'ChargesAugmentatives'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData complexData_ChargesAugmentatives { get; set; }


    }

    /// <summary>
    /// Common interface for  composant.
    /// </summary>
    public interface IProprieteEntreeJouissanceCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable {
        /// <summary>
        /// Clé de représentation associée à l'attribut 'TransfertPropriete'
        /// </summary>
        string strTransfertPropriete { get; set; }
        /// <summary>
        /// Données complexes associées à l'attribut 'TransfertPropriete'
        /// </summary>
        CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexListData complexData_TransfertPropriete { get; set; }


    }

    /// <summary>
    /// Common interface for  composant.
    /// </summary>
    public interface IRedacteurCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable {
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Name'
        /// </summary>
        string strName { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'Localite'
        /// </summary>
        string strLocalite { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'NomSignataire'
        /// </summary>
        string strNomSignataire { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'DNSignataire'
        /// </summary>
        string strDNSignataire { get; set; }
        /// <summary>
        /// Clé de représentation associée à l'attribut 'DateSignature'
        /// </summary>
        string strDateSignature { get; set; }


    }
}

namespace CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques {
    using System;
    using CyteNor.Teleacte.Base.Controls;
    using CyteNor.Teleacte.Base.BAL.Enums;
    using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
    using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
    using System.Collections.Generic;

    /// <summary>
    /// Base des composants possédant des données éditables
    /// </summary>
    public interface ICommonClass : IDisposable{
        /// <summary>
        /// Retourner le controle pour le binding
        /// </summary>
        CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.cSerializableControl GetControl();

        /// <summary>
        /// Initialisation de le control
        /// </summary>
        void SetControl(CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.cSerializableControl pControl);

        /// <summary>
        /// Read only
        /// </summary>
        bool BolIsReadonly { get; set; }
        /// <summary>
        /// Titre
        /// </summary>
        string StrTitle { get; set; }
        /// <summary>
        /// Section parent
        /// </summary>
        DSSection SectionParent { get; set; }
        /// <summary>
        /// Data provider for this common class
        /// </summary>
        IDataProvider DataProvider { set; }
    }

    /// <summary>
    /// This interface groups the address fields that the party interfaces above also declare under
    /// the same names: NumVoie through Pays as strings, and their complex data. It holds only the
    /// address fields and does not extend ICommonClass, so address code can use it without needing
    /// the control or section members. TypeVoie is the only address field backed by list data
    /// (cCommonComplexListData); the others use cCommonComplexData.
    /// </summary>
    public interface IAddressCommonClass {
        /// <summary>
        /// Valeur de l'attribut NumVoie
        /// </summary>
        string strNumVoie { get; set; }
        /// <summary>
        /// Valeur de l'attribut ExtVoie
        /// </summary>
        string strExtVoie { get; set; }
        /// <summary>
        /// Valeur de l'attribut TypeVoie
        /// </summary>
        string strTypeVoie { get; set; }
        /// <summary>
        /// Valeur de l'attribut Voie
        /// </summary>
        string strVoie { get; set; }
        /// <summary>
        /// Valeur de l'attribut Ligne2
        /// </summary>
        string strLigne2 { get; set; }
        /// <summary>
        /// Valeur de l'attribut Ligne3
        /// </summary>
        string strLigne3 { get; set; }
        /// <summary>
        /// Valeur de l'attribut LieuDit
        /// </summary>
        string strLieuDit { get; set; }
        /// <summary>
        /// Valeur de l'attribut CodePostal
        /// </summary>
        string strCodePostal { get; set; }
        /// <summary>
        /// Valeur de l'attribut Localite
        /// </summary>
        string strLocalite { get; set; }
        /// <summary>
        /// Valeur de l'attribut Pays
        /// </summary>
        string strPays { get; set; }

        /// <summary>
        /// Attribut chargé pour NumVoie
        /// </summary>
        cCommonComplexData complexData_NumVoie { get; set; }
        /// <summary>
        /// Attribut chargé pour ExtVoie
        /// </summary>
        cCommonComplexData complexData_ExtVoie { get; set; }
        /// <summary>
        /// Attribut chargé pour TypeVoie
        /// </summary>
        cCommonComplexListData complexData_TypeVoie { get; set; }
        /// <summary>
        /// Attribut chargé pour Voie
        /// </summary>
        cCommonComplexData complexData_Voie { get; set; }
        /// <summary>
        /// Attribut chargé pour Ligne2
        /// </summary>
        cCommonComplexData complexData_Ligne2 { get; set; }
        /// <summary>
        /// Attribut chargé pour Ligne3
        /// </summary>
        cCommonComplexData complexData_Ligne3 { get; set; }
        /// <summary>
        /// Attribut chargé pour LieuDit
        /// </summary>
        cCommonComplexData complexData_LieuDit { get; set; }
        /// <summary>
        /// Attribut chargé pour CodePostal
        /// </summary>
        cCommonComplexData complexData_CodePostal { get; set; }
        /// <summary>
        /// Attribut chargé pour Localite
        /// </summary>
        cCommonComplexData complexData_Localite { get; set; }
        /// <summary>
        /// Attribut chargé pour Pays
        /// </summary>
        cCommonComplexData complexData_Pays { get; set; }

    }

    /// <summary>
    /// Le formattage pour pouvoir stocker des données dans le modèle de données de données de l'application
    /// </summary>
    public interface IComplexData {
        /// <summary>
        /// Valeur à afficher
        /// </summary>
        string StrValueToDisplay { get; set; }
        /// <summary>
        /// Données de la donnée. Défini par le controle l'attribut unMappedData. Le mécanisme est pour un stockage temporaire
        /// </summary>
        object Tag { get; set; }
        /// <summary>
        /// Type de la donnée dans les data gère pour référence le manager de donnée.
        /// </summary>
        ComplexDataTypeID ComplexDataType { get; set; }
        /// <summary>
        /// Exception provoqué lors des checks sur les données.
        /// </summary>
        CyteNor.Common.Exceptions.cExceptionBase Exception { get; set; }
    }

    /// <summary>
    /// Fournisseur de données
    /// </summary>
    public interface IDataProvider {
        /// <summary>
        /// Analyse d'une chaine de caractère entrée. Utilisé par le binding des contrôles
        /// </summary>
        bool AnalyzeData(string pStrvalueToAnalyze, ref IComplexData pCommonComplexData);

        /// <summary>
        /// Controle le choix utilisateur des DroitsId par rapport à l'intersection des DroitId, CodeDepartement et CodeCommune reçus.
        /// </summary>
        bool AnalyzeData(CyteNor.Common.Xml.cDroitsXmlItem pDroitItem, CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData pCommonComplexDataDroitID,
            string pStrCodeCommune, string pStrCodeDepartement);
        /// <summary>
        /// Remettre à zéro les données. Utilisé par la méthode DataBinding
        /// </summary>
        bool ResetData(ref IComplexData pCommonComplexData);
        /// <summary>
        /// Check l'ensemble des données contenue dans le fournisseur
        /// </summary>
        bool CheckAllData();
        /// <summary>
        /// Récupérer l'ensemble des données prévues pour affichage
        /// </summary>
        List<string> GetdisplayableValues();
        /// <summary>
        /// Exception produite lors du check des données
        /// </summary>
        CyteNor.Common.Exceptions.cExceptionBase Exception { get; set; }
    }

    /// <summary>
    /// This is a single-method contract for a component that can report its current selection as
    /// text. It has no notion of the data types used by IDataProvider or IComplexData.
    /// </summary>
    public interface ISelectedDataManager
    {
        /// <summary>
        /// The selection is returned as a plain string, so the caller is responsible for any
        /// parsing or checks on it.
        /// </summary>
        string GetSelectedData();
    }
}

#pragma warning restore 1591
