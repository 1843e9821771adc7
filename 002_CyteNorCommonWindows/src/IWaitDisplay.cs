using System.Windows.Forms;

namespace CyteNor.Common.Windows
{
    /// <summary>
    /// Wait screen shown during a long task: title, texts, pictures, show and close.
    /// </summary>
    public interface IWaitDisplay
    {
        string StrTitle { get; set; }
        string StrText { get; set; }
        string StrSubText { get; set; }
        string StrBackgroundPicturesDirectory { get; set; }
        string StrApplicationLogoFilePath { get; set; }

        void ShowDisplayer(bool pBolDisplayState);
        void ShowDisplayer(Form pOwner, bool pBolDisplayState);
        void ShowDisplayer(bool pBolDisplayState, bool pBolFullScreen);
        void ShowDisplayer(Form pOwner, bool pBolDisplayState, bool pBolFullScreen);
        void CloseDisplayer();
    }
}
