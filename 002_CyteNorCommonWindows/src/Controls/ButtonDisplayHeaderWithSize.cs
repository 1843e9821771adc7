namespace CyteNor.Common.Windows.Controls
{
    /// <summary>
    /// Entry of a ButtonDisplayManager: the header whose panel shares the manager's height.
    /// </summary>
    public class ButtonDisplayHeaderWithSize
    {
        private ButtonDisplayHeader _btDisplayHeader;

        public ButtonDisplayHeaderWithSize(ButtonDisplayHeader pBtDisplayHeader)
        {
            _btDisplayHeader = pBtDisplayHeader;
        }

        public ButtonDisplayHeader BtDisplayHeader
        {
            get { return _btDisplayHeader; }
        }
    }
}
