/*
 * Builds fixed lookup tables of back and fore colors for grid cells. The first table is keyed by
 * alternating row, then by read-only state. A second table holds selection colors keyed by
 * alternating row only. The second constructor computes the read-only colors itself by scaling the
 * editable ones through _Gamma, instead of taking them as arguments.
 */
namespace CyteNor.Common.Drawing {
    using System.Drawing;
    using System.Collections.Generic;

    public class cDefaultCellColors {
        /// <summary>
        /// The outer key is true for an alternating row, and the inner key is true for a read-only
        /// cell. Each inner dictionary holds exactly the two entries false and true.
        /// </summary>
        private Dictionary<bool, Dictionary<bool, cCellColor>> _dicDicCellColors;


        // Gestion des couleurs sélection
        Dictionary<bool , cCellColor> _dicSelectionCellColors;



		/// <summary>
		/// 
		/// </summary>
		/// <param name="pDefaultEditableBackColor"></param>
		/// <param name="pDefaultEditableForeColor"></param>
		/// <param name="pDefaultReadOnlyBackColor"></param>
		/// <param name="pDefaultReadOnlyForeColor"></param>
		/// <param name="pAlternatingEditableBackColor"></param>
		/// <param name="pAlternatingEditableForeColor"></param>
		/// <param name="pAlternatingReadOnlyBackColor"></param>
		/// <param name="pAlternatingReadOnlyForeColor"></param>
        /// <param name="pDefaultEditableSelectionBackColor">couleur de fond de la cellule sélectionnée</param>
        /// <param name="pDefaultEditableSelectionForeColor">couleur du texte de la cellule sélectionnée</param>
        /// <param name="pAlternatingEditableSelectionBackColor">couleur de fond de la cellule sélectionnée en mode alterné</param>
        /// <param name="pAlternatingEditableSelectionForeColor">couleur du texte de la cellule sélectionnée en mode alterné</param>
		public cDefaultCellColors(Color pDefaultEditableBackColor, Color pDefaultEditableForeColor, 
                                    Color pDefaultReadOnlyBackColor, Color pDefaultReadOnlyForeColor,	
									Color pAlternatingEditableBackColor, Color pAlternatingEditableForeColor, 
                                    Color pAlternatingReadOnlyBackColor, Color pAlternatingReadOnlyForeColor,
                                    Color pDefaultEditableSelectionBackColor    , Color pDefaultEditableSelectionForeColor , 
                                    Color pAlternatingEditableSelectionBackColor, Color pAlternatingEditableSelectionForeColor
                                    )                                         
		{
			// Inner dictionaries are added under false for normal rows and true for alternating
			// rows. Within each one, false is the editable pair and true is the read-only pair.
			_dicDicCellColors = new Dictionary<bool, Dictionary<bool, cCellColor>>();

			Dictionary<bool, cCellColor> dicColorsEditable = new Dictionary<bool, cCellColor>();
			dicColorsEditable.Add(false, new cCellColor(pDefaultEditableBackColor, pDefaultEditableForeColor));
			dicColorsEditable.Add(true, new cCellColor(pDefaultReadOnlyBackColor, pDefaultReadOnlyForeColor));
			_dicDicCellColors.Add(false, dicColorsEditable);

			Dictionary<bool, cCellColor> dicColorsAlternating = new Dictionary<bool, cCellColor>();
			dicColorsAlternating.Add(false, new cCellColor(pAlternatingEditableBackColor, pAlternatingEditableForeColor));
			dicColorsAlternating.Add(true, new cCellColor(pAlternatingReadOnlyBackColor, pAlternatingReadOnlyForeColor));
			_dicDicCellColors.Add(true, dicColorsAlternating);


            // gestion des selection de couleur
            _dicSelectionCellColors = new Dictionary<bool, cCellColor>();
            // Selection colors exist only for editable cells. The key is the alternating flag, so
            // read-only cells have no separate selection entry.
            _dicSelectionCellColors.Add(false , new cCellColor(
                                                        pDefaultEditableSelectionBackColor ,
                                                        pDefaultEditableSelectionForeColor ));
            _dicSelectionCellColors.Add(true , new cCellColor(
                                                        pAlternatingEditableSelectionBackColor , 
                                                        pAlternatingEditableSelectionForeColor  ));
		}

