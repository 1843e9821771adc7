using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CyteNor.Tests.Windows
{
    /// <summary>
    /// Base of the WinForms tests: French culture (the controls read and write d/M/y dates and
    /// decimal commas), a shown host form, and access to the designer fields and handlers.
    /// </summary>
    [Collection("Windows")]
    public abstract class cWinTest : IDisposable
    {
        protected readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        protected readonly Form _host = new Form();

        protected cWinTest()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
        }

        public void Dispose()
        {
            _host.Dispose();
            Thread.CurrentThread.CurrentCulture = _culture;
        }

        /// <summary>
        /// Puts the control on the shown host form.
        /// </summary>
        protected T Host<T>(T pControl) where T : Control
        {
            _host.Controls.Add(pControl);
            _host.Show();
            return pControl;
        }

        protected static T Get<T>(object pTarget, string pStrName)
        {
            for (Type t = pTarget.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(pStrName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(pTarget);
            }
            throw new MissingFieldException(pStrName);
        }

        /// <summary>
        /// Runs a non-public method, as the event it handles would.
        /// </summary>
        protected static object Call(object pTarget, string pStrName, params object[] pArgs)
        {
            for (Type t = pTarget.GetType(); t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == pStrName && m.GetParameters().Length == pArgs.Length)
                    {
                        try { return m.Invoke(pTarget, pArgs); }
                        catch (TargetInvocationException e) { throw e.InnerException; }
                    }
                }
            }
            throw new MissingMethodException(pStrName);
        }

        /// <summary>
        /// Acts on the next modal window (dialog or message box) that this thread opens.
        /// </summary>
        protected static void WhenDialogOpens(Action<Form> pAction)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form frm in new ArrayList(Application.OpenForms))
                {
                    if (frm.Modal && frm.Visible && !frm.InvokeRequired)
                    {
                        timer.Stop();
                        timer.Dispose();
                        pAction(frm);
                        return;
                    }
                }
            };
            timer.Start();
        }

        protected static void ClickButton(Control pParent, string pStrText)
        {
            foreach (Control ctrl in new ArrayList(pParent.Controls))
            {
                if (ctrl is Button && ctrl.Text == pStrText) { ((Button)ctrl).PerformClick(); return; }
                ClickButton(ctrl, pStrText);
            }
        }

        /// <summary>
        /// Stand-in for an interface the program's caller hands in: each call goes to the handler
        /// with the method name and arguments.
        /// </summary>
        protected class cFake<T> : RealProxy
        {
            private readonly Func<string, object[], object> _handler;

            private cFake(Func<string, object[], object> pHandler) : base(typeof(T)) { _handler = pHandler; }

            public static T Create(Func<string, object[], object> pHandler)
            {
                return (T)new cFake<T>(pHandler).GetTransparentProxy();
            }

            public override IMessage Invoke(IMessage pMessage)
            {
                IMethodCallMessage call = (IMethodCallMessage)pMessage;
                return new ReturnMessage(_handler(call.MethodName, call.InArgs), null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
