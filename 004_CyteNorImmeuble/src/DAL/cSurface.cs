using System;
using System.Linq;
using System.Text;
using System.Threading;

namespace CyteNor.Immeuble.DAL
{
	/// <summary>
	/// Classe de surface d'un bien immobilier
	/// </summary>
	public class cSurface
	{
		#region Constantes et membres statiques

		/// <summary>
		/// Les chaines de séparation des nombres «à l'anglo-saxonne» dans la "currentculture".
		/// </summary>
		private static readonly String DECIMAL_SEPARATOR = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
		/// <summary>
		/// Both separators are read once, when the class is first used, from that thread's culture.
		/// Later culture changes do not affect Parse.
		/// </summary>
		private static readonly String THOUSANDS_SEPARATOR = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyGroupSeparator;

		#endregion

		#region Membres

		/// <summary>
		/// Total area in square metres. Every write through I32MCarre keeps it at zero or above.
		/// </summary>
		private int _i32MCarre;

		#endregion

		#region Constructions / Initialisations

		public cSurface(int pI32Hectares, int pI32Ares, int pI32Centiares)
		{
			I32MCarre = ConvertToMCarre(pI32Hectares, pI32Ares, pI32Centiares);
		}

		public cSurface(int pI32MCarre)
		{
			I32MCarre = pI32MCarre;
		}
		#endregion // Constructions / Initialisations

		#region Accesseurs

		/// <summary>
		/// Zero and negative values are stored as 0, so an area is never negative.
		/// </summary>
		public int I32MCarre
		{
			get
			{
				return _i32MCarre;
			}
			set
			{
				if (value > 0)
				{
					_i32MCarre = value;
				}
				else
				{
					_i32MCarre = 0;
				}
			}
		}

		/// <summary>
		/// Ares are the hundreds digits of the m² total. For example, 12345 m² gives 23. The setter
		/// rebuilds the total from hectares and centiares, so a value of 100 or more carries into
		/// hectares.
		/// </summary>
		public int i32A
		{
			get
			{
				int i32Return = _i32MCarre / 100;
				i32Return %= 100;
				return i32Return;
			}
			set
			{
				if (value > 0)
				{
					_i32MCarre = ((i32Ha * 10000) + (value * 100) + i32Ca);
				}
				else
				{
					_i32MCarre = ((i32Ha * 10000) + i32Ca);
				}
			}
		}

		/// <summary>
		/// Centiares are the last two digits of the m² total. The setter keeps everything from the
		/// hundreds upward and adds the value, so 100 or more spills into ares.
		/// </summary>
		public int i32Ca
		{
			get
			{
				int i32Return = _i32MCarre;
				i32Return %= 100;
				return i32Return;
			}
			set
			{
				if (value > 0)
				{
					_i32MCarre = (_i32MCarre / 100 * 100) + value;
				}
				else
				{
					_i32MCarre = (_i32MCarre / 100 * 100);
				}
			}
		}

		/// <summary>
		/// Hectares are the m² total divided by 10000. The setter keeps the remainder below 10000
		/// and replaces only the hectare part.
		/// </summary>
		public int i32Ha
		{
			get
			{
				int i32Return = _i32MCarre / 10000;
				return i32Return;
			}
			set
			{
				if (value > 0)
				{
					_i32MCarre = ((_i32MCarre % 10000) + value * 10000);
				}
				else
				{
					_i32MCarre %= 10000;
				}
			}
		}
		#endregion // Accesseurs
		#region Methodes

		/// <summary>
		/// Example: 1 ha 2 a 3 ca gives 10203 m². The multiplication runs unchecked by default, so
		/// a very large hectare count wraps around.
		/// </summary>
		public static Int32 ConvertToMCarre(Int32 i32Hectares, Int32 i32Ares, Int32 i32Centiares)
		{
			return i32Hectares * 10000 + i32Ares * 100 + i32Centiares;
		}

		public static void ConvertToHaACa(Int32 i32MCarre, out Int32 oi32Hectares, out Int32 oi32Ares, out Int32 oi32Centiares)
		{
			oi32Hectares = i32MCarre / 10000;
			oi32Ares = i32MCarre / 100 % 100;
			oi32Centiares = i32MCarre % 100;
		}

		public static String strConvertToHaACa(Int32 pI32MCarre)
		{
			Int32 i32Hectares = 0;
			Int32 i32Ares = 0;
			Int32 i32Centiares = 0;

			ConvertToHaACa(pI32MCarre, out i32Hectares, out i32Ares, out i32Centiares);

			// Each part is padded to two digits, but hectares above 99 print wider.
			return String.Format("{0:00}/{1:00}/{2:00}", i32Hectares, i32Ares, i32Centiares);
		}

