using System;
using System.Collections;
using System.Windows.Forms;

namespace CyteNor.Tests.Windows
{
    /// <summary>
    /// Base of the WinForms tests: a shown host form, and the modal windows it opens.
    /// </summary>
    public abstract class cWinTest : cReflectionTest, IDisposable
    {
        protected readonly Form _host = new Form();

        public void Dispose()
        {
            _host.Dispose();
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
    }
}
