using System;

namespace Acs.Readers.Pcsc
{
    public delegate void TransmitApduDelegate(object sender, TransmitApduEventArg e);

    // Carries a command sent to the reader or the reply received from it
    public class TransmitApduEventArg : EventArgs
    {
        public byte[] data;

        public TransmitApduEventArg(byte[] data)
        {
            this.data = data;
        }
    }
}
