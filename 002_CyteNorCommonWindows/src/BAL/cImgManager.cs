#region references
using System.Windows.Forms;
using System.Drawing;
#endregion

namespace CyteNor.Common.Windows.BAL
{
    public class cImgManager
    {
        public cImgManager() { }

        /// <summary>
        /// Fond image transparent en prenant la couleur du premier pixel haut gauche
        /// </summary>
        /// <param name="pImg"></param>
        public static void makeTransparent(ref Image pImg)
        {
            Bitmap objSomeBitmap = new Bitmap(pImg);
            makeTransparent(ref pImg, Color.FromArgb(objSomeBitmap.GetPixel(0, 0).R, objSomeBitmap.GetPixel(0, 0).G, objSomeBitmap.GetPixel(0, 0).B));
        }
        /// <summary>
        /// Fond image transparent en prenant la couleur indiquée
        /// </summary>
        /// <param name="pImg"></param>
        /// <param name="pTransparentColor"></param>
        public static void makeTransparent(ref Image pImg, Color  pTransparentColor)
        {
            // The caller's reference is replaced by a new Bitmap copy with the key colour made
            // transparent. The image object passed in is not modified.
            Bitmap objSomeBitmap = new Bitmap(pImg);
            objSomeBitmap.MakeTransparent(pTransparentColor);
            pImg = objSomeBitmap;
        }
    }
}
