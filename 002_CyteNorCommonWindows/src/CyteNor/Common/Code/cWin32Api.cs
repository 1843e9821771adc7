using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace CyteNor.Common.Code
{
	/// <summary>
	/// Windows API calls and constants used by the controls of this library and by cWin32Window.
	/// </summary>
	public static class cWin32Api
	{
		#region Constants
		/// <summary>
		/// Index of the instance handle for GetWindowLong.
		/// </summary>
		public const int GWL_HINSTANCE = -6;
		/// <summary>
		/// Message posted for a key press.
		/// </summary>
		public const int WM_KEYDOWN = 0x0100;
		/// <summary>
		/// Virtual-key code of the comma key.
		/// </summary>
		public const int VK_OEM_COMMA = 0xBC;
		#endregion

		#region Delegates
		/// <summary>
		/// Called once per window by EnumThreadWindows; returning false stops the enumeration.
		/// </summary>
		public delegate bool EnumThreadDelegate(IntPtr hWnd, int lParam);
		#endregion

		#region Windows
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

		[DllImport("user32.dll")]
		public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

		[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
		public static extern int GetModuleFileName(int hModule, StringBuilder lpFilename, int nSize);

		[DllImport("user32.dll")]
		public static extern bool EnumThreadWindows(int dwThreadId, EnumThreadDelegate lpfn, int lParam);

		[DllImport("user32.dll")]
		public static extern int PostMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
		#endregion

		#region Cursor
		/// <summary>
		/// Handle of the current cursor, IntPtr.Zero when there is none. Cursor.Current reads the
		/// same system cursor.
		/// </summary>
		public static IntPtr GetCursor()
		{
			Cursor objCursor = Cursor.Current;
			return (objCursor == null ? IntPtr.Zero : objCursor.Handle);
		}

		/// <summary>
		/// Makes the given cursor handle the current cursor.
		/// </summary>
		public static void SetCursor(IntPtr pPtrCursor)
		{
			Cursor.Current = new Cursor(pPtrCursor);
		}
		#endregion

		#region Keyboard
		[DllImport("user32.dll")]
		private static extern int ToAscii(int uVirtKey, int uScanCode, byte[] lpbKeyState, byte[] lpChar, int uFlags);

		[DllImport("user32.dll")]
		private static extern int GetKeyboardState(byte[] pbKeyState);

		/// <summary>
		/// Character typed by the key of a KeyDown event, '\0' when the key gives none.
		/// </summary>
		public static char GetAsciiCharacter(KeyEventArgs e)
		{
			return GetAsciiCharacter((int)e.KeyCode, e.KeyValue);
		}

		/// <summary>
		/// Translates a virtual-key code with the current keyboard state (Shift and so on). Any
		/// result other than exactly one character gives '\0'.
		/// </summary>
		public static char GetAsciiCharacter(int pI32KeyCode, int pI32KeyValue)
		{
			byte[] bytStates = new byte[256];
			GetKeyboardState(bytStates);

			byte[] bytKeyBuffer = new byte[2];

			return (ToAscii(pI32KeyCode, pI32KeyValue, bytStates, bytKeyBuffer, 0) == 1 ? (char)bytKeyBuffer[0] : '\0');
		}
		#endregion
	}
}
