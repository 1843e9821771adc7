/*
 * Immutable pair of background and foreground colours, fixed in the constructor and exposed only
 * through getters.
 */
using System.Drawing;

namespace CyteNor.Common.Drawing
{
    public class cCellColor
    {
        private Color _BackColor;

        private Color _ForeColor;

        public cCellColor(Color pBackColor, Color pForeColor)
        {
            _BackColor = pBackColor;

            _ForeColor = pForeColor;
            
        }

        public Color BackColor{
            get{return _BackColor;}
        }

        public Color ForeColor{
            get{return _ForeColor;}
        }
    }
}
