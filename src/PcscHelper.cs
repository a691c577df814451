using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Acs.Readers.Pcsc
{
    // PC/SC calls of winscard.dll (mapped to pcsc-lite under Mono by the program's App.config).
    // DWORD, LONG, SCARDCONTEXT and SCARDHANDLE are declared IntPtr, the size of pcsc-lite's on
    // 64-bit Linux.
    public static class PcscHelper
    {
        internal const int SCARD_S_SUCCESS = 0;
        internal const int SCARD_SCOPE_SYSTEM = 2;
        internal const int SCARD_SHARE_DIRECT = 3;
        internal const int SCARD_LEAVE_CARD = 0;

        [DllImport("winscard.dll")]
        internal static extern int SCardEstablishContext(IntPtr dwScope, IntPtr pvReserved1, IntPtr pvReserved2, out IntPtr phContext);

        [DllImport("winscard.dll")]
        internal static extern int SCardReleaseContext(IntPtr hContext);

        [DllImport("winscard.dll", CharSet = CharSet.Ansi)]
        internal static extern int SCardListReaders(IntPtr hContext, string mszGroups, byte[] mszReaders, ref IntPtr pcchReaders);

        [DllImport("winscard.dll", CharSet = CharSet.Ansi)]
        internal static extern int SCardConnect(IntPtr hContext, string szReader, IntPtr dwShareMode, IntPtr dwPreferredProtocols, out IntPtr phCard, out IntPtr pdwActiveProtocol);

        [DllImport("winscard.dll")]
        internal static extern int SCardDisconnect(IntPtr hCard, IntPtr dwDisposition);

        [DllImport("winscard.dll")]
        internal static extern int SCardControl(IntPtr hCard, IntPtr dwControlCode, byte[] pbSendBuffer, IntPtr cbSendLength, byte[] pbRecvBuffer, IntPtr cbRecvLength, out IntPtr lpBytesReturned);

        // SCARD_CTL_CODE(code) differs between pcsc-lite and Windows
        internal static IntPtr SCardCtlCode(int code)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                return new IntPtr(0x42000000 + code);
            return new IntPtr(0x00310000 | (code << 2));
        }

        // Throws PcscException when a PC/SC call did not succeed
        internal static void check(string function, int result)
        {
            if (result != SCARD_S_SUCCESS)
                throw new PcscException(function, result);
        }

        // Establishes a system-scope PC/SC context
        internal static IntPtr establishContext()
        {
            IntPtr context;
            check("SCardEstablishContext", SCardEstablishContext(new IntPtr(SCARD_SCOPE_SYSTEM), IntPtr.Zero, IntPtr.Zero, out context));
            return context;
        }

        // Lists the names of the PC/SC readers
        public static string[] getAllReaders()
        {
            IntPtr context = establishContext();
            try
            {
                IntPtr size = IntPtr.Zero;
                check("SCardListReaders", SCardListReaders(context, null, null, ref size));

                byte[] readers = new byte[size.ToInt64()];
                check("SCardListReaders", SCardListReaders(context, null, readers, ref size));

                // The names are separated by NUL and the list ends in a double NUL
                return Encoding.UTF8.GetString(readers).Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
            }
            finally
            {
                SCardReleaseContext(context);
            }
        }
    }
}
