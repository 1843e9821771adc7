/*
 * Lists the top-level windows of a process's threads and brings a window found by title to the
 * front. GetProcessWindows and GetThreadWindows each create a list and pass it to
 * _GetThreadWindows. That method points the static _lstWin32Windows at the list so the
 * EnumThreadWindows callback can append one cWin32Window per handle. ActiveWindowApplication finds
 * a process by name and walks the windows after its main window for a matching title. It then
 * hands that handle to BringWindowToFront.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using Gen=CyteNor.Common;
using WndXP=CyteNor.Common.Windows;

namespace CyteNor.Common.Code
{
	public class cWin32Window
	{
		#region Enumeration (private) -- GetWindowFlags
		private enum GetWindowFlags : int 
		{
			GW_HWNDFIRST = 0,
			GW_HWNDLAST = 1,
			GW_HWNDNEXT = 2,
			GW_HWNDPREV = 3,
			GW_OWNER = 4,
			GW_CHILD = 5,
			GW_ENABLEDPOPUP = 6
		}
		#endregion

		#region Attributes (private)
		/// <summary>
		/// Shared by every enumeration: _GetThreadWindows sets it just before EnumThreadWindows
		/// runs, and the callback adds to whichever list it points to at that moment.
		/// </summary>
		private static List<cWin32Window> _lstWin32Windows = null;

		private IntPtr _hWnd;
		private string _strClassName;
		private string _strModuleFileName;
		private string _strWindowTitle;
		#endregion

		#region Properties (public)
		public IntPtr hWnd { get { return _hWnd; } }
		public string strClassName { get { return _strClassName; } }
		public string strModuleFileName { get { return _strModuleFileName; } }
		public string strWindowTitle { get { return _strWindowTitle; } }
		#endregion

		#region Constructors (private)
		/// <summary>
		/// Title, class name and module path are read once here. Each 128-character buffer keeps at
		/// most 127 characters, so longer values are cut.
		/// </summary>
		private cWin32Window(IntPtr hWnd)
		{
			_hWnd = hWnd;

			StringBuilder strWindowTitleBuilder=new StringBuilder(128);

			cWin32Api.GetWindowText(hWnd,strWindowTitleBuilder,strWindowTitleBuilder.Capacity);

			_strWindowTitle=strWindowTitleBuilder.ToString();

			StringBuilder strClassNameBuilder=new StringBuilder(128);

			cWin32Api.GetClassName(hWnd,strClassNameBuilder,strClassNameBuilder.Capacity);

			_strClassName=strClassNameBuilder.ToString();

			StringBuilder strModuleFileNameBuilder=new StringBuilder(128);

			// The window's instance handle, read as an int, serves as the module handle for the
			// file name lookup.
			int intModule=cWin32Api.GetWindowLong(hWnd,cWin32Api.GWL_HINSTANCE);

			cWin32Api.GetModuleFileName(intModule,strModuleFileNameBuilder,strModuleFileNameBuilder.Capacity);

			_strModuleFileName=strModuleFileNameBuilder.ToString();
		}
		#endregion

		#region Methods (private) -- _EnumThreadWindowsCallback
		/// <summary>
		/// Returning true keeps EnumThreadWindows going, so every top-level window of the thread is
		/// recorded.
		/// </summary>
		private static bool _EnumThreadWindowsCallback(IntPtr hWnd, int lParam)
		{
			_lstWin32Windows.Add(new cWin32Window(hWnd));

			return true;
		}
		#endregion

		#region Methods (private) -- GetWindow
		[DllImport("user32.dll", CharSet=CharSet.Auto, ExactSpelling=true)]
		private static extern IntPtr GetWindow(IntPtr hWnd, int wCmd);

		[DllImport("user32.dll")]
		private static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

		private static IntPtr GetWindow(IntPtr hWnd, GetWindowFlags pGWCmd)
		{
			return GetWindow(hWnd, (int) pGWCmd);
		}
		#endregion

		#region Methods (private) -- _GetThreadWindows
		private static void _GetThreadWindows(ProcessThread pThread, ref List<cWin32Window> pLstWin32Windows)
		{
			// A null thread adds nothing and leaves the list as it was.
			if (pThread==null) return;

			_lstWin32Windows=pLstWin32Windows;

			cWin32Api.EnumThreadWindows(pThread.Id,new cWin32Api.EnumThreadDelegate(_EnumThreadWindowsCallback),0);
		}
		#endregion

		#region Methods (private) -- FindApplicationWindow
        /// <summary>
        /// Processes are tried in the order GetProcessesByName returns them. Those without a main
        /// window are skipped, and the first match wins. IntPtr.Zero means no process produced a
        /// match.
        /// </summary>
        private static IntPtr FindApplicationWindow(String pStrProcessName, String pStrWindowNamePrefix)
		{
			IntPtr hwndRetVal = IntPtr.Zero;
			Process pro;

			Process[] allProcesses=Process.GetProcessesByName(pStrProcessName);

            foreach (Process p in allProcesses)
            {
                pro = p;

                if (null != pro)
                {
                    if (IntPtr.Zero != pro.MainWindowHandle)
                    {
                        hwndRetVal = GetWindowByName(pro.MainWindowHandle, pStrWindowNamePrefix);
                        if (hwndRetVal != IntPtr.Zero)
                        {
                            break;
                        }
                    }
                }
            }

            return hwndRetVal;
		}
		#endregion

		#region Methodss (private) -- GetWindowByName
		private static IntPtr GetWindowByName(IntPtr pPtrHwndMain, String pStrNamePrefix)
		{
			IntPtr hThisWindow=IntPtr.Zero;

			if (IntPtr.Zero != pPtrHwndMain)
			{
				IntPtr currHwnd = pPtrHwndMain;
				int intMainPid;
				// The main window's process id is the filter: only windows of that same process
				// may match.
				GetWindowThreadProcessId(pPtrHwndMain, out intMainPid);

				// The main window itself is tested first, then each following window in z-order
				// via GW_HWNDNEXT, until a match or a zero handle ends the walk.
				do
				{
					int intPid;
					GetWindowThreadProcessId(currHwnd, out intPid);
					if (intPid == intMainPid && bolWindowNameContain(currHwnd, pStrNamePrefix))
					{
						hThisWindow = currHwnd;
						break;
					}
                    currHwnd = (cWin32Window.GetWindow(currHwnd, cWin32Window.GetWindowFlags.GW_HWNDNEXT));                   
                }
				while( IntPtr.Zero != currHwnd);
			}

			return hThisWindow;
		}
		#endregion

		#region Methodss (private) -- bolWindowNameContain
        /// <summary>
        /// This is a case-insensitive substring test, not a prefix test. For example, "report"
        /// matches the title "Monthly Report - Draft". A null or empty prefix never matches, and
        /// titles are read up to 511 characters.
        /// </summary>
        private static bool bolWindowNameContain(IntPtr pPtrHwndMain, String pStrNamePrefix)
		{
			bool bolRetVal=false;

			if (!String.IsNullOrEmpty(pStrNamePrefix))
			{
				StringBuilder WindowNameBuffer=new StringBuilder(512);

				if (IntPtr.Zero != pPtrHwndMain)
				{
					WndXP::API32.User32.GetWindowText(pPtrHwndMain,WindowNameBuffer,512);

					bolRetVal=WindowNameBuffer.ToString().ToLowerInvariant().Contains(pStrNamePrefix.ToLowerInvariant());
				}
			}

			return bolRetVal;
		}
		#endregion

		#region Methods (public) -- ActiveWindowApplication
        public static bool ActiveWindowApplication(String pStrProcessName, String pStrWindowNamePrefix)
		{
			return BringWindowToFront(FindApplicationWindow(pStrProcessName,pStrWindowNamePrefix));
		}
		#endregion

		#region Methods (public) -- BringWindowToFront
		/// <summary>
		/// A zero handle returns false without any call. Otherwise four user32 calls run in turn,
		/// and only SetForegroundWindow's result is returned.
		/// </summary>
		public static bool BringWindowToFront(IntPtr hWnd)
		{
			bool bolRetVal = false;

			if (hWnd != IntPtr.Zero)
			{
                WndXP.API32.User32.BringWindowToTop(hWnd);
                WndXP.API32.User32.SwitchToThisWindow(hWnd, true);
                bolRetVal=WndXP.API32.User32.SetForegroundWindow(hWnd);
                WndXP.API32.User32.SetFocus(hWnd);
			}
			return bolRetVal;
		}
		#endregion

		#region Methods (public) -- GetProcessWindows
		public static List<cWin32Window> GetProcessWindows(Process pProcess)
		{
			List<cWin32Window> lstRetVal=new List<cWin32Window>();

			if (pProcess!=null)
			{
				// Windows from all threads go into the one list, grouped thread by thread in the
				// order the Threads collection gives.
				foreach (ProcessThread objThread in pProcess.Threads)
				{
					_GetThreadWindows(objThread, ref lstRetVal);
				}
			}

			return lstRetVal;
		}
		#endregion

		#region Methods (public) -- GetThreadWindows
		public static List<cWin32Window> GetThreadWindows(ProcessThread pThread)
		{
			List<cWin32Window> lstRetVal=new List<cWin32Window>();

			_GetThreadWindows(pThread, ref lstRetVal);

			return lstRetVal;
		}
		#endregion
	}
}
