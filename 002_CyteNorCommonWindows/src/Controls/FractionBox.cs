/*
 * Shows a fraction in a centered TextBox while storing the numerator and denominator as nullable
 * doubles with their own number formats. Text assignments and focus loss parse the text through
 * cMaths.ExtractFractionParts, and _Refresh then rewrites the display as "numerator / denominator"
 * or, when either part is missing, as a lone "/" placeholder in ForeColorDivide that empties while
 * the box has focus. _bolCancelEvents keeps the base TextChanged and ForeColorChanged events from
 * firing for writes made by _Refresh itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CyteNor.Common.Calculation;

namespace CyteNor.Common.Windows.Controls
{
	/// <summary>
	/// This class inherits from TextBox and provides the possibility to handle a numerator and a denominator by using a simple string.
	/// </summary>
	public class FractionBox : TextBox
	{
		private struct _DEFAULT_VALUES
		{
			/// <summary>
			/// Colors cannot be const, so the divide color is static readonly.
			/// </summary>
			public const HorizontalAlignment	TEXT_ALIGN		= HorizontalAlignment.Center;

			public static readonly Color		FORECOLOR_DIVIDE	= Color.Gray;
		}

		#region Private Properties
		private Double?			_dDenominator									= null;
		private String			_strDenominatorDecimalDigitsFormat				= null;
		private Double?			_dNumerator										= null;
		private String			_strNumeratorDecimalDigitsFormat				= null;
		/// <summary>
		/// Color chosen by the user, kept apart from base.ForeColor, which _Refresh switches
		/// between this and the divide color.
		/// </summary>
		private Color			_foreColor;
		private Color			_foreColorDivide;
		private Boolean			_bolCancelEvents								= false;
		#endregion

		#region Constructors
		public FractionBox()
			: base()
		{
			_foreColor					= base.ForeColor;
			_foreColorDivide			= FractionBox._DEFAULT_VALUES.FORECOLOR_DIVIDE;

			_dNumerator					= null;
			_strNumeratorDecimalDigitsFormat = null;
			_dDenominator				= null;
			_strDenominatorDecimalDigitsFormat = null;

			// Starts with no parts, showing the placeholder.
			base.Text					= "/";
			base.ForeColor				= _foreColorDivide;
			base.TextAlign				= FractionBox._DEFAULT_VALUES.TEXT_ALIGN;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// With pBolAlterText false only the color is updated, leaving the text and caret as typed.
		/// </summary>
		private void				_Refresh(Boolean pBolAlterText)
		{
			_bolCancelEvents		= true;

			if(!_dNumerator.HasValue || !_dDenominator.HasValue)
			{
				base.ForeColor		= _foreColorDivide;

				if(pBolAlterText)
					base.Text		= (Focused ? "" : "/");
			}
			else
			{
				base.ForeColor		= _foreColor;

				if(pBolAlterText)
					base.Text		= String.Format("{0} / {1}", _dNumerator.Value.ToString(_strNumeratorDecimalDigitsFormat), _dDenominator.Value.ToString(_strDenominatorDecimalDigitsFormat));
			}

			_bolCancelEvents		= false;

			Invalidate();
		}
		#endregion

		#region Public Methods
		public override string		ToString()
		{
			// Empty unless both parts are set; 3 and 4 with null formats give "3 / 4".
			if(!_dNumerator.HasValue || !_dDenominator.HasValue)
				return String.Empty;

			return (String.Format("{0} / {1}", _dNumerator.Value.ToString(_strNumeratorDecimalDigitsFormat), _dDenominator.Value.ToString(_strDenominatorDecimalDigitsFormat)));
		}
		#endregion

		#region Properties

		public Double?				Denominator
		{
			get
			{
				return _dDenominator;
			}
			set
			{
				// Null or zero clears the denominator, which turns the display back to the
				// placeholder.
				if(!value.HasValue || value == 0)
				{
					_dDenominator	= null;
				}
				else if(value < 0)
				{
					// The denominator must always be positive
					_dNumerator		= (_dNumerator.HasValue ? -_dNumerator : _dNumerator);
					// A negative denominator moves its sign to the numerator: 3 over -4 is stored
					// as -3 over 4.
					_dDenominator	= (value.HasValue ? -value : value);
				}
				else
				{
					_dDenominator	= value;
				}

				_Refresh(true);
			}
		}

		public override Color		ForeColor
		{
			get
			{
				// Returns the user color even while the placeholder is drawn in the divide color.
				return _foreColor;
			}
			set
			{
				_foreColor			= value;

				_Refresh(false);
			}
		}

		[Category("CyteNor")]
		[Description("Foreground color used to draw the divide character when the Text is empty and the control doesn't have the focus.")]
		public Color				ForeColorDivide
		{
			get
			{
				return _foreColorDivide;
			}
			set
			{
				_foreColorDivide	= value;

				_Refresh(false);
			}
		}
		public void					ResetForeColorDivide()
		{
			ForeColorDivide			= FractionBox._DEFAULT_VALUES.FORECOLOR_DIVIDE;
		}
		private Boolean				ShouldSerializeForeColorDivide()
		{
			return (!FractionBox._DEFAULT_VALUES.FORECOLOR_DIVIDE.Equals(_foreColorDivide));
		}

		public Double?				Numerator
		{
			get
			{
				return _dNumerator;
			}
			set
			{
				if(!value.HasValue)
				{
					_dNumerator		= null;
				}
				else
				{
					_dNumerator		= value;
				}

				_Refresh(true);
			}
		}

		public override string		Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				// The text is not stored as given; it is parsed into parts and _Refresh writes the
				// formatted form.
				cMaths.ExtractFractionParts(value, out _dNumerator, out _strNumeratorDecimalDigitsFormat, out _dDenominator, out _strDenominatorDecimalDigitsFormat);

				_Refresh(true);
			}
		}

		[DefaultValue(FractionBox._DEFAULT_VALUES.TEXT_ALIGN)]
		public new HorizontalAlignment TextAlign
		{
			get
			{
				return base.TextAlign;
			}
			// Assignments are ignored, so alignment stays centered.
			set
			{
				// Not allowed to change the HorizontalAlignment
			}
		}
		#endregion

		#region Event Handlers
		protected override void		OnForeColorChanged(EventArgs e)
		{
			// Color changes made by _Refresh do not raise ForeColorChanged.
			if(!_bolCancelEvents)
				base.OnForeColorChanged(e);

			_Refresh(false);
		}
		protected override void		OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);

			// Clears the placeholder on entry so the user types into an empty box; a complete
			// fraction stays as shown.
			_Refresh(true);
		}
		protected override void		OnLostFocus(EventArgs e)
		{
			base.OnLostFocus (e);

			// Typed text is parsed only here, then redisplayed in formatted form or as the
			// placeholder.
			cMaths.ExtractFractionParts(base.Text, out _dNumerator, out _strNumeratorDecimalDigitsFormat, out _dDenominator, out _strDenominatorDecimalDigitsFormat);

			_Refresh(true);
		}
		protected override void		OnTextChanged(EventArgs e)
		{
			if(!_bolCancelEvents)
				base.OnTextChanged(e);

			// Recolors from the stored parts without rewriting the text, so typing is not
			// overwritten; the parts reflect the last parse, not the keystrokes since.
			_Refresh(false);
		}
		#endregion
	}
}
