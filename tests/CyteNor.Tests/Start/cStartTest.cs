/*
 * Sets up the program's application for each test instance and puts things back afterwards. The
 * field initialisers run before the constructor body, so the current factory is captured before
 * Install replaces it, and Dispose restores that captured factory. xUnit creates one instance per
 * test and disposes it afterwards, so every test starts with a new application and an empty
 * message list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteNor.Common.Core;

namespace CyteNor.Tests.Start
{
    /// <summary>
    /// Base of the tests that run with the program's application installed: the application as
    /// Program.Main installs it, with its messages kept instead of shown in message boxes. The
    /// previous factory comes back afterwards.
    /// </summary>
    public abstract class cStartTest : cReflectionTest, IDisposable
    {
        /// <summary>
        /// The program's application; only its messages are recorded.
        /// </summary>
        protected class cTestApplication : cCyteNorApplication, IMessageManager
        {
            /// <summary>
            /// Every message and prompt overload goes through the one-argument SendMessageToUser,
            /// so titles, owners and images are dropped and only the texts are kept, in call order.
            /// </summary>
            public readonly List<string> LstMessages = new List<string>();

            /// <summary>
            /// Returning itself makes the application its own message manager, so no message box is
            /// ever shown.
            /// </summary>
            public override IMessageManager MessageManager { get { return this; } }

            public bool SendMessageToUser(string pStrMessage) { LstMessages.Add(pStrMessage); return true; }
            public bool SendMessageToUser(string pStrMessage, string pStrTitle) { return SendMessageToUser(pStrMessage); }
            public bool SendMessageToUser(string pStrMessage, string pStrTitle, IWin32Window pMsgOwner) { return SendMessageToUser(pStrMessage); }
            public bool PromptMessageToUser(string pStrMessage, string pStrTitle, MessageUserImageType pImageType) { return SendMessageToUser(pStrMessage); }
            /// <summary>
            /// Prompts always answer Ok, so code that asks the user something takes the Ok path
            /// under test.
            /// </summary>
            public MessageResult PromptMessageToUser(string pStrMessage, string pStrTitle, MessageUserActions pActions, MessageUserImageType pImageType) { SendMessageToUser(pStrMessage); return MessageResult.Ok; }
            public MessageResult PromptMessageToUser(string pStrMessage, string pStrTitle, MessageUserActions pActions, MessageUserImageType pImageType, IWin32Window pMsgOwner) { SendMessageToUser(pStrMessage); return MessageResult.Ok; }
            public MessageResult PromptMessageToUser(string pStrMessage, string pStrTitle, MessageUserActions pActions, MessageUserDefaultActionResponse pDefaultActionResponse, MessageUserImageType pImageType) { SendMessageToUser(pStrMessage); return MessageResult.Ok; }
            public MessageResult PromptMessageToUser(string pStrMessage, string pStrTitle, MessageUserActions pActions, MessageUserDefaultActionResponse pDefaultActionResponse, MessageUserImageType pImageType, IWin32Window pMsgOwner) { SendMessageToUser(pStrMessage); return MessageResult.Ok; }
            /// <summary>
            /// No folder is chosen: the browser returns null.
            /// </summary>
            public string PromptClientFolderBrowser(string pStrDescription, string pStrUserAction, string pStrRootFolder) { return null; }
        }

        /// <summary>
        /// Captured by the field initialiser before the constructor's Install call runs.
        /// </summary>
        private readonly cAppBoFolderFactoryBase _previousFactory = cAppBoFolderFactoryBase.Current;
        protected readonly cTestApplication _application = new cTestApplication();

        protected cStartTest()
        {
            cCyteNorApplication.Install(_application);
        }

        /// <summary>
        /// Subclasses that override this must call it, as cStartTests does, or the previous factory
        /// is not restored.
        /// </summary>
        public virtual void Dispose()
        {
            cAppBoFolderFactoryBase.Current = _previousFactory;
        }
    }
}