		/// <summary>
		/// Instancie la classe pour créer un gradient sur les couleurs de fond
		/// </summary>
		/// <param name="pDefaultEditableBackColor"></param>
		/// <param name="pDefaultEditableForeColor"></param>
		/// <param name="pAlternatingEditableBackColor"></param>
		/// <param name="pAlternatingEditableForeColor"></param>
		/// <param name="pdRatio"></param>
		public cDefaultCellColors(Color pDefaultEditableBackColor, Color pDefaultEditableForeColor, 
                                    Color pAlternatingEditableBackColor, Color pAlternatingEditableForeColor, 
                                    Color pDefaultEditableSelectionBackColor    , Color pDefaultEditableSelectionForeColor , 
                                    Color pAlternatingEditableSelectionBackColor, Color pAlternatingEditableSelectionForeColor,
                                    double pdRatio)
		{
			// Read-only colors are derived rather than passed in. Each editable color is scaled by
			// pdRatio, so a ratio below 1 darkens it and a ratio above 1 lightens it, capped at
			// 255 per channel.
			Color readOnlyBack1 = _Gamma(pDefaultEditableBackColor, pdRatio);
			Color readOnlyFore1 = _Gamma(pDefaultEditableForeColor, pdRatio);
			Color readOnlyBack2 = _Gamma(pAlternatingEditableBackColor, pdRatio);
			Color readOnlyFore2 = _Gamma(pAlternatingEditableForeColor, pdRatio);

			_dicDicCellColors = new Dictionary<bool, Dictionary<bool, cCellColor>>();

			Dictionary<bool, cCellColor> dicColorsEditable = new Dictionary<bool, cCellColor>();
			dicColorsEditable.Add(false, new cCellColor(pDefaultEditableBackColor, pDefaultEditableForeColor));
			dicColorsEditable.Add(true, new cCellColor(readOnlyBack1, readOnlyFore1));
			_dicDicCellColors.Add(false, dicColorsEditable);

			Dictionary<bool, cCellColor> dicColorsAlternating = new Dictionary<bool, cCellColor>();
			dicColorsAlternating.Add(false, new cCellColor(pAlternatingEditableBackColor, pAlternatingEditableForeColor));
			dicColorsAlternating.Add(true, new cCellColor(readOnlyBack2, readOnlyFore2));
			_dicDicCellColors.Add(true, dicColorsAlternating);



            // This is the same selection table as in the first constructor; pdRatio is not applied
            // to selection colors.
            _dicSelectionCellColors = new Dictionary<bool, cCellColor>();
            _dicSelectionCellColors.Add(false , new cCellColor(
                                                        pDefaultEditableSelectionBackColor ,
                                                        pDefaultEditableSelectionForeColor ));
            _dicSelectionCellColors.Add(true , new cCellColor(
                                                        pAlternatingEditableSelectionBackColor , 
                                                        pAlternatingEditableSelectionForeColor  ));


		}

        /// <summary>
        /// Retourne la couleur d'une cellule Sélectionnée
        /// </summary>
        /// <param name="pBolAlternating"></param>
        /// <returns></returns>
        public cCellColor EditableSelectionCellColors ( bool pBolAlternating)
            {
                // Only the keys false and true are ever stored, so any bool argument finds an
                // entry.
                return _dicSelectionCellColors[ pBolAlternating ];
            }
            
		/// <summary>
		/// Multiplies the red, green and blue channels by the ratio, clamps each to 0..255, then
		/// truncates to int. For example, ratio 0.5 turns R 201 into 100.5, then 100. Ratio 1.5
		/// turns 200 into 300, which is clamped to 255. A negative ratio gives 0 on every channel,
		/// which is black.
		/// </summary>
		private static Color _Gamma(Color pColor, double pdRatio)
		{
			double red = pdRatio * pColor.R;
			double green = pdRatio * pColor.G;
			double blue = pdRatio * pColor.B;

			// Clamping keeps each channel inside the range Color.FromArgb accepts; without it, an
			// out-of-range value would make that call throw an ArgumentException.
			red = (red < 0d) ? 0d : (red > 255d) ? 255d : red;
			green = (green < 0d) ? 0d : (green > 255d) ? 255d : green;
			blue = (blue < 0d) ? 0d : (blue > 255d) ? 255d : blue;

			// The three-argument FromArgb sets alpha to 255, so any transparency in the source
			// color is dropped.
			return Color.FromArgb((int)red, (int)green, (int)blue);
		}

		/// <summary>
		/// The first index is the alternating flag and the second is the read-only flag. The
		/// constructor filled all four combinations, so for example [true, false] returns the
		/// alternating editable pair.
		/// </summary>
		public cCellColor this[bool pBolAlternating, bool pBolReadOnly]
		{
			get { return _dicDicCellColors[pBolAlternating][pBolReadOnly]; }
		}
	}
}
