/*
 * Wraps a PC/SC direct connection to one reader and sends it escape commands that read the
 * firmware version or read and write the keyboard-output settings. connectDirect opens a context
 * and a direct-share handle. Every read and send method then uses that handle through
 * sendEscapeCommand, which builds the frame, raises OnSendCommand, calls SCardControl, trims the
 * reply and raises OnReceivedCommand. readerName must be set before connectDirect, and disconnect
 * zeroes both handles so that a later connect starts fresh. Failed PC/SC calls surface as
 * PcscException from PcscHelper.check.
 */
using System;

namespace Acs.Readers.Pcsc
{
    // The USB NFC reader, reached through PC/SC with a direct connection. Each read or send call
    // is one escape exchange, E0 00 00 CMD LEN DATA..., and returns the whole reply,
    // E1 00 00 00 LEN DATA...
    public class Acr1251U_1252U
    {
        /// <summary>
        /// Passed through PcscHelper.SCardCtlCode, which turns it into the control code for the
        /// running platform.
        /// </summary>
        const int ESCAPE_COMMAND = 3500;
        const byte CMD_FIRMWARE_VERSION = 0x18;
        /// <summary>
        /// Followed by one of the C2_ subcommands: with no further bytes it reads that setting, and
        /// with data bytes it writes it.
        /// </summary>
        const byte CMD_KEYBOARD_OUTPUT = 0xC2;

        //Keyboard output settings
        const byte C2_OUTPUT_FORMAT = 0x01;
        const byte C2_KEYBOARD_LAYOUT = 0x02;
        const byte C2_CHARACTERS_TO_ADD = 0x03;
        const byte C2_BUZZER_LED_CTRL = 0x04;
        const byte C2_HOST_MODE = 0x05;

        /// <summary>
        /// IntPtr.Zero means the handle is not open; disconnect tests for this before releasing a
        /// handle.
        /// </summary>
        private IntPtr _context = IntPtr.Zero;
        private IntPtr _card = IntPtr.Zero;
        /// <summary>
        /// Changed only through setDeviceConnected; connectDirect and disconnect do not touch it.
        /// </summary>
        private bool _deviceConnected = false;

        public event TransmitApduDelegate OnSendCommand;
        public event TransmitApduDelegate OnReceivedCommand;

        public string readerName { get; set; }

        public void setDeviceConnected(bool connected)
        {
            _deviceConnected = connected;
        }

        public bool isDeviceConnected()
        {
            return _deviceConnected;
        }

        // Connects direct to readerName, which needs no card in the reader
        public void connectDirect()
        {
            IntPtr protocol;

            // Releases any earlier handle and context first, so calling connectDirect twice does
            // not leave the first pair open.
            disconnect();
            _context = PcscHelper.establishContext();
            // _context is already stored when SCardConnect fails and check throws, so disconnect
            // still releases it afterwards.
            PcscHelper.check("SCardConnect", PcscHelper.SCardConnect(_context, readerName, new IntPtr(PcscHelper.SCARD_SHARE_DIRECT), IntPtr.Zero, out _card, out protocol));
        }

        // Closes the connection and the context that are open, if any
        public void disconnect()
        {
            // Both fields are cleared before either release call, so a throw from check leaves no
            // stale handle for the next call.
            IntPtr card = _card;
            IntPtr context = _context;

            _card = IntPtr.Zero;
            _context = IntPtr.Zero;
            if (card != IntPtr.Zero)
                PcscHelper.check("SCardDisconnect", PcscHelper.SCardDisconnect(card, new IntPtr(PcscHelper.SCARD_LEAVE_CARD)));
            if (context != IntPtr.Zero)
                PcscHelper.check("SCardReleaseContext", PcscHelper.SCardReleaseContext(context));
        }

        public byte[] getFirmwareVersion()
        {
            return sendEscapeCommand(CMD_FIRMWARE_VERSION);
        }

        public byte[] readC2OutputFormat()
        {
            return sendEscapeCommand(CMD_KEYBOARD_OUTPUT, C2_OUTPUT_FORMAT);
        }

        public byte[] sendC2OutputFormat(uint format, uint order)
        {
            // The casts keep only the low byte, so a format of 0x120 goes out as 0x20.
            return sendEscapeCommand(CMD_KEYBOARD_OUTPUT, C2_OUTPUT_FORMAT, (byte)format, (byte)order);
        }

        public byte[] readC2KeyboardLayout()
        {
            return sendEscapeCommand(CMD_KEYBOARD_OUTPUT, C2_KEYBOARD_LAYOUT);
        }

        public byte[] sendC2KeyboardLayout(byte layout)
        {
            return sendEscapeCommand(CMD_KEYBOARD_OUTPUT, C2_KEYBOARD_LAYOUT, layout);
        }

        public byte[] readC2Characters2Add()
        {
            return sendEscapeCommand(CMD_KEYBOARD_OUTPUT, C2_CHARACTERS_TO_ADD);
        }

        // The reader stores the characters as between, end, start, the order they are read back in
        public byte[] SendC2Characters2Add(byte start, byte between, byte end)
        {
            // Example: start 0xFF, between 0x2C, end 0x2B are sent as data 2C 2B FF, and a later
            // read replies E1 00 00 00 03 2C 2B FF.
            return sendEscapeCommand(CMD_KEYBOARD_OUTPUT, C2_CHARACTERS_TO_ADD, between, end, start);
        }

        public byte[] readC2BuzzerLEDCtrl()
        {
            return sendEscapeCommand(CMD_KEYBOARD_OUTPUT, C2_BUZZER_LED_CTRL);
        }

        public byte[] sendC2BuzzerLEDCtrl(byte control)
        {
            return sendEscapeCommand(CMD_KEYBOARD_OUTPUT, C2_BUZZER_LED_CTRL, control);
        }

        public byte[] readC2HostMode()
        {
            return sendEscapeCommand(CMD_KEYBOARD_OUTPUT, C2_HOST_MODE);
        }

        public byte[] sendC2HostMode(byte mode)
        {
            return sendEscapeCommand(CMD_KEYBOARD_OUTPUT, C2_HOST_MODE, mode);
        }

        // Sends E0 00 00 CMD LEN DATA... to the reader and returns its whole reply
        private byte[] sendEscapeCommand(byte command, params byte[] data)
        {
            // Five header bytes; bytes 1 and 2 stay zero from array initialisation. Example:
            // getFirmwareVersion sends E0 00 00 18 00.
            byte[] sendBuffer = new byte[5 + data.Length];
            // Capacity offered to SCardControl, which reports the byte count it actually filled
            // through received.
            byte[] recvBuffer = new byte[262];
            IntPtr received;

            sendBuffer[0] = 0xE0;
            sendBuffer[3] = command;
            sendBuffer[4] = (byte)data.Length;
            Array.Copy(data, 0, sendBuffer, 5, data.Length);

            // Handlers get the same array that is then sent.
            if (OnSendCommand != null)
                OnSendCommand(this, new TransmitApduEventArg(sendBuffer));

            PcscHelper.check("SCardControl", PcscHelper.SCardControl(_card, PcscHelper.SCardCtlCode(ESCAPE_COMMAND), sendBuffer, new IntPtr(sendBuffer.Length), recvBuffer, new IntPtr(recvBuffer.Length), out received));

            // Shrinks the 262-byte buffer to the reported length, so callers and OnReceivedCommand
            // see only the reply bytes.
            Array.Resize(ref recvBuffer, received.ToInt32());
            if (OnReceivedCommand != null)
                OnReceivedCommand(this, new TransmitApduEventArg(recvBuffer));

            return recvBuffer;
        }
    }
}
