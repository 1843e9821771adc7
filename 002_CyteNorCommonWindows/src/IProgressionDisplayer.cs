using System.Windows.Forms;

using CyteNor.Common.Core;

namespace CyteNor.Common.Windows
{
    /// <summary>
    /// Window that shows the progression of a long task: title, step text, progress bar and the
    /// messages asked of the user meanwhile.
    /// </summary>
    public interface IProgressionDisplayer
    {
        MessageResult ShowMessageBox(string pStrMessage, string pStrTitle, MessageUserActions pButtons, MessageUserImageType pIcon);

        void SetTitleText(string pStrTitle);
        void SetStepTextLabel(string pStrTextLabel);
        string StrSubText { get; set; }

        void ResetProgression(int pI32StartValue, int pI32MaxValue);
        void IncreaseProgression();
        void IncreaseProgression(int pI32Increment);
        void ProgressionVisible(bool pBolVisible);

        void showDisplayer();
        void showDisplayer(Form pOwner);
        void hideDisplayer();

        /// <summary>
        /// Window to own the dialogs shown while the displayer is up.
        /// </summary>
        IWin32Window owner { get; }
    }
}
