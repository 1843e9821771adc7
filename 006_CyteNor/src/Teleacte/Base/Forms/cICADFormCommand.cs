/*
 * Declares the lifecycle states of a CAD form (loading, loaded, quitting) and the command
 * interface through which managers drive that form and read its state from FormState.
 */
using CyteNor.Common.Windows.Controls;
using CyteNor.Teleacte.Base.Controls;
using CyteNor.Teleacte.Base.Forms;

namespace CyteNor.Teleacte.Base.Forms
{
    public enum EnumCADFormState
    {
        LOADING,
        LOADED,
        QUITTING
    }
}

namespace CyteNor.Teleacte.Base.Manager
{
    public interface ICADFormCommand
    {
        void AddWebBrowser(cGenericWebBrowser webBrowser);

        int GetFormHeight();

        bool IsModified { get; set; }

        EnumCADFormState FormState { get; }

        void RelocateAllSections();

        DSSection CurrentSection { get; set; }

        void SetFocus();
    }
}
