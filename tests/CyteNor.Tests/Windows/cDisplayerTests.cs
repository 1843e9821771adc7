/*
 * Tests the program's wait screens, progress windows, message manager and its RTF, image and
 * row-colour helpers. Private controls are read by field name through Get from the reflection
 * base. Modal message boxes are answered by timers that WhenDialogOpens sets before the blocking
 * call. Forms that need a parent are shown over the _host form, which the base class disposes
 * after each test.
 */
using System.Drawing;
using System.Windows.Forms;
using CyteNor.Common.Core;
using CyteNor.Common.Windows;
using CyteNor.Common.Windows.BAL;
using CyteNor.Common.Windows.Forms;
using Xunit;

namespace CyteNor.Tests.Windows
{
    /// <summary>
    /// Wait screens and messages. The displayers' ShowMessageBox reads the application object,
    /// which these tests do not install, so it is not run here.
    /// </summary>
    public class cDisplayerTests : cWinTest
    {
        [Fact]
        public void ProgressFormShowsTheStepsOfATask()
        {
            ProgressForm frm = new ProgressForm(ProgressForm.SCREEN_POSITION.TOP_LEFT);
            IProgressionDisplayer disp = frm;
            disp.showDisplayer();
            disp.SetTitleText("Import des actes");
            // A null step text leaves the label at its default "Travail en cours...", as checked
            // further down.
            disp.SetStepTextLabel(null);
            ProgressBar bar = Get<ProgressBar>(frm, "pbrExtraction");

            // In ProgressForm the first argument is the maximum and the second the start value.
            // (3, 10, 3) means Minimum 3, Maximum 10 and Value 3.
            disp.ResetProgression(10, 3);
            Assert.Equal(new[] { 3, 10, 3 }, new[] { bar.Minimum, bar.Maximum, bar.Value });
            // The value is counted up from the start value: 3 + 5 = 8.
            disp.IncreaseProgression(5);
            Assert.Equal(8, bar.Value);
            // 8 + 5 = 13 is held at the maximum 10, and a further increase of 0 leaves it there.
            disp.IncreaseProgression(5);
            disp.IncreaseProgression(0);
            Assert.Equal(10, bar.Value);
            Assert.Equal("Import des actes", frm.Text);
            Assert.Equal("Travail en cours...", Get<Label>(frm, "lblStep").Text);

            disp.hideDisplayer();
            Assert.False(frm.Visible);
            frm.Dispose();
        }

        [Fact]
        public void ProcessingDisplayerCountsFromItsStartValue()
        {
            frmProcessingDisplayer frm = new frmProcessingDisplayer();
            IWaitDisplay wait = frm;
            IProgressionDisplayer disp = frm;
            wait.StrTitle = "Traitement";
            wait.StrText = "Calcul des droits";
            // The folder does not exist, and the form is still expected to show.
            wait.StrBackgroundPicturesDirectory = "/nonexistent";
            // The host is shown first because showDisplayer is given it as the parent window.
            _host.Show();
            disp.showDisplayer(_host);
            ProgressBar bar = Get<ProgressBar>(frm, "progressBarProcess");

            // This displayer takes its arguments in the other order from ProgressForm: the start
            // value is 5 and the cap is 20.
            disp.ResetProgression(5, 20);
            Assert.Equal(5, bar.Value);
            disp.IncreaseProgression(3);
            Assert.Equal(8, bar.Value);
            // 8 + 100 is held at the cap, 20.
            disp.IncreaseProgression(100);
            Assert.Equal(20, bar.Value);
            Assert.Equal("Calcul des droits", Get<Label>(frm, "lblText").Text);
            Assert.Equal("Traitement", frm.Text);
            // Closing disposes the form rather than only hiding it.
            wait.CloseDisplayer();
            Assert.True(frm.IsDisposed);
        }

        [Fact]
        public void WaitScreenShowsItsMessageUntilStopped()
        {
            frmProcessingDisplayer.StartWait();
            frmProcessingDisplayer.SetNewMessage("Envoi en cours");
            // StartWait returns no form, so the shared wait screen is read from its private static
            // field. This read is only valid between StartWait and StopWait.
            frmProcessingDisplayer frm = (frmProcessingDisplayer)typeof(frmProcessingDisplayer).GetField("_frmWait", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            Assert.True(frm.Visible);
            Assert.Equal("Envoi en cours", frm.StrText);
            frmProcessingDisplayer.StopWait();
            Assert.True(frm.IsDisposed);
        }

        [Fact]
        public void MessageManagerReturnsTheButtonClicked()
        {
            IMessageManager mgr = new cMessageBoxMessageManager();
            // The timer must be set before the prompt, because the prompt blocks until the box is
            // answered. It acts once and stops, so each prompt needs its own call.
            WhenDialogOpens(box => ClickButton(box, "Cancel"));
            Assert.Equal(MessageResult.Cancel, mgr.PromptMessageToUser("Supprimer ?", "Acte", MessageUserActions.OKCancel, MessageUserDefaultActionResponse.DefaultIsAction2, MessageUserImageType.Warning, _host));
            WhenDialogOpens(box => ClickButton(box, "OK"));
            Assert.True(mgr.SendMessageToUser("Enregistré"));
        }

        [Fact]
        public void RtfImageAndRowColourHelpers()
        {
            string strRtf = cConvertRtf.AsciiToRtf("Acte de vente");
            Assert.StartsWith("{\\rtf", strRtf);
            // Mono ends the text with the last paragraph mark.
            Assert.Equal("Acte de vente", cConvertRtf.RtfToAscii(strRtf).TrimEnd('\n'));

            Bitmap bmp = new Bitmap(2, 1);
            bmp.SetPixel(0, 0, Color.Red);
            bmp.SetPixel(1, 0, Color.Blue);
            Image img = bmp;
            // The image is passed by ref and replaced with a new bitmap. The red pixel at (0,0)
            // ends with alpha 0, the blue one keeps its colour, and the source bitmap stays
            // unchanged.
            cImgManager.makeTransparent(ref img);
            Assert.NotSame(bmp, img);
            Assert.Equal(0, ((Bitmap)img).GetPixel(0, 0).A);
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)img).GetPixel(1, 0).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(0, 0).ToArgb());

            // Index 4 gets the alternate colour and -1 the plain window colour. This matches rows
            // 0 and 1 in the search form test.
            Assert.Equal(cControlsManager.AlternateRowColor, cControlsManager.getRowColor(4));
            Assert.Equal(SystemColors.Window, cControlsManager.getRowColor(-1));
        }
    }
}
