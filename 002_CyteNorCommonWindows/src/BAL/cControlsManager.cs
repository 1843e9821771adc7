/*
 * Shared colors for forms and grids, and a helper that stripes grid rows by their index.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace CyteNor.Common.Windows.BAL
{
    public class cControlsManager
    {
        public static Color AlternateRowColor = Color.FromArgb(225, 237, 255);
        public static Color RequiredFieldColor = Color.Azure;
        public static Color OkColor = Color.FromArgb(106, 210, 58);
        public static Color CyteNor2005Color = Color.FromArgb(24, 126, 198);

        public static Color getRowColor(int pRowIndex)
        {
            // Even indexes (0, 2, 4) get AlternateRowColor and odd ones get SystemColors.Window; a
            // negative odd index leaves remainder -1, so it also gets Window.
            if ((pRowIndex % 2) == 0)
            {
                return AlternateRowColor;
            }
            else
            {
                return SystemColors.Window;
            }
        }
    }
}
