using System;
using CyteNor.Common.Xml;


namespace CyteNor.Knowledge.DataManager
{
       public interface IVarMapperChild : ISerializeBase
        {
            /// <summary>
            /// Equals str.
            /// </summary>
            /// <param name="pStrKey">
            /// The p str key.
            /// </param>
            /// <returns>
            /// Boolean
            /// </returns>
            bool bolKeyEquals(string pStrKey);

            /// <summary>
            /// Each child carries its own key and type. bolKeyEquals compares against that key.
            /// </summary>
            string strGetKey();
            string strGetType();
        }
}
