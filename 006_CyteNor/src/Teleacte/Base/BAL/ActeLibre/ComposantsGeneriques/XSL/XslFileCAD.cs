/*
 * Describes one XSL resource for the base XslFile code: the static property builds an instance
 * from the enum id, and the override hands the base class this type's file-name array instead of
 * its own.
 */
using CyteNor.Common.Xml;
using CyteNor.Common;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.XSL
{
    public class XslFileCAD : XslFile
    {
        #region Attributs

        /// <summary>
        /// The new modifier hides the base field rather than replacing it, so the base class
        /// reaches this array only through GetXmlFilesNames.
        /// </summary>
        protected new static string[] _strXmlFilesNames = new string[] { "Cytenor_CADData.xsl" };

        #endregion

        #region Constructeurs

        protected XslFileCAD(int pId)
            : base(pId)
        { }

        #endregion

        #region Méthodes

        protected override string[] GetXmlFilesNames()
        {
            return _strXmlFilesNames;
        }

        #endregion

        #region Propriétées
        public static XslFileCAD CADData
        {
            get
            {
                // Each read builds a fresh instance, passing id 0.
                return new XslFileCAD((int)Id.CADData);
            }
        }

        #endregion

        #region enums

        protected enum Id
        {
            CADData = 0
        }
        #endregion
    }
}
