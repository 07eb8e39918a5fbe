/*
 * COM contract under a fixed GUID: pass in a client object, show the window under a parent HWND,
 * close it and get its handle.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace NLStatsIo
{
	[GuidAttribute("618CEC59-D19B-49aa-BA93-E2B0A0A884F8")]
	[ComVisible(true)]
	public interface INLStatsInterOp
	{
		void Init([In, MarshalAs(UnmanagedType.Interface)] Object client);
		void ShowStatsWindow(IntPtr HWND);
		void Close();
		IntPtr GetStatsHWND();
	}
}
