using System;
using System.Collections.Generic;
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.DataManager
{
    #region IFolder
    
    /// <summary>
    /// The interface for a generic dossier.
    /// It has three main features:
    ///     -CRUD on common variables (EN:vC)
    ///     -CRUD on persons (EN:vp). Including copy of the concerned person
    ///     -Document management (EN:vL)
    /// </summary>
    public interface IFolder : ISerializeBase
    {
        #region Getters and setters
        List<IBien> Biens { get; set; }

        Boolean BolAllowApplicationDataUpdate { get; set; }

        /// <summary>
        /// The root common attributes
        /// </summary>
        ICommon CustomerFolderCommon { get; set; }

        /// <summary>
        /// The root attributes relatives to external documents
        /// </summary>
        IDocuments CustomerFolderDocuments { get; set; }

        /// <summary>
        /// Retourne le type de changement engendré sur le contenu du dossier par l'interface
        /// </summary>
        ModificationType ModificationType { get; set; }
        
        /// <summary>
        /// The list of persons including probands (EN:personnes in record.xml)
        /// </summary>
        List<IPerson> Persons { get; set; }
        #endregion Getters and setters

       #region Methodes
    
    /// <summary>
    /// Changes the value of a variable the folder already holds. The Boolean reports the outcome.
    /// </summary>
    Boolean bolChangeVariableValue(IVar pVar, String pStrNewValue);
    IBien GetBien(String pStrNumero);
    /// <summary>
    /// A property is found either by its number or by context plus occurrence, the same way persons
    /// are.
    /// </summary>
    IBien GetBien(String pStrContext, String pStrOcurrence);

    /// <summary>
    /// This method returns the first matching value of the given variable within the folder.
    /// For a variable of a person, please use <see cref="IFolder.GetVariable(string, string, string, string)"/> with context and ocurrence of the person.
    /// </summary>
    /// <param name="pStrValueName">the variable name is its key.<see cref="VARCPKEY"/></param>
    /// <param name="pStrValueOccurence">The variable occurrence is generally fixed whereas the external service has called the method.</param>
    /// <returns>The string value of the given variable</returns>
    String getCommonValue(String pStrValueName, String pStrValueOccurence);
    /// <summary>
    /// Each overload adds one more filter on top of name and occurrence: first the frame model,
    /// then the integrated frame model.
    /// </summary>
    String getCommonValue(String pStrValueName, String pStrValueOccurence, String pStrFrameModel);
    String getCommonValue(String pStrValueName, String pStrValueOccurence, String pStrFrameModel, String pStrFrameIntegratedModel);
    /// <summary>
    /// The plural forms return every match, where getCommonValue returns only the first.
    /// </summary>
    List<String> getCommonValues(String pStrValueName);
    List<String> getCommonValues(String pStrValueName, String pStrValueOccurence);
    List<IVar> getCommonVars(String pStrValueName);
    IPerson GetPerson(String pStrContext, String pStrOcurrence);
    IPerson GetPerson(String pStrNumero);
    List<IPerson> GetPersonsByContext(String pStrContext);
    String GetPersonValue(String pStrValueName, String pStrContext, String pStrOcurrence);
    /// <summary>
    /// Needs both the variable's occurrence and the owning person's context and occurrence to pick
    /// out one IVar.
    /// </summary>
    IVar GetVariable(String pStrValueName, String pStrValueOccurence, String pStrPersonContext, String pStrPersonOcurrence);
    Boolean SetValue(String pStrValueName,String pStrValueOccurence, String pStrContext, String pStrOcurrence, String pStrNewValue, String pStrVisibility);
    /// <summary>
    /// Same as the previous SetValue, narrowed to one frame model.
    /// </summary>
    Boolean SetValue(String pStrValueName, String pStrValueOccurence, String pStrPersonContext, String pStrPersonOcurrence, String pStrNewValue ,String pStrVisibility, String pStrFrameModel);
    void RestoreOldValues();
    /// <summary>
    /// Add-in data is an opaque string per add-in id. SetAddInData writes it and GetAddInData reads
    /// it back.
    /// </summary>
    String GetAddInData(String addInId);
    void SetAddInData(String addInId, String addInData);
       #endregion Methodes
    }
    #endregion IFolder
}
