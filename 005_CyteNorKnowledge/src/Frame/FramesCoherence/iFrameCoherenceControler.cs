/*
 * Contract for checking a frame model against a data manager: it returns a pass flag and adds
 * messages to the list passed by reference.
 */
using System.Collections.Generic;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.Knowledge.Frame.FramesCoherence
{
    public interface iFrameCoherenceControler
    {
        bool bolCheckFrameCoherence(string pStrFrameModel, IDataManager pDataManager, ref List<string> pLstCheckResult);
    }
}
