/*
 * Wraps a ComboBox of font sizes in a user control that keeps the combobox's font and dimensions
 * and exposes the typed or chosen size as a nullable Single. A KeyDown filter limits typing to
 * sizes from 1 to 99 with a decimal digit after the current culture's separator.
 * SelectedSizeChanged is raised on three paths: picking a list item, pressing Return, or leaving
 * the box after the text changed, the last tracked by a flag that TextChanged sets and Leave
 * clears.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CyteNor.Common.Code;

namespace CyteNor.Common.Windows.Controls
{
	/// <summary>
	/// This class inherits from userControl an provide a ComboBox to obtain the size of a Font
	/// </summary>
	public partial class		FontSizeSelector : UserControl
	{
		#region Private Properties
		private	Font			_DefaultFont;

		/// <summary>
		/// Decimal separator of the current culture, cached once so the key filter and its regular
		/// expressions match what Single.Parse expects.
		/// </summary>
		private	Char			_cDecimalSeparator;

		private	Boolean 		_bolSizeChanged								= false;
		#endregion


		#region Constructors
		public FontSizeSelector()
		{
			// Formatting 1.5 gives "1.5" or "1,5" depending on culture, so the character at index
			// 1 is the separator.
			_cDecimalSeparator			= (1.5).ToString()[1];

			InitializeComponent();
			// The font in place after InitializeComponent becomes the default that ResetFont
			// restores and ShouldSerializeFont compares against.
			_DefaultFont				= this.Font;
			this.Font					= this._DefaultFont;
			// Writes the starting font size into the box text.
			SelectedSize				= this.Font.Size;
		}
		#endregion

		#region Properties

		public override Font	Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font				= value;
				// Mirrored onto the combobox so its text and height follow the control's font.
				cmbSize.Font			= value;
			}
		}

		public override void	ResetFont()
		{
			this.Font					= this._DefaultFont;
		}

		private Boolean			ShouldSerializeFont()
		{
			// The designer persists Font only when it differs from the captured default.
			return !this._DefaultFont.Equals(this.Font);
		}

		[Category("CyteNor")]
		[Description("Obtain the predefined sizes the user can choose in the combobox.")]
		public Single[]			PredefinedSizes
		{
			get
			{
				List<Single> lst	= new List<Single>();
				foreach (Object obj in cmbSize.Items)
				{
					// Items are strings, so each is parsed back; an item Single.Parse cannot read
					// throws here.
					lst.Add(Single.Parse(obj.ToString()));
				}
				return lst.ToArray();
			}
		}

		[Category("CyteNor")]
		[Description("The index of the selected element in the combobox.")]
		public Int32			SelectedIndex
		{
			get
			{
				return cmbSize.SelectedIndex;
			}
			set
			{
				cmbSize.SelectedIndex	= value;
			}
		}

		[Category("CyteNor")]
		[Description("The size selected in the combobox or input by the user.")]
		public Single?			SelectedSize
		{
			get 
			{
				// Blank or unparsable text yields null; for example "12" gives 12 and "abc" gives
				// null.
				if(!String.IsNullOrEmpty(cmbSize.Text.Trim()))
				{
					Single sgl;
					if(Single.TryParse(cmbSize.Text, out sgl))
					{
						return sgl;
					}
				}
				return null;
			}
			set
			{
				if(value == null)
				{
					// Null clears the box instead of writing a number.
					cmbSize.Text	= "";
				}
				else
				{
					cmbSize.Text	= ((Single)value).ToString();
				}
			}
		}

		#endregion

		#region Events
		[Category("CyteNor")]
		[Description("Occurs when the user has selected another font size")]
		public event EventHandler SelectedSizeChanged;
		#endregion

		#region Event Handler methods

		/// <summary>
		/// Adjust the size of the control to the size of the combobox
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void			FontSizeSelector_Resize(Object sender, EventArgs e)
		{
			// The control always takes the combobox's size, so resizes from outside snap back to
			// it.
			this.Width										= cmbSize.Width;
			this.Height										= cmbSize.Height;
		}

		/// <summary>
		/// Select all text when the combobox gets the focus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void			cmbSize_Enter(Object sender, EventArgs e)
		{
			cmbSize.SelectAll();
		}

		private void			cmbSize_KeyDown(Object sender, KeyEventArgs e)
		{
			String strCurrentText							= cmbSize.Text;
			
			if(!String.IsNullOrEmpty(cmbSize.SelectedText))
			{
				// strCurrentText is the text with the selection removed, what remains before the
				// key is inserted; with "14" fully selected it is "".
				strCurrentText								= strCurrentText.Substring(0, cmbSize.SelectionStart) + strCurrentText.Substring(cmbSize.SelectionStart + cmbSize.SelectionLength);
			}
			Char keyChar									= cWin32Api.GetAsciiCharacter(e);

			// Keys with no character, and the editing and arrow keys, pass through unfiltered.
			if(keyChar == '\0' ||
				e.KeyCode == Keys.Back ||
				e.KeyCode == Keys.Delete ||
				e.KeyCode == Keys.Left ||
				e.KeyCode == Keys.Right ||
				e.KeyCode == Keys.Up ||
				e.KeyCode == Keys.Down)
			{
				e.Handled									= false;
				return;
			}
			if(e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
			{
				// Return is swallowed and raises SelectedSizeChanged at once, with null arguments.
				e.SuppressKeyPress							= true;
				e.Handled									= true;
				if(this.SelectedSizeChanged != null)
				{
					this.SelectedSizeChanged.Invoke(this, null);
				}
				return;
			}
			// accept values from 1 to 99 with maximum one digit after the decimal separator
			else if('0' <= keyChar && keyChar <= '9')
			{
				// A leading zero is refused, so sizes start at 1.
				if(keyChar == '0' && String.IsNullOrEmpty(strCurrentText))
				{
					e.SuppressKeyPress						= true;
					e.Handled								= true;
					return;
				}
				else if(strCurrentText.IndexOf(_cDecimalSeparator) > 0)
				{
					// Once a separator is present, a digit is allowed only while the text is one
					// or two digits, the separator and at most one digit, such as "12.".
					System.Text.RegularExpressions.Regex rx	= new System.Text.RegularExpressions.Regex("^(([1-9][0-9]?)[" + _cDecimalSeparator + "][0-9]?)$");
					if(rx.IsMatch(strCurrentText))
					{
						e.Handled							= false;
						return;
					}
				}
				else if(strCurrentText.Length < 2)
				{
					// Without a separator at most two digits are accepted: "" or "1" allow a
					// digit, "12" refuses it.
					e.Handled								= false;
					return;
				}

				// Every other digit case is rejected.
				e.SuppressKeyPress							= true;
				e.Handled									= true;
				return;
			}
			else if(keyChar == '.' || keyChar == ',')
			{
				// to allow the '.' or ',' key to match the curent culture decimal separator we simulate the new key.
				System.Text.RegularExpressions.Regex rx2		= new System.Text.RegularExpressions.Regex("^([1-9][0-9]?)$");
				// A separator is accepted only after one or two digits with no leading zero.
				if(rx2.IsMatch(strCurrentText))
				{
					// A separator that is not the culture's is swallowed and the culture's key is
					// posted to the combobox as a new key press, which then passes this check; a
					// matching separator returns unhandled and is typed normally.
					if(keyChar != _cDecimalSeparator)
					{
						e.SuppressKeyPress					= true;
						e.Handled							= true;
						if(_cDecimalSeparator == ',')
						{
							cWin32Api.PostMessage(cmbSize.Handle, cWin32Api.WM_KEYDOWN, cWin32Api.VK_OEM_COMMA, 0);
						}
						else
						{
							cWin32Api.PostMessage(cmbSize.Handle, cWin32Api.WM_KEYDOWN, 110, 0);
						}
					}
					return;
				}
			}

			// Any other character is refused.
			e.SuppressKeyPress								= true;
			e.Handled										= true;
		}

		private void			cmbSize_Leave(Object sender, EventArgs e)
		{
			// Typed edits notify once, when focus leaves, rather than on every keystroke.
			if(_bolSizeChanged)
			{
				if(this.SelectedSizeChanged != null)
				{
					this.SelectedSizeChanged.Invoke(this, e);
				}
				_bolSizeChanged						= false;
			}
				
		}

		private void			cmbSize_Resize(Object sender, EventArgs e)
		{
			FontSizeSelector_Resize(sender, e);
		}

		private void			cmbSize_SelectedIndexChanged(Object sender, EventArgs e)
		{
			// Ignores index changes that leave no item selected.
			if(cmbSize.SelectedItem == null) return;
			if(this.SelectedSizeChanged != null)
			{
				this.SelectedSizeChanged.Invoke(this, e);
			}
		}


		private void			cmbSize_TextChanged(Object sender, EventArgs e)
		{
			// Marks the text dirty for cmbSize_Leave; programmatic Text changes set it as well.
			_bolSizeChanged										= true;
		}
		#endregion
	}
}
