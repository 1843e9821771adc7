/*
 * Abstract base that implements IApplicationBoFolder on top of cApplicationBoFolderBase. It leaves
 * every path and the CEE country list to subclasses and adds only a Current accessor typed to the
 * interface.
 */
using System;

using CyteNor.Common.Core;
using CyteNor.Common.Countries;
using CyteNor.Common.Money;
using CyteNor.Common.IO;
using CyteNor.Common.Exceptions;
using CyteNor.Common.Trace;

namespace CyteNor.Knowledge
{
	/// <summary>
	/// Application Folder
	/// </summary>
	[Serializable]
    public abstract class cApplicationBoFolder : cApplicationBoFolderBase, IApplicationBoFolder
	{
        #region Properties' Definition
        public static new IApplicationBoFolder Current
        {
            // The cast throws InvalidCastException if the base's current instance is not a
            // cApplicationBoFolder; cActeApplicationBoFolder.Current casts this result again.
            get { return (cApplicationBoFolder)cApplicationBoFolderBase.Current; }
        }
        public abstract string strLocalVolumePath { get; }
		public abstract string strServerVolumePath { get; }
		#endregion
		#region My Functions
        public abstract string strGetCyteNorPath();
		public abstract string strGetCyteNorPath(string pStrSeverVolumePath);
		
		public abstract string strGetGuptaPath();
		public abstract string strGetGuptaPath(string pStrServerVolumePath);

        public abstract cListPaysCee GetCeeCountriesList();
		#endregion
    }
}
