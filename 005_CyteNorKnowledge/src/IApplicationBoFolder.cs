/*
 * Declares installation paths on top of IApplicationBoFolderBase: server and local volume paths,
 * CyteNor and Gupta paths each with an overload taking a server volume path, and the CEE country
 * list.
 */
using CyteNor.Common.Core;
using CyteNor.Common.IO;
using CyteNor.Common.Countries;

namespace CyteNor.Knowledge
{
    /// <summary>
    /// Interface to define BofForlder install
    /// </summary>
    public interface IApplicationBoFolder : IApplicationBoFolderBase
	{
        string strServerVolumePath { get; }
		string strLocalVolumePath { get; }
		
		string strGetCyteNorPath();
		string strGetCyteNorPath(string pStrSeverVolumePath);



		string strGetGuptaPath();
		string strGetGuptaPath(string pStrServerVolumePath);

        cListPaysCee GetCeeCountriesList();
    }
}
