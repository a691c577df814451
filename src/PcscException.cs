using System;

namespace Acs.Readers.Pcsc
{
    // Thrown when a PC/SC call fails; the message names the call and its PC/SC error code.
    public class PcscException : Exception
    {
        public PcscException(string function, int errorCode)
            : base(string.Format("{0} failed. PC/SC error code: 0x{1:X8}", function, errorCode))
        {
        }
    }
}
