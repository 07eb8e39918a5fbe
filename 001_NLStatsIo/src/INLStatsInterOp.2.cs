using System;
using System.Runtime.InteropServices;

namespace NLStatsIo
{
	/// <summary>
	/// COM clients bind to this GUID and to the method order, so neither can change without
	/// breaking them.
	/// </summary>
	[Guid( "618CEC59-D19B-49aa-BA93-E2B0A0A884F8" )]
	[ComVisible( true )]
	public interface INLStatsInterOp
	{
		void Init([MarshalAs( UnmanagedType.Interface )] [In]Object client );
		void ShowStatsWindow( IntPtr HWND );
		void Close();
		IntPtr GetStatsHWND();
	}
}
