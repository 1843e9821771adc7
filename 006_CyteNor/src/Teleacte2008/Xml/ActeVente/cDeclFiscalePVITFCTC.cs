using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CyteNor.Teleacte2008.Xml.ActeVente
{
    [Serializable()]
    [XmlType(TypeName = "DeclFiscalePVITFCTC", Namespace = "")]
    public class cDeclFiscalePVITFCTC 
    {
        #region variables privees

        /// <summary>
        /// Référence interne à la base CyteNor, permet de récupérer un clone du client.
        /// </summary>
        private int _i32IdCloneClient;

        /// <summary>
        /// Référence interne à la base CyteNor, permet de récupérer un clone de l'immeuble.
        /// </summary>
        private int _i32IdCloneImmeuble;

        /// <summary>
        /// La mention légale sous forme de
        /// </summary>
        private string _strMentionLegale;

        /// <summary>
        /// Les différentes signatures des immeubles ou des clauses
        /// </summary>
        private List<string> _lstBmkNames = new List<string>();

        /// <summary>
        /// Defaults to true, so a declaration built by either constructor is marked as pvi until
        /// set otherwise.
        /// </summary>
        private bool _bolPvi = true;
        #endregion

        public cDeclFiscalePVITFCTC()
        {
        }

        /// <summary>
        /// Only the two clone ids are set here; the bookmark list keeps the empty list created by
        /// the field initializer.
        /// </summary>
        public cDeclFiscalePVITFCTC(int pI32IdCloneClient, int pI32IdCloneImmeuble)
            :this()
        {
            _i32IdCloneClient = pI32IdCloneClient;
            _i32IdCloneImmeuble = pI32IdCloneImmeuble;
        }

        /// <summary>
        /// The given list is stored by reference, not copied, so later changes by the caller show
        /// through LstBmkNames.
        /// </summary>
        public cDeclFiscalePVITFCTC(int pI32IdCloneClient, int pI32IdCloneImmeuble, List<string> pLstBmkNames)
            : this(pI32IdCloneClient, pI32IdCloneImmeuble)
        {
            // A null list passed here replaces the empty default; BmkNamesForXML handles null, but
            // callers of LstBmkNames then get null.
            _lstBmkNames = pLstBmkNames;
        }

        /// <summary>
        /// Référence interne à la base CyteNor, permet de récupérer un clone du client.
        /// </summary>
        [XmlElement("id-clone-client", Order = 0)]
        public int I32IdCloneClient
        {
            get { return _i32IdCloneClient; }
            set { _i32IdCloneClient = value; }
        }

        /// <summary>
        /// Id clone immeuble
        /// </summary>
        [XmlElement("id-clone-immeuble", Order = 1)]
        public int I32IdCloneImmeuble
        {
            get { return _i32IdCloneImmeuble; }
            set { _i32IdCloneImmeuble = value; }
        }

        /// <summary>
        /// Serialization-only view of the bookmark list; returning null on empty leaves the
        /// bmk-names element out of the XML.
        /// </summary>
        [XmlElement("bmk-names", Order = 2)]
        public string[] BmkNamesForXML
        {
            get 
            {
                if ((_lstBmkNames != null) && (_lstBmkNames.Count > 0))
                {
                    return _lstBmkNames.ToArray();
                }
                return null;
            }
            set 
            {
                // The setter always rebuilds a fresh list, so a deserialized object never shares
                // the array given by the serializer.
                _lstBmkNames = new List<string>();
                if (value != null)
                {
                    foreach (string strBmkName in value)
                    {
                        _lstBmkNames.Add(strBmkName);
                    }
                }
            }
        }

        /// <summary>
        /// Hidden from the serializer because BmkNamesForXML already writes the same data; exposing
        /// both would duplicate it.
        /// </summary>
        [XmlIgnore]
        public List<string> LstBmkNames
        {
            get { return _lstBmkNames; }
            set { _lstBmkNames = value; }
        }

        /// <summary>
        /// La mention légale sous forme de
        /// </summary>
        [XmlElement("mention-legale", Order = 3)]
        public string StrMentionLegale
        {
            get { return _strMentionLegale; }
            set { _strMentionLegale = value; }
        }

        /// <summary>
        /// Permet d'identifier les déclaration
        /// </summary>
        [XmlElement("pvi", Order = 4)]
        public bool BolPvi
        {
            get { return _bolPvi; }
            set { _bolPvi = value; }
        }
    }
}
