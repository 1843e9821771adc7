/*
 * A NumericUpDown that can be empty. Empty text reads as null through NullableDecimalValue, and
 * every other value property reads and writes through it. Each value setter records in _valueMode
 * which property was written last, so the designer's ShouldSerialize methods persist only that
 * one. Key handling lets through digits, one leading minus sign, a decimal separator rewritten to
 * the current culture's, and the navigation keys.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;

using CyteNor.Common.Code;

#endregion

namespace CyteNor.Common.Windows.Controls
{
	public class CustomizedNumericUpDown : NumericUpDown
	{
		#region Private constants

		private const decimal _DEFAULT_MAXIMUM = Decimal.MaxValue;
		private static readonly decimal? _DEFAULT_VALUE = 0;
		private const HorizontalAlignment _DEFAULT_TEXTALIGN = HorizontalAlignment.Right;

		private const string _CYTENOR = "CyteNor";

		/// <summary>
		/// Keys that pass through besides digits, the minus sign and separators.
		/// </summary>
		private static readonly Keys[] _GRANTED_KEYS = new Keys[] { Keys.Back, Keys.Delete, Keys.Home, Keys.End, Keys.Left, Keys.Right, Keys.Up, Keys.Down };

		#endregion

		#region Private types

		private enum _eValueMode
		{
			DECIMAL,
			INTEGER,
			NULLABLE_DECIMAL,
			NULLABLE_INTEGER
		}

		#endregion

		#region Private fields

		/// <summary>
		/// The value property written last. It picks which ShouldSerialize method returns true, so
		/// designer code writes only one value property.
		/// </summary>
		private _eValueMode _valueMode;

		#endregion

		#region Contructors

		public CustomizedNumericUpDown()
			: base()
		{
			Maximum = _DEFAULT_MAXIMUM;
			TextAlign = _DEFAULT_TEXTALIGN;
			_valueMode = _eValueMode.NULLABLE_DECIMAL;
			NullableDecimalValue = _DEFAULT_VALUE;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Math.Round uses banker's rounding here, so 2.5 gives 2 and 3.5 gives 4.
		/// </summary>
		private static int? _decimalToInt(decimal? pdecValue)
		{
			if (!pdecValue.HasValue)
			{
				return null;
			}

			// A value outside the int range is clamped, as the value setter clamps to the range.
			return (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, Math.Round(pdecValue.Value, 0)));
		}

		#endregion

		#region public properties

		#region DecimalValue

		[Category(_CYTENOR)]
		public decimal DecimalValue
		{
			get
			{
				// An empty box reads as Minimum.
				return NullableDecimalValue ?? Minimum;
			}
			set
			{
				NullableDecimalValue = value;
				// This must come after the assignment, because the NullableDecimalValue setter
				// resets the mode to NULLABLE_DECIMAL.
				_valueMode = _eValueMode.DECIMAL;
			}
		}

		public virtual void ResetDecimalValue()
		{
			ResetNullableDecimalValue();
		}

		private bool ShouldSerializeDecimalValue()
		{
			return _valueMode == _eValueMode.DECIMAL;
		}

		#endregion

		#region IntegerValue

		[Category(_CYTENOR)]
		public int IntegerValue
		{
			get
			{
				return _decimalToInt(NullableDecimalValue) ?? (int)Minimum;
			}
			set
			{
				NullableDecimalValue = value;
				_valueMode = _eValueMode.INTEGER;
			}
		}

		public virtual void ResetIntegerValue()
		{
			ResetNullableDecimalValue();
		}

		private bool ShouldSerializeIntegerValue()
		{
			return _valueMode == _eValueMode.INTEGER;
		}

		#endregion

		#region Maximum

		public decimal Maximum
		{
			get
			{
				return base.Maximum;
			}
			set
			{
				base.Maximum = value;
			}
		}

		public virtual void ResetMaximum()
		{
			Maximum = _DEFAULT_MAXIMUM;
		}

		private bool ShouldSerializeMaximum()
		{
			return Maximum != _DEFAULT_MAXIMUM;
		}

		#endregion

		#region NullableDecimalValue

		[Category(_CYTENOR)]
		public decimal? NullableDecimalValue
		{
			get
			{
				// The text, not base.Value, decides emptiness. After the text is cleared,
				// base.Value still holds the old number.
				return (String.IsNullOrEmpty(Text) ? null : (decimal?)base.Value);
			}
			set
			{
				if (!value.HasValue)
				{
					Text = "";
				}
				else
				{
					// For an equal value, base.Value is first moved to the other bound, so the
					// assignment below always sets a value different from the one it holds. For
					// example, with the text empty, base.Value 5 and a new value of 5, base goes
					// to Minimum and then back to 5.
					if (value.Value == base.Value)
					{
						if (base.Value == Minimum)
						{
							base.Value = Maximum;
						}
						else
						{
							base.Value = Minimum;
						}
					}
					// Out-of-range input is clamped. With Minimum 0, setting -3 stores 0.
					if (value.Value <= Minimum)
					{
						base.Value = Minimum;
					}
					else if (value.Value >= Maximum)
					{
						base.Value = Maximum;
					}
					else
					{
						base.Value = value.Value;
					}
				}
				// The IntegerValue, DecimalValue and NullableIntegerValue setters overwrite this
				// mode after calling here.
				_valueMode = _eValueMode.NULLABLE_DECIMAL;
			}
		}

		public virtual void ResetNullableDecimalValue()
		{
			NullableDecimalValue = _DEFAULT_VALUE;
		}

		private bool ShouldSerializeNullableDecimalValue()
		{
			return _valueMode == _eValueMode.NULLABLE_DECIMAL;
		}

		#endregion

		#region NullableIntegerValue

		[Category(_CYTENOR)]
		public int? NullableIntegerValue
		{
			get
			{
				int? dValue = _decimalToInt(Value);
				// A rounded value below Minimum reads as null. With Minimum 0.5, a value of 0.5
				// rounds to 0 and gives null. An empty box yields null as well.
				return ((decimal?)dValue < Minimum ? null : dValue);
			}
			set
			{
				NullableDecimalValue = (value.HasValue ? value.Value : (decimal?)null);
				_valueMode = _eValueMode.NULLABLE_INTEGER;
			}
		}

		public virtual void ResetNullableIntegerValue()
		{
			ResetNullableDecimalValue();
		}

		private bool ShouldSerializeNullableIntegerValue()
		{
			return _valueMode == _eValueMode.NULLABLE_INTEGER;
		}

		#endregion

		#region TextAlign

		/// <summary>
		/// Matches the constructor's default, so the designer writes TextAlign only when it differs
		/// from Right.
		/// </summary>
		[DefaultValue(_DEFAULT_TEXTALIGN)]
		public new HorizontalAlignment TextAlign
		{
			get
			{
				return base.TextAlign;
			}
			set
			{
				base.TextAlign = value;
			}
		}

		#endregion

		#endregion

		#region Private properties

		#region Value

		/// <summary>
		/// Inside this class, Value means this nullable wrapper, which is why base.Value is written
		/// wherever the underlying decimal is meant.
		/// </summary>
		private decimal? Value
		{
			get
			{
				return NullableDecimalValue;
			}
			set
			{
				NullableDecimalValue = value;
			}
		}

		#endregion

		#endregion

		#region Protected methods

		protected override void OnTextBoxKeyDown(object source, KeyEventArgs e)
		{
			// The base handler runs first. The checks below only decide whether to suppress the
			// key press.
			base.OnTextBoxKeyDown(source, e);

			char cChar = cWin32Api.GetAsciiCharacter((int)e.KeyCode, e.KeyValue);

			if (('0' <= cChar) && (cChar <= '9'))
			{
				return;
			}
			if ((cChar == '.') || (cChar == ','))
			{
				// Both '.' and ',' are swallowed. When the caret follows an integer and only
				// digits follow the selection, the selection is replaced by the culture's
				// separator. For example, "12" with the caret at 2 under a comma culture becomes
				// "12," with the caret at 3. A second separator fails the left-part pattern.
				e.SuppressKeyPress = true;

				TextBox oTextBox = source as TextBox;
				if (oTextBox != null)
				{
					if (oTextBox.SelectionStart > 0)
					{
						string sLeftPart = oTextBox.Text.Substring(0, oTextBox.SelectionStart);
						string sRightPart;
						if (oTextBox.SelectionStart + oTextBox.SelectionLength < oTextBox.Text.Length)
						{
							sRightPart = oTextBox.Text.Substring(oTextBox.SelectionStart + oTextBox.SelectionLength);
						}
						else
						{
							sRightPart = String.Empty;
						}
						if (Regex.IsMatch(sLeftPart, @"^-?[0-9]+$") && Regex.IsMatch(sRightPart, @"^[0-9]*$"))
						{
							oTextBox.Text =
								String.Format("{0}{1}{2}",
									sLeftPart,
									CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator,
									sRightPart);
							oTextBox.Select(sLeftPart.Length + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.Length, 0);
						}
					}
				}
			}
			else if (cChar == '-')
			{
				TextBox oTextBox = source as TextBox;
				// The minus sign is allowed only at position 0, and only when the text has none
				// yet.
				if ((oTextBox != null) && (oTextBox.SelectionStart == 0))
				{
					if (!oTextBox.Text.Contains("-"))
					{
						// Ok beginning of a negative number
						return;
					}
				}

				e.SuppressKeyPress = true;
			}
			else
			{
				foreach (Keys enKey in _GRANTED_KEYS)
				{
					if (e.KeyCode == enKey)
					{
						return;
					}
				}
				// Any key not in the list, such as a letter, is suppressed.
				e.SuppressKeyPress = true;
			}
		}

		#endregion
	}
}