		/// <summary>
		/// L'analyse de la chaine sur des surfaces peut se faire de plusieurs façons :
		/// - Soit la surface est au format HA/A/CA
		/// - Soit la surface est au format M²
		/// Le booléen de sortie mentionne si c'est du M² ou pas.
		/// </summary>
		public static cSurface Parse(string pStrText, out bool pBolMCarre)
		{
			if (String.IsNullOrEmpty(pStrText))
			{
				pBolMCarre = true;
				return new cSurface(0);
			}
			String strText = pStrText.ToLower();

			// Any letter "a" satisfies this test, because "ha" and "ca" both contain it. So any
			// text with an "a" is read as ha/a/ca.
			if (strText.Contains("ha") || strText.Contains("a") || strText.Contains("ca"))
			{
				pBolMCarre = false;
				// "ha" and "ca" must be replaced before "a". Otherwise their "a" would be read as
				// ares too. Each number keeps its unit's letter: "1 ha 2 a 3 ca" becomes
				// "1h/2a/3c/" once spaces are removed.
				strText = strText.Replace("ha", "h/").Replace("ca", "c/").Replace("a", "a/");
			}
			else
			{
				pBolMCarre = true;
				strText = strText.Replace("m²", "").Replace("m2", "");
			}

			// méthode simple et qui marche à 99.99% fin de ne pas renvoyer trop d'erreurs.
			strText = strText.Replace(" ", "");

			if (!String.IsNullOrEmpty(THOUSANDS_SEPARATOR))
			{
				strText = strText.Replace(THOUSANDS_SEPARATOR, "");
			}

			if (!String.IsNullOrEmpty(DECIMAL_SEPARATOR))
			{
				// Everything from the decimal separator onward is dropped. A separator in first
				// position (i32Pos == 0) is left in place.
				int i32Pos = strText.IndexOf(DECIMAL_SEPARATOR);
				if (i32Pos > 0)
				{
					strText = strText.Substring(0, i32Pos);
				}
			}

			String[] strTableauTokens = strText.Split('/');

			Int32 i32Value = 0;

			foreach (String strToken in strTableauTokens)
			{
				Int32 i32Result = 0;
				// A number followed by its unit's letter adds that many hectares, ares or
				// centiares, so "1h" gives 10000 and "2a" gives 200. A bare number shifts the
				// previous total by 100, and a single "450" gives 450. Tokens that do not parse
				// are skipped.
				Int32 i32Unite = strToken.EndsWith("h") ? 10000 : strToken.EndsWith("a") ? 100 : strToken.EndsWith("c") ? 1 : 0;
				if (Int32.TryParse(i32Unite > 0 ? strToken.Remove(strToken.Length - 1) : strToken, out i32Result))
				{
					i32Value = (i32Unite > 0) ? i32Value + i32Result * i32Unite : i32Value * 100 + i32Result;
				}
			}
			return new cSurface(i32Value);
		}
		#endregion

		#region Operators
		/// <summary>
		/// The sum goes through the constructor, so it is clamped at zero like any other area.
		/// </summary>
		public static cSurface operator +(cSurface pSurfaceA, cSurface pSurfaceB)
		{
			return new cSurface(pSurfaceA._i32MCarre + pSurfaceB._i32MCarre);
		}
		#endregion // Operators

		#region Méthodes
		/// <summary>
		/// Convertit la surface sous forme de chaine imprimable à l'utilisateur.
		/// Le format sera «00 ha 00 a 00 ca» non localisé.
		/// </summary>
		/// <returns>La chaine de caractères formatée</returns>
		public String ToStringHaAresCa()
		{
			Int32 i32Hectares, i32Ares, i32Centiares;

			ConvertToHaACa(_i32MCarre, out i32Hectares, out i32Ares, out i32Centiares);

			return String.Format("{0:00} ha {1:00} a {2:00} ca", i32Hectares, i32Ares, i32Centiares);
		}

		/// <summary>
		/// Convertit la surface sous forme de chaine imprimable à l'utilisateur.
		/// Le format sera «0xxx mXX» localisé.
		/// </summary>
		/// <returns>La chaine de caractères formatée</returns>
		public String ToStringMCarre()
		{
			// "N0" uses the current culture's group separator at call time, with no decimals.
			StringBuilder stb = new StringBuilder(_i32MCarre.ToString("N0"));
			stb.Append(" m²");
			return stb.ToString();
		}
		#endregion
	}
}
