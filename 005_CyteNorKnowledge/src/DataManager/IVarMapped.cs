using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.DataManager
{
    
        /// <summary>
        /// Interface definissant les methodes et les attributs d'une variable mappee..
        /// </summary>
        public interface IVarMapped : IVar ,ISerializeBase
        {
            /// <summary>
            /// A mapped variable is itself an IVar that also holds the embedded variables added
            /// here.
            /// </summary>
            void AddVar(IVar pEmbeddedVar);

            void ReleaseVars();
        }
    
}
