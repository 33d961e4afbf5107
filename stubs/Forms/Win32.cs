// Stand-in for the maker's framework library (RaltaLia.Windows.Forms): its Win32 window calls.
// There is no Win32 here (Mono on Linux), so these are plain stand-ins that do nothing and return 0:
// the form is not re-parented under the host window, and z-order and focus are left as they are.
using System;

namespace RaltaLia.Windows.Forms
{
	public static class Win32
	{
		public const int GWW_HWNDPARENT = -8;

		public static int SetWindowLong(IntPtr hWnd, int index, IntPtr value)
		{
			return 0;
		}

		public static int SetWindowPos(uint hWnd, int after, int x, int y, int cx, int cy, int flags)
		{
			return 0;
		}

		public static long SetActiveWindow(long hWnd)
		{
			return 0;
		}

		public static long SetFocus(long hWnd)
		{
			return 0;
		}
	}
}
