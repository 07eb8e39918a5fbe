/*
 * Lets a native host embed a Windows Forms statistics window inside its own window through COM.
 * Init must run first to store the host's client and create the form; ShowStatsWindow then
 * reparents the form under the host window and shows it, and Close tears both down.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;



namespace NLStatsIo
{
    /// <summary>
    /// Wraps a raw handle so it can be passed where Windows Forms expects an IWin32Window.
    /// </summary>
    public class HwndWrapper : IWin32Window
    {
        public IntPtr Handle { get; set; }
        public HwndWrapper(IntPtr hWnd) { this.Handle = hWnd; }
    }


    [Guid("277C2EEA-3165-4986-A37A-A0189EF8729F")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class NLStatsInterOpClass : INLStatsInterOp
    {
        #region Properties and fields
        private NLStatsForm _statsForm;
        private IntPtr parentHwnd;
        private NLClientAppLib.NLClient _client;
        #endregion

        [DllImport("user32.dll")]
        public static extern IntPtr SetParent(
        IntPtr hWndChild, IntPtr hWndNewParent);

        public void Init(object client)
        {
            // A non-NLClient object makes the cast throw; only a null argument reaches the check
            // below.
            _client = (NLClientAppLib.NLClient)client;
            if (_client == null)
            {
                throw new ArgumentException("NLClient is null");
            }
            _statsForm = new NLStatsForm();
        }

        public IntPtr GetStatsHWND()
        {
            return _statsForm.Handle;
        }
  
        public void ShowStatsWindow(IntPtr hWnd)
        {
            if(_client == null)
            {
                throw new Exception("NL Interop not initialized");
            }
            _statsForm.SetClient(_client);
            this.parentHwnd = hWnd;
            // Reading Handle creates the form's native window if needed, so reparenting works
            // before Show.
            SetParent(_statsForm.Handle, parentHwnd);
            _statsForm.Show();
        }

        public void Close()
        {
            if (_statsForm != null)
            {
                _statsForm.Close();
                _statsForm.Dispose();
                _statsForm = null;
            }

            if (_client != null)
            {
                // Releases the wrapper's reference so the host's client can be freed without
                // waiting for finalization.
                Marshal.ReleaseComObject(_client);
                _client = null;
            }
            GC.Collect();
        }
    }
}
