/*
 * Declares a serialisable collection of IDoc. It can be read by index, by model, by name, through
 * an enumerator or as a List, and documents can be removed by name or merged in from another
 * collection.
 */
using System;
using System.Collections.Generic;
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.DataManager
{
    public interface IDocuments : ISerializeBase
    {
        IDoc AddDocument(IDoc pDocToAdd, Boolean pBolUpdateIfNameExist);

        /// <summary>
        /// The three AddDocument overloads differ in whether they take an existing IDoc or its
        /// separate fields, and in whether the update-if-name-exists flag is passed.
        /// </summary>
        IDoc AddDocument(String pStrName, String pStrType, String pStrModel, String pStrMaster, String pStrLabel, Boolean pBolUpdateIfNameExist, String pStrSystemObjectId);
        
        IDoc AddDocument(String pStrName, String pStrType, String pStrModel, String pStrMaster, String pStrLabel, String pStrSystemObjectId);

        void AddRange(IDocuments pDocuments);
        int Count
        {
            get;
        }
        IDoc GetDocByModel(String pStrModel);
        IDoc GetDocByName(String pStrName);
        IEnumerator<IDoc> GetEnumerator();
        void RemoveDocumentByName(String pStrDocumentName);
        IDoc this[int pI32Index]
        {
            get;
        }
        List<IDoc> Items
        {
            get;
        }

    }
}
