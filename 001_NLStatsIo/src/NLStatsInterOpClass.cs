/*
 * Lets a native host embed a statistics form: Init stores the client and creates the form,
 * ShowStatsWindow hands the client to the form and places its window under the host's handle, and
 * Close disposes both. Init must run first, since the other calls use its form.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NLClientAppLib;

namespace NLStatsIo
{
    [Guid("277C2EEA-3165-4986-A37A-A0189EF8729F")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class NLStatsInterOpClass : INLStatsInterOp
    {
        NLStatsForm _statsForm;
        IntPtr parentHwnd;
        NLClient _client;

        [DllImport("user32.dll")]
        public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        public void Init(Object client)
        {
            // A null argument casts to null and is caught below; an object of another type throws
            // InvalidCastException here.
            _client = (NLClient)client;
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
            if (_client == null)
            {
                throw new Exception("NL Interop not initialized");
            }
            _statsForm.SetClient(_client);
            this.parentHwnd = hWnd;
            // Reparenting happens before Show, so the form is first displayed as a child of the
            // host window.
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

            // Both fields end null, so a repeated Close does nothing more and ShowStatsWindow
            // throws until Init runs again.
            if (_client != null)
            {
                Marshal.ReleaseComObject(_client);
                _client = null;
            }
            GC.Collect();
        }
 
    }
}
