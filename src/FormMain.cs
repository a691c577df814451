/*
 * Drives a WinForms tool that configures a PC/SC reader: it lists readers, opens a direct
 * connection, reads the reader's keyboard-output, buzzer and host-interface settings into the
 * form, and writes the form's choices back. On form load, Reset and Refresh, initialUI replaces
 * the reader object, so a new connection through ButtonConnect_Click is needed before any read or
 * write. Each settings reply is decoded with byte 4 as the data length and the data starting at
 * byte 5, and BtnSend_Click encodes the same fields in the opposite direction. Every APDU sent or
 * received is echoed into the log through the reader's events, and failures appear in red in the
 * log and in a message box.
 */
using System;
using System.Windows.Forms;
using Acs.Readers.Pcsc;

namespace UsbNfcBasicDeviceProgramming
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Null until the first initialUI call; after that it is replaced on every reset or
        /// refresh, and the replacement is what the log events and all handlers below use.
        /// </summary>
        private Acr1251U_1252U _nfcReader;

        /// <summary>
        /// Floor that FWVersion must reach before the remove-leading-zeros bit read from the reader
        /// is shown as checked.
        /// </summary>
        const UInt32 DEFAULT_FWVERSION = 0x10;

        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// initSettingUI sets this to 13, which gives the format combobox 14 entries; a format read
        /// from the reader above this value is shown as index 0.
        /// </summary>
        private uint max_outputformat = 0x0D;  //0-Hex(default), 1-Decimal, 2-Word, 3-6H-6H...
        /// <summary>
        /// initSettingUI sets this to 2, which gives three layout entries.
        /// </summary>
        private uint max_KBLayout = 0x03;      //0-EN, 1-FR, 2-LT
        /*************************************************************
         * initial UI
         * **********************************************************/
        private void initialUI()
        {
            // The reader object is rebuilt and its APDU events are hooked up again on every call,
            // and it is marked as disconnected until Connect opens a connection.
            enableDisableGroupBox(false);

            // A new object on every call; resetApplication and Refresh disconnect the old one
            // before reaching here.
            _nfcReader = new Acr1251U_1252U();
            _nfcReader.OnReceivedCommand += new TransmitApduDelegate(NfcReaderOnReceivedCommand);
            _nfcReader.OnSendCommand += new TransmitApduDelegate(NfcReaderOnSendCommand);

            RichTextBoxLogs.Clear();
            addMsgToLog("Program Ready\r\n");

            cmbxReader.Enabled = true;
            ButtonRefresh.Enabled = true;
            ButtonConnect.Enabled = false;

            LabelFirmware.Text = "";
            cmbxReader.Items.Clear();
            _nfcReader.setDeviceConnected(false);

            try
            {
                String[] readerlist = PcscHelper.getAllReaders();
                cmbxReader.Items.AddRange(readerlist);

                // With an empty reader list this assignment throws, the empty catch swallows the
                // exception, and ButtonConnect stays disabled because the line enabling it is
                // skipped.
                cmbxReader.SelectedIndex = 0;

                if (cmbxReader.Items.Count > 0)
                    cmbxReader.SelectedIndex = 0;

                // Reached only when at least one reader name was listed.
                ButtonConnect.Enabled = true;

            }
            catch (System.Exception)
            {
            }
            
            // Logged whether or not the listing succeeded.
            addMsgToLog("Initialize Success\r\n");

        }

        /// <summary>
        /// Disconnects the current reader, reporting a failure without stopping, then rebuilds
        /// everything through initialUI; used both on form load and by the Reset button.
        /// </summary>
        private void resetApplication()
        {
            cmbxReader.Items.Clear();

            if (_nfcReader != null)
            {
                try
                {
                    _nfcReader.disconnect();
                }
                catch (System.Exception ex)
                {
                    showSystemException("Reset failed.\r\n" + ex.Message);
                }
            }

            initialUI();
        }

        /// <summary>
        /// Outgoing APDUs are logged with a "&lt;&lt;" prefix.
        /// </summary>
        private void NfcReaderOnSendCommand(object sender, TransmitApduEventArg e)
        {
            addMsgToLog("<< ", e.data, "", e.data.Length, false, false);
        }

        /// <summary>
        /// Incoming replies are logged with "&gt;&gt;" and an extra line break, so each
        /// command/response pair forms its own block.
        /// </summary>
        private void NfcReaderOnReceivedCommand(object sender, TransmitApduEventArg e)
        {
            addMsgToLog(">> ", e.data, "", e.data.Length, false, true);
        }

        /// <summary>
        /// Appends one black line in bold or regular text; when called from another thread it
        /// re-invokes itself on the UI thread.
        /// </summary>
        private void addTitleToLog(System.Boolean isBold, string msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => { addTitleToLog(isBold, msg); }));
            }
            else
            {
                if (isBold)
                    RichTextBoxLogs.SelectionFont = new System.Drawing.Font(RichTextBoxLogs.Font.Name, RichTextBoxLogs.Font.Size, System.Drawing.FontStyle.Bold);
                else
                    RichTextBoxLogs.SelectionFont = new System.Drawing.Font(RichTextBoxLogs.Font.Name, RichTextBoxLogs.Font.Size, System.Drawing.FontStyle.Regular);

                // Collapsing the selection to the end of the text makes the SelectedText
                // assignment below append instead of overwrite.
                RichTextBoxLogs.Select(RichTextBoxLogs.Text.Length, 0);
                RichTextBoxLogs.SelectionColor = System.Drawing.Color.Black;
                RichTextBoxLogs.SelectedText = msg + "\r\n";
                RichTextBoxLogs.ScrollToCaret();
            }
        }

        /// <summary>
        /// Appends one black, regular line, marshalling to the UI thread when needed.
        /// </summary>
        private void addMsgToLog(string msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => { addMsgToLog(msg); }));
            }
            else
            {
                RichTextBoxLogs.Select(RichTextBoxLogs.Text.Length, 0);
                RichTextBoxLogs.SelectionColor = System.Drawing.Color.Black;
                RichTextBoxLogs.SelectionFont = new System.Drawing.Font(RichTextBoxLogs.Font.Name, RichTextBoxLogs.Font.Size, System.Drawing.FontStyle.Regular);
                RichTextBoxLogs.SelectedText = msg + "\r\n";
                RichTextBoxLogs.ScrollToCaret();
            }
        }

        /// <summary>
        /// Same as addMsgToLog but in red; all three show* helpers route through it.
        /// </summary>
        private void addErrMsgToLog(string msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => { addErrMsgToLog(msg); }));
            }
            else
            {
                RichTextBoxLogs.Select(RichTextBoxLogs.Text.Length, 0);
                RichTextBoxLogs.SelectionColor = System.Drawing.Color.Red;
                RichTextBoxLogs.SelectionFont = new System.Drawing.Font(RichTextBoxLogs.Font.Name, RichTextBoxLogs.Font.Size, System.Drawing.FontStyle.Regular);
                RichTextBoxLogs.SelectedText = msg + "\r\n";
                RichTextBoxLogs.ScrollToCaret();
            }
        }

        /// <summary>
        /// Writes the first buffLen bytes as two-digit uppercase hex, each followed by a space; for
        /// example {0x90, 0x00} becomes "90 00 ". Nothing is written when buffLen exceeds the
        /// buffer. Unlike the string overloads, it writes to the control directly without Invoke.
        /// </summary>
        private void addMsgToLog(string prefixStr, byte[] buff, string postfixStr, int buffLen, bool isIndented, bool isSpace)
        {
            if (buff.Length < buffLen)
                return;

            RichTextBoxLogs.Select(RichTextBoxLogs.Text.Length, 0);
            if (isIndented)
                RichTextBoxLogs.SelectionIndent = 10;
            else
                RichTextBoxLogs.SelectionIndent = 0;

            string outStr = string.Empty;
            for (int i = 0; i < buffLen; i++)
                outStr += string.Format("{0:X2}", buff[i]) + " ";

            RichTextBoxLogs.SelectionColor = System.Drawing.Color.Green;
            RichTextBoxLogs.SelectionFont = new System.Drawing.Font(RichTextBoxLogs.Font.Name, RichTextBoxLogs.Font.Size, System.Drawing.FontStyle.Regular);
            // The reply side passes isSpace, which adds a blank line after the entry.
            if (isSpace)
                RichTextBoxLogs.SelectedText = prefixStr + outStr + postfixStr + "\r\n\n";
            else
                RichTextBoxLogs.SelectedText = prefixStr + outStr + postfixStr + "\r\n";
            RichTextBoxLogs.ScrollToCaret();
        }

        /// <summary>
        /// Covers only the firmware and reader-configuration boxes; the keyboard-output box and
        /// Apply button are switched by initGroupBoxConfiguration.
        /// </summary>
        private void enableDisableGroupBox(Boolean enable)
        {
            GroupBoxFirmware.Enabled = enable;
            grpReaderConfig.Enabled = enable;
        }

        /// <summary>
        /// Each show* helper logs the message in red and then shows a modal box with its own
        /// caption and icon.
        /// </summary>
        private void showPcscException(string msg)
        {
            addErrMsgToLog(msg);
            MessageBox.Show(msg, "PCSC Exception", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void showSystemException(string msg)
        {
            addErrMsgToLog(msg);
            MessageBox.Show(msg, "System Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void showWarningMessage(string msg)
        {
            addErrMsgToLog(msg);
            MessageBox.Show(msg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Enables or disables the keyboard-output box together with the Apply button.
        /// </summary>
        private void initGroupBoxConfiguration(Boolean enable)
        {
            grpKeyboardOutput.Enabled = enable;
            BtnSend.Enabled = enable;
        }

        /// <summary>
        /// Refills the format and layout comboboxes; it must run before the connect handler assigns
        /// SelectedIndex on them, since assigning an index to an empty combobox throws.
        /// </summary>
        private void initSettingUI()
        {
            string[] OutputFormats =
            {
                "Hexadecimal (Default)",
                "Decimal in Byte",
                "Decimal Word",
                "6H-6H",
                "8H-8H",
                "10H-10H",
                "14H-14H",
                "20H-20H",
                "6H-8D",
                "6H-10D",
                "8H-10D",
                "10H-14D",
                "2H4H-8D",
                "14H-17D"
            };
            string[] KBLayouts = {
                "English (Default)",
                "French",
                "Lithuanian"
            };


            cmbxFormat.Items.Clear();
            cmbxKBLayout.Items.Clear();
            cmbxCharStart.Enabled = true;
            cbxRemoveLeading0s.Enabled = true;
            
            max_outputformat = 13;
            max_KBLayout = 2;

            // The bounds are inclusive, so a maximum of 13 adds 14 items and a maximum of 2 adds
            // three.
            for (int i = 0; i <= max_outputformat; i++)
                cmbxFormat.Items.Add(OutputFormats[i]);

            for (int i = 0; i <= max_KBLayout; i++)
                cmbxKBLayout.Items.Add(KBLayouts[i]);
        }

        /// <summary>
        /// Compared with DEFAULT_FWVERSION when the remove-leading-zeros bit is shown.
        /// </summary>
        private UInt32 FWVersion = DEFAULT_FWVERSION;

        //bit[6]:  1: Remove Leading 0's
        //bit[5]:  0: 4 byte UID only; 1: not 4 Byte UID only
        //bit[4]:  1: Cap Lock
        //bit[3-0]:   0: Hexadecimal Number; 
        //            1: Decimal Number(Byte); 
        //            2: Deciaml Number(Word);
        //            3: 6H-6H; 4: 8H-8H; 5: 10H-10H; 6: 14H-14H; 7: 20H-20H 
        //            8: 6H-8D; 9: 6H-10D; A: 8H-10D; B: 10H-14D; C: 2H4H-8D; D: 14H-17D
        private UInt32 C2_OutputFormat = 0x20;     //default Hexadecimal
        /// <summary>
        /// Bytes 5 and 6 of the output-format reply are stored into C2_OutputFormat and this field.
        /// </summary>
        private UInt32 C2_OutputOrder = 0x00;      //0: UID as shown; 1: Reverse UID from BYTE0 to BYTE9

        /// <summary>
        /// The reader value 3 is shown as combobox index 2, and BtnSend_Click maps index 2 back to
        /// 3.
        /// </summary>
        private UInt32 C2_KeyboardLayout = 0x00;   //0: English; 1: French; 2: Lithuanian
        private UInt32 C2_CharStart = 0x00;        //0: No Character; 1: Spacebar; 2: TAB; 3: Hyphen(-); 4:Enter; 5: Backspace; 6: ;; 7: ,; 8: 0
        private UInt32 C2_CharBetween = 0x00;      //0: Spacebar; 1: No Space; 2: TAB; 3: Hyphen(-); 4:Enter; 5: Backspace; 6: ;; 7: ,; 8: 0
        private UInt32 C2_CharEnd = 0x00;          //0: Spacebar; 1: No Space; 2: TAB; 3: Hyphen(-); 4:Enter; 5: Backspace; 6: ;; 7: ,; 8: 0

        //bit[4]: card removal buzzer
        //bit[3]: card insertion buzzer
        private UInt32 C2_BuzzerLEDCtrl = 0xFB;

        /// <summary>
        /// Used directly as the host-interface combobox index in both directions.
        /// </summary>
        private UInt32 C2_Host_Mode   = 0x00;      //0: Only HID; 1: CCID; 2: HID+CCID
        //Character Table
        private byte[] CharStartTable = { 0xFF, 0x2C, 0x2B, 0x2D, 0x28, 0x2A, 0x33, 0x36, 0x27 };
        /// <summary>
        /// Both tables are indexed by combobox position, so entry i is the byte sent for item i.
        /// The start table swaps the first two entries of the between table, matching the start
        /// combobox, whose first two items are swapped relative to the other two.
        /// </summary>
        private byte[] CharBetweenTable = { 0x2C, 0xFF, 0x2B, 0x2D, 0x28, 0x2A, 0x33, 0x36, 0x27 };


        /// <summary>
        /// Maps a byte read from the reader back to its combobox index; for example 0x2B in
        /// CharBetweenTable gives 2. A byte that is not in the table gives -1, which becomes 0 like
        /// a match at position 0, so unknown values show the first item.
        /// </summary>
        private byte Char2Index(byte character, byte[] CharacterTable)
        {
            int indx = Array.IndexOf(CharacterTable, character);
            if (indx > 0)
            {
                return (Byte)indx;
            }
            else
            {
                return 0x00;
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Startup follows the same path as the Reset button.
            resetApplication();
        }

        /// <summary>
        /// The reader list is fetched before the current reader is disconnected, so a listing
        /// failure leaves an existing connection as it was. initialUI then clears and lists the
        /// readers again, replacing the list filled here, and the keyboard-output box is disabled
        /// until the next connect.
        /// </summary>
        private void ButtonInitialize_Click(object sender, EventArgs e)
        {

            try
            {
                String[] readerlist = PcscHelper.getAllReaders();

                if (_nfcReader != null)
                {
                    if (_nfcReader.isDeviceConnected())
                    {
                        _nfcReader.disconnect();
                    }

                }

                cmbxReader.Items.Clear();
                cmbxReader.Items.AddRange(readerlist);

                if (cmbxReader.Items.Count > 0)
                    cmbxReader.SelectedIndex = 0;

                initialUI();
                initGroupBoxConfiguration(false);

            }
            catch (PcscException ex)
            {
                showPcscException("List reader failed.\r\n" + ex.Message);
            }
            catch (System.Exception ex)
            {
                showSystemException("List reader failed.\r\n" + ex.Message);
            }
        }



        /// <summary>
        /// The reads below follow a fixed order: connect, firmware, settings UI, then output
        /// format, layout, characters, buzzer and host mode. Any exception stops the sequence and
        /// is reported, leaving ButtonConnect enabled so the user can retry.
        /// </summary>
        private void ButtonConnect_Click(object sender, EventArgs e)
        {
            byte[] RecvBuffer;
            byte[] FW_buffer;
            string FW_Ver_str;
            string FW_Info;
            int len;
            if (cmbxReader.SelectedIndex < 0)
            {
                showWarningMessage("Please select smartcard reader");
                return;
            }

            try
            {
                // The name has to be set before connectDirect, which opens the reader it names.
                _nfcReader.readerName = cmbxReader.SelectedItem.ToString();
                _nfcReader.connectDirect();
                // Marking the reader as connected lets Refresh disconnect it later.
                _nfcReader.setDeviceConnected(true);
                addMsgToLog("Connected to " + cmbxReader.SelectedItem.ToString() + "\r\n");
               
                FW_buffer = _nfcReader.getFirmwareVersion();
                // The firmware text is the ASCII decoding of every reply byte from offset 5 to the
                // end.
                FW_Ver_str = System.Text.Encoding.ASCII.GetString(FW_buffer, 5, FW_buffer.Length - 5);
                LabelFirmware.Text = FW_Ver_str;
                len = FW_Ver_str.Length - 4;
                FW_Info = FW_Ver_str.Substring(len,2);
                // The comboboxes are filled here, before the reads below select indexes in them.
                initSettingUI();
                initGroupBoxConfiguration(true);
                /*First time to read C2 settings*/
                    RecvBuffer = _nfcReader.readC2OutputFormat();
                    // Example: data byte 0x35 sets the 0x10 Cap Lock bit and the 0x20 bit (so "4
                    // byte UID only" is unchecked), and its low nibble 5 selects "10H-10H".
                    if (RecvBuffer[4] == 0x02)//Buffer length should be 2
                    {
                        C2_OutputFormat = RecvBuffer[5];
                        C2_OutputOrder = RecvBuffer[6];

                        /* UID Reverse */
                        if (C2_OutputOrder == 0x01)
                            cbxReversed.Checked = true;
                        else
                            cbxReversed.Checked = false;

                        /* CapLock ON/OFF */
                        if ((C2_OutputFormat & 0x10) != 0)
                            cbxCapLock.Checked = true;
                        else
                            cbxCapLock.Checked = false;

                        /* Only 4byteUID */
                        if ((C2_OutputFormat & 0x20) == 0)
                            cbx4UIDOnly.Checked = true;
                        else
                            cbx4UIDOnly.Checked = false;


                        /* Remove leading 0 */
                        if ((C2_OutputFormat & 0x40) != 0 && FWVersion >= DEFAULT_FWVERSION)
                            cbxRemoveLeading0s.Checked = true;
                        else
                            cbxRemoveLeading0s.Checked = false;

                        /* Output Format */
                        uint indx = (C2_OutputFormat & 0x0F);
                        // A low nibble of 0x0E or 0x0F exceeds 13 and is shown as Hexadecimal.
                        if (indx > max_outputformat)
                            indx = 0;

                        cmbxFormat.SelectedIndex = (int)indx;

                    }

                    RecvBuffer = _nfcReader.readC2KeyboardLayout();
                    // A one-byte reply is required; only the low nibble is kept, so 0x13 is read
                    // as 3 and shown as index 2.
                    if (RecvBuffer[4] == 0x01)
                    {
                        C2_KeyboardLayout = (Byte)(RecvBuffer[5] & 0x0F);
                        if (C2_KeyboardLayout == 0x03)
                        {
                            if (C2_KeyboardLayout > max_KBLayout)
                                C2_KeyboardLayout = 0x00;

                            cmbxKBLayout.SelectedIndex = 2;
                        }
                        else
                        {
                            if (C2_KeyboardLayout > max_KBLayout)
                                C2_KeyboardLayout = 0x00;

                            cmbxKBLayout.SelectedIndex = (int)C2_KeyboardLayout;
                        }
                    }

                    RecvBuffer = _nfcReader.readC2Characters2Add();
                    // A two-byte reply holds only the between and end characters, so the start
                    // character is reset to the first item; a three-byte reply carries the start
                    // character in byte 7.
                    if (RecvBuffer[4] == 0x02)//Buffer lenght should be two
                    {
                        C2_CharBetween = Char2Index(RecvBuffer[5], CharBetweenTable);
                        cmbxCharBetween.SelectedIndex = (int)C2_CharBetween;

                        C2_CharEnd = Char2Index(RecvBuffer[6], CharBetweenTable);
                        cmbxCharEnd.SelectedIndex = (int)C2_CharEnd;

                        C2_CharStart = 0x00;
                        cmbxCharStart.SelectedIndex = (int)C2_CharStart;

                    }
                    else if (RecvBuffer[4] == 0x03)
                    {
                        C2_CharBetween = Char2Index(RecvBuffer[5], CharBetweenTable);
                        cmbxCharBetween.SelectedIndex = (int)C2_CharBetween;

                        C2_CharEnd = Char2Index(RecvBuffer[6], CharBetweenTable);
                        cmbxCharEnd.SelectedIndex = (int)C2_CharEnd;

                        C2_CharStart = Char2Index(RecvBuffer[7], CharStartTable);
                        cmbxCharStart.SelectedIndex = (int)C2_CharStart;
                    }

                    // Bit 0x08 controls the insertion buzzer and bit 0x10 the removal buzzer; the
                    // whole byte is kept so that Apply can preserve the other bits.
                    RecvBuffer = _nfcReader.readC2BuzzerLEDCtrl();
                    if (RecvBuffer[4] == 0x01)
                    {
                        C2_BuzzerLEDCtrl = RecvBuffer[5];

                        if ((C2_BuzzerLEDCtrl & 0x08) == 0x08)
                            cbxBuzzerOn.Checked = true;
                        else
                            cbxBuzzerOn.Checked = false;

                        if ((C2_BuzzerLEDCtrl & 0x10) == 0x10)
                            cbxBuzzerOnRemove.Checked = true;
                        else
                            cbxBuzzerOnRemove.Checked = false;
                    }

                    // The value is used directly as an index; a value outside 0 to 2 throws, and
                    // the exception is reported by the handlers below.
                    RecvBuffer = _nfcReader.readC2HostMode();
                    if (RecvBuffer[4] == 0x01)
                    {
                        C2_Host_Mode = RecvBuffer[5];
                        cmbxHostInterface.SelectedIndex = (int)C2_Host_Mode;
                    }

                    // Reached only after all five reads succeed, so after a failure the firmware
                    // and configuration boxes stay disabled, although the keyboard-output box was
                    // already enabled above.
                    enableDisableGroupBox(true);
                    ButtonConnect.Enabled = false;

            }

            catch (PcscException ex)
            {
                showPcscException(ex.Message);
            }
            catch (System.Exception ex)
            {
                showSystemException(ex.Message);
            }
        }

        /// <summary>
        /// Re-reads the firmware and shows the reply text from offset 5 onward, as Connect does.
        /// </summary>
        private void ButtonGetFirmware_Click(object sender, System.EventArgs e)
        {
            if (_nfcReader == null)
            {
                showWarningMessage("Please connect ACR1281U reader");
                return;
            }

            addTitleToLog(false, "Get Firmware Version");

            try
            {
                byte[] FW_buffer = _nfcReader.getFirmwareVersion();
                LabelFirmware.Text = System.Text.Encoding.ASCII.GetString(FW_buffer, 5, FW_buffer.Length - 5);
            }
            catch (PcscException ex)
            {
                showPcscException(ex.Message);
            }
            catch (System.Exception ex)
            {
                showSystemException(ex.Message);
            }
        }

        private void ButtonClear_Click(object sender, EventArgs e)
        {
            RichTextBoxLogs.Clear();
        }

        private void ButtonReset_Click(object sender, EventArgs e)
        {
            resetApplication();
        }

        private void ButtonQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Blocks Ctrl+V by suppressing the key press.
        /// </summary>
        private void NumericUpDownDuration_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// The output format is rebuilt from zero, so only bits the form represents are sent.
        /// Example: Cap Lock checked, "4 byte UID only" unchecked and "8H-8H" (index 4) give 0x10 |
        /// 0x20 | 0x04 = 0x34.
        /// </summary>
        private void BtnSend_Click(object sender, EventArgs e)
        {
            //BIT 6: 0, not remove leading 0's; 1, remove leading 0's
            //BIT 5: 0, only support 4 byte UID; 1, not only support 4 byte UID
            //BIT 4: 1, Cap Lock
            //BIT [3:0] Output format modes
            C2_OutputFormat = 0;
            C2_OutputOrder = 0;

            if (cbxReversed.Checked)
                C2_OutputOrder = 0x01;

            if (cbxCapLock.Checked)
                C2_OutputFormat |= 0x10;

            if (!cbx4UIDOnly.Checked)
                C2_OutputFormat |= 0x20;

            if (cbxRemoveLeading0s.Checked)
                C2_OutputFormat |= 0x40;

            // Only the low four bits of the combobox index are kept.
            uint _modeData = (uint)cmbxFormat.SelectedIndex;
            C2_OutputFormat |= (_modeData & 0x0F);

            try
            {
                // The settings are sent one after another, so if a later send throws, the earlier
                // ones have already been written to the reader.
                _nfcReader.sendC2OutputFormat(C2_OutputFormat, C2_OutputOrder);

                uint KBLayoutIndex = (uint)cmbxKBLayout.SelectedIndex;
                // Reverses the connect-time mapping: combobox index 2 is sent as layout value 3.
                if (KBLayoutIndex == 0x02)
                    KBLayoutIndex = 0x03;
                _nfcReader.sendC2KeyboardLayout((Byte)KBLayoutIndex);

                uint _indxC3DataStart = (uint)cmbxCharStart.SelectedIndex;     //default: no charstart
                uint _indxC3DataBetween = (uint)cmbxCharBetween.SelectedIndex; //default: spacebar
                uint _indxC3DataEnd = (uint)cmbxCharEnd.SelectedIndex;         //default: Spacebar

                // The bytes are sent in start, between, end order, while the three-byte read reply
                // carries them as between, end, start.
                _nfcReader.SendC2Characters2Add(CharStartTable[_indxC3DataStart],    //default: no charstart
                                                CharBetweenTable[_indxC3DataBetween],//default: spacebar
                                                CharBetweenTable[_indxC3DataEnd]     //default: Spacebar
                                               );

                C2_Host_Mode = (uint)cmbxHostInterface.SelectedIndex;
                _nfcReader.sendC2HostMode((Byte)C2_Host_Mode);

                // Read-modify-write that changes only bits 0x08 and 0x10; for example 0xFB with
                // the insertion buzzer unchecked and the removal buzzer checked becomes 0xF3.
                if (cbxBuzzerOn.Checked)
                    C2_BuzzerLEDCtrl |= 0x08;
                else
                    C2_BuzzerLEDCtrl &= ~0x08u;

                if (cbxBuzzerOnRemove.Checked)
                    C2_BuzzerLEDCtrl |= 0x10;
                else
                    C2_BuzzerLEDCtrl &= ~0x10u;

                _nfcReader.sendC2BuzzerLEDCtrl((Byte)C2_BuzzerLEDCtrl);
            }
            catch (PcscException ex)
            {
                showPcscException(ex.Message);
            }
            catch (System.Exception ex)
            {
                showSystemException(ex.Message);
            }
            
        }
    }
}
