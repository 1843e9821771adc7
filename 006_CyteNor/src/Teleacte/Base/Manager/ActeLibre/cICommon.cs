/*
 * Declares contracts for the generic deed sections: other published formalities, cadastre, claims
 * and guarantees, creditor guarantees, tax declaration, a volume with its cadastre references, and
 * the rights settlement. Each one extends ICommonClass and IDisposable, so implementers must meet
 * the shared common-class contract and release their resources. Most pair a plain string with a
 * cCommonComplexData property of matching name, for example strSurete and complexData_Surete.
 */
using System;
using System.Collections.Generic;
using CyteNor.Teleacte.Base.BAL.ActeLibre;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.Enums;

namespace CyteNor.Teleacte.Base.Manager.ActeLibre
{
    /// <summary>
    /// interface commune pour les autres formalités publiées
    /// </summary>
    public interface IAutreFormalitePublieeCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable
    {
        #region Fields

        /// <summary>
        /// StrCodeCH has no complexData counterpart, unlike the three numbered strings that follow.
        /// </summary>
        string StrCodeCH { get; set; }

        string strDonnee1 { get; set; }

        string strDonnee2 { get; set; }

        string strDonnee3 { get; set; }

        #endregion Fields

        #region Properties

        cCommonComplexData complexData_Donnee1 { get; set; }

        cCommonComplexData complexData_Donnee2 { get; set; }

        cCommonComplexData complexData_Donnee3 { get; set; }

        /// <summary>
        /// TypeRef offers three values, REF1, REF2 and REF3.
        /// </summary>
        TypeRef RefType { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// interface commune pour le cadastre
    /// </summary>
    public interface ICadastreCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable
    {
        #region Fields

        string strCadastre { get; set; }

        #endregion Fields

        #region Properties

        /// <summary>
        /// These fourteen properties have no string counterpart, except complexData_Cadastre, which
        /// pairs with strCadastre.
        /// </summary>
        cCommonComplexData complexData_NumeroVolume { get; set; }

        cCommonComplexData complexData_Cadastre { get; set; }

        cCommonComplexData complexData_CommuneTopad { get; set; }

        cCommonComplexData complexData_LibelleCommuneTopad { get; set; }

        cCommonComplexData complexData_CodeCommuneTopad { get; set; }

        cCommonComplexData complexData_CodeDepartement { get; set; }

        cCommonComplexData complexData_Section { get; set; }

        cCommonComplexData complexData_Prefixe { get; set; }

        cCommonComplexData complexData_Numero { get; set; }

        cCommonComplexData complexData_ContenanceAres { get; set; }

        cCommonComplexData complexData_ContenanceCa { get; set; }

        cCommonComplexData complexData_ContenanceHa { get; set; }

        cCommonComplexData complexData_CodeBureauHypotheque { get; set; }

        cCommonComplexData complexData_NomBureauHypotheque { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// interface commune pour les créances et garanties
    /// </summary>
    public interface ICreanceGarantieCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable
    {
        #region Fields

        string strSurete { get; set; }

        string strMontantPret { get; set; }

        string strDateExigibilite { get; set; }

        string strTauxInteret { get; set; }

        string strMontantAccessoires { get; set; }

        string strSommeRechargeable { get; set; }

        string strDateFinEffet { get; set; }

        #endregion Fields

        #region Properties

        cCommonComplexData complexData_Surete { get; set; }

        cCommonComplexData complexData_MontantPret { get; set; }

        cCommonComplexData complexData_DateExigibilite { get; set; }

        cCommonComplexData complexData_TauxInteret { get; set; }

        cCommonComplexData complexData_MontantAccessoires { get; set; }

        cCommonComplexData complexData_SommeRechargeable { get; set; }

        cCommonComplexData complexData_DateFinEffet { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// This is a separate contract from ICreanceGarantieCommon despite the near-identical name: it
    /// carries a number, a nature, a description and an address.
    /// </summary>
    public interface ICreancieGarantieCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable
    {
        #region Fields

        string strNumero { get; set; }

        string strNature { get; set; }

        string strDescription { get; set; }

        #endregion Fields

        #region Properties

        cCommonComplexData complexData_Numero { get; set; }

        /// <summary>
        /// complexData_Nature is typed cCommonComplexListData rather than cCommonComplexData, while
        /// strNature stays a plain string.
        /// </summary>
        cCommonComplexListData complexData_Nature { get; set; }

        /// <summary>
        /// Adresse has no string counterpart.
        /// </summary>
        cCommonAddress Adresse { get; set; }

        cCommonComplexData complexData_Description { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// interface commune pour la déclaration fiscale
    /// </summary>
    public interface IDeclarationFiscaleCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable
    {
        #region Fields

        string strNumeroImmeuble { get; set; }

        #endregion Fields

        #region Properties

        cCommonComplexData complexData_NumeroImmeuble { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// interface commune pour un volume et ses références cadastrales
    /// </summary>
    public interface IVolumeCadastreCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable
    {
        #region Fields

        string strNumeroVolume { get; set; }

        #endregion Fields

        #region Properties

        cCommonComplexData complexData_NumeroVolume { get; set; }

        /// <summary>
        /// Set-only, so implementers receive the list but callers cannot read it back through this
        /// interface.
        /// </summary>
        List<cCommonCadastre> LstCadastres { set; }

        #endregion Properties
    }

    /// <summary>
    /// interface commune pour le projet de liquidation des droits
    /// </summary>
    public interface IProjetLiqDroitsCommon : CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable
    {
        #region Properties

        /// <summary>
        /// Set-only like LstCadastres. This contract declares no string or complex data member
        /// beyond those of ICommonClass.
        /// </summary>
        List<cCommonDroits> LstDroits { set; }

        #endregion Properties
    }
}
