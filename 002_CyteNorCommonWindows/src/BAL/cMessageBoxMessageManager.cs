/*
 * Shows messages to the user through the Windows Forms MessageBox and picks folders through a
 * FolderBrowserDialog. Each SendMessageToUser and PromptMessageToUser overload fills in defaults
 * (OK button, first button as default, no owner window, and the Information icon for the send
 * variants) and forwards, directly or through other overloads, to the six-argument
 * PromptMessageToUser. That method maps each library enum to its MessageBox counterpart and turns
 * the dialog result back into a MessageResult through its integer value.
 */
using System;
using System.Windows.Forms;
using CyteNor.Common.Core;

namespace CyteNor.Common.Windows.BAL
{
    [Serializable()]
    public sealed class cMessageBoxMessageManager : IMessageManager
    {
        public bool SendMessageToUser(string pStrMessage)
        {
            return SendMessageToUser(pStrMessage, string.Empty);
        }
        public bool SendMessageToUser(string pStrMessage, string pStrTitle)
        {
            return SendMessageToUser(pStrMessage, pStrTitle, null);
        }
        public bool SendMessageToUser(string pStrMessage, string pStrTitle, IWin32Window pMsgOwner)
        {
            PromptMessageToUser(pStrMessage, pStrTitle, MessageUserActions.OK, MessageUserDefaultActionResponse.DefaultIsAction1, MessageUserImageType.Information, pMsgOwner);
            // True is returned whatever button the user clicked; the MessageBox result is
            // discarded.
            return true;
        }

        public bool PromptMessageToUser(string pStrMessage, string pStrTitle, MessageUserImageType pImageType)
        {
            PromptMessageToUser(pStrMessage, pStrTitle, MessageUserActions.OK, pImageType);
            return true;
        }
        public MessageResult PromptMessageToUser(string pStrMessage, string pStrTitle, MessageUserActions pActions, MessageUserImageType pImageType)
        {
            return PromptMessageToUser(pStrMessage, pStrTitle, pActions, pImageType, null);
        }
        public MessageResult PromptMessageToUser(string pStrMessage, string pStrTitle, MessageUserActions pActions, MessageUserImageType pImageType, IWin32Window pMsgOwner)
        {
            return PromptMessageToUser(pStrMessage, pStrTitle, pActions, MessageUserDefaultActionResponse.DefaultIsAction1, pImageType, pMsgOwner);
        }
        public MessageResult PromptMessageToUser(string pStrMessage, string pStrTitle, MessageUserActions pActions, MessageUserDefaultActionResponse pDefaultActionResponse, MessageUserImageType pImageType)
        {
            return PromptMessageToUser(pStrMessage, pStrTitle, pActions, pDefaultActionResponse, pImageType, null);
        }
        public MessageResult PromptMessageToUser(string pStrMessage, string pStrTitle, MessageUserActions pActions, MessageUserDefaultActionResponse pDefaultActionResponse, MessageUserImageType pImageType, IWin32Window pMsgOwner)
        {
            MessageResult result = MessageResult.Cancel;
            MessageBoxButtons messageBoxButtons = GetMessageBoxButtons(pActions);
            MessageBoxDefaultButton messageBoxDefaultButton = GetMessageBoxDefaultButton(pDefaultActionResponse);
            MessageBoxIcon messageBoxIcon = GetMessageBoxIcon(pImageType);
            // The DialogResult is passed to TryConvert as its integer value (for example 6 for
            // Yes), so the conversion depends on numbers, not member names.
            MessageResult.TryConvert((int)MessageBox.Show(pMsgOwner, pStrMessage, pStrTitle, messageBoxButtons, messageBoxIcon, messageBoxDefaultButton), out result);
            return result;
        }

        public string PromptClientFolderBrowser(string pStrMessage, string pStrTitle, string pStrRootFolder)
        {
            System.Windows.Forms.FolderBrowserDialog browserDialog = new System.Windows.Forms.FolderBrowserDialog();
            // Message comes first, then title: message "Pick a folder" with title "Export" gives
            // "Pick a folder : Export".
            browserDialog.Description = string.Format("{1} : {0}", pStrTitle, pStrMessage);
            try
            {
                // A failure while setting the start folder is only logged, so the dialog still
                // opens.
                browserDialog.SelectedPath = pStrRootFolder;
            }
            catch (Exception e)
            {
                cLogFile.Current.Trace(e);
            }
            // The dialog result is not checked: whatever SelectedPath holds when the dialog closes
            // is returned, whether the user confirmed or cancelled.
            browserDialog.ShowDialog();
            return browserDialog.SelectedPath;
        }

        #region === Private Function ===

        /// <summary>
        /// Maps by member name: an image type whose name matches a MessageBoxIcon member (such as
        /// Information) gives that icon; Enum.Parse throws on any other name and the catch yields
        /// None, so the box shows no icon.
        /// </summary>
        private MessageBoxIcon GetMessageBoxIcon(MessageUserImageType pImageType)
        {
            MessageBoxIcon result;
            try
            {
                result = (MessageBoxIcon)Enum.Parse(typeof(MessageBoxIcon), pImageType.ToString());
            }
            catch
            {
                result = MessageBoxIcon.None;
            }
            return result;
        }
        /// <summary>
        /// DefaultIsAction1 selects the first button, DefaultIsAction2 the second, DefaultIsAction3
        /// the third; any other value also yields the first.
        /// </summary>
        private MessageBoxDefaultButton GetMessageBoxDefaultButton(MessageUserDefaultActionResponse pDefaultActionResponse)
        {
            MessageBoxDefaultButton result = MessageBoxDefaultButton.Button1;
            switch (pDefaultActionResponse)
            {
                case MessageUserDefaultActionResponse.DefaultIsAction1: result = MessageBoxDefaultButton.Button1; break;
                case MessageUserDefaultActionResponse.DefaultIsAction2: result = MessageBoxDefaultButton.Button2; break;
                case MessageUserDefaultActionResponse.DefaultIsAction3: result = MessageBoxDefaultButton.Button3; break;
            }
            return result;
        }
        /// <summary>
        /// Same name-based mapping as GetMessageBoxIcon: a value named YesNo would resolve to
        /// MessageBoxButtons.YesNo, while a name with no MessageBoxButtons counterpart falls back
        /// to a single OK button.
        /// </summary>
        private MessageBoxButtons GetMessageBoxButtons(MessageUserActions pActions)
        {
            MessageBoxButtons result;
            try
            {
                result = (MessageBoxButtons)Enum.Parse(typeof(MessageBoxButtons), pActions.ToString());
            }
            catch
            {
                result = MessageBoxButtons.OK;
            }
            return result;
        }

        #endregion
    }
}
