/*
 * xUnit tests that drive FormMain by finding its controls by name, setting their values and
 * calling PerformClick, against a PC/SC reader listed under the StandInReader name.
 * StartAndConnect is the shared setup: it shows the form, selects that reader and clicks connect.
 * The tests then check labels, settings controls and the log, where lines starting "<<" are sent
 * frames and ">>" are replies. One test writes known settings through Acr1251U_1252U before
 * opening the form and checks the form's readback. Another writes through the form and reconnects
 * to confirm that the reader kept the settings.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Acs.Readers.Pcsc;
using Xunit;

namespace UsbNfcBasicDeviceProgramming.Tests
{
    // Drives the shown form on the stand-in reader that stubs/start-reader.sh starts under pcscd
    public class FormMainTests
    {
        /// <summary>
        /// Selected by equality in cmbxReader, so it must match the name that SCardListReaders
        /// returns.
        /// </summary>
        const string StandInReader = "Stand-in Reader 00 00";
        /// <summary>
        /// Text LabelFirmware is expected to show after a connect or after ButtonGetFirmware.
        /// </summary>
        const string StandInFirmware = "Stand-in Reader V1.00";

        static T Get<T>(Form form, string name) where T : Control
        {
            // Searches nested controls such as group boxes too; if no control has the name,
            // indexing [0] throws and the test fails.
            return (T)form.Controls.Find(name, true)[0];
        }

        static void Click(Form form, string name)
        {
            Get<Button>(form, name).PerformClick();
        }

        /// <summary>
        /// Returns the form shown and connected; callers dispose it through using.
        /// </summary>
        static FormMain StartAndConnect()
        {
            FormMain form = new FormMain();
            form.Show();
            Get<ComboBox>(form, "cmbxReader").SelectedItem = StandInReader;
            Click(form, "ButtonConnect");
            return form;
        }

        // Closes the message box with this caption once the form shows it
        static void CloseMessageBoxWhenShown(string caption)
        {
            // A Windows Forms Timer ticks on the UI thread's message loop, which the modal message
            // box keeps pumping while the click handler waits.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open.Text == caption)
                    {
                        // Disposed at the first match so it stops ticking and cannot close a later
                        // window with the same caption.
                        timer.Dispose();
                        open.Close();
                        return;
                    }
            };
            timer.Start();
        }

        /// <summary>
        /// State expected after Refresh or Reset: the list is filled again, connect is enabled, and
        /// both groups are disabled.
        /// </summary>
        static void AssertReadersListedAgain(Form form)
        {
            Assert.Contains(StandInReader, Get<ComboBox>(form, "cmbxReader").Items.Cast<object>());
            Assert.True(Get<Button>(form, "ButtonConnect").Enabled);
            Assert.False(Get<GroupBox>(form, "GroupBoxFirmware").Enabled);
            Assert.False(Get<GroupBox>(form, "grpReaderConfig").Enabled);
        }

        [Fact]
        public void StartListsTheStandInReaderAndQuitClosesTheForm()
        {
            FormMain form = new FormMain();
            form.Show();

            // Filled by the constructor and Show alone, without any click.
            Assert.Contains(StandInReader, Get<ComboBox>(form, "cmbxReader").Items.Cast<object>());
            string log = Get<RichTextBox>(form, "RichTextBoxLogs").Text;
            Assert.Contains("Program Ready", log);
            Assert.Contains("Initialize Success", log);

            Click(form, "ButtonQuit");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ConnectShowsTheFirmwareAndTheStoredSettings()
        {
            // Sets known bytes directly through the library so that the form's readback below has
            // fixed expected values.
            Acr1251U_1252U reader = new Acr1251U_1252U();
            reader.readerName = StandInReader;
            reader.connectDirect();
            reader.sendC2OutputFormat(0x20, 0x00);
            reader.sendC2KeyboardLayout(0x01);
            // Stored by the reader as 2C 2B FF, which is the reply asserted in the log below.
            reader.SendC2Characters2Add(0xFF, 0x2C, 0x2B);
            reader.sendC2BuzzerLEDCtrl(0xFB);
            reader.sendC2HostMode(0x02);
            reader.disconnect();

            using (FormMain form = StartAndConnect())
            {
                Assert.Equal(StandInFirmware, Get<Label>(form, "LabelFirmware").Text);
                // Each asserted index and check state is what the form shows for the bytes written
                // above, e.g. layout byte 0x01 as index 1 and host mode 0x02 as index 2.
                Assert.Equal(0, Get<ComboBox>(form, "cmbxFormat").SelectedIndex);
                Assert.False(Get<CheckBox>(form, "cbxReversed").Checked);
                Assert.False(Get<CheckBox>(form, "cbxCapLock").Checked);
                Assert.False(Get<CheckBox>(form, "cbx4UIDOnly").Checked);
                Assert.False(Get<CheckBox>(form, "cbxRemoveLeading0s").Checked);
                Assert.Equal(1, Get<ComboBox>(form, "cmbxKBLayout").SelectedIndex);
                Assert.Equal(0, Get<ComboBox>(form, "cmbxCharStart").SelectedIndex);
                Assert.Equal(0, Get<ComboBox>(form, "cmbxCharBetween").SelectedIndex);
                Assert.Equal(2, Get<ComboBox>(form, "cmbxCharEnd").SelectedIndex);
                Assert.True(Get<CheckBox>(form, "cbxBuzzerOn").Checked);
                Assert.True(Get<CheckBox>(form, "cbxBuzzerOnRemove").Checked);
                Assert.Equal(2, Get<ComboBox>(form, "cmbxHostInterface").SelectedIndex);
                Assert.False(Get<Button>(form, "ButtonConnect").Enabled);
                Assert.True(Get<GroupBox>(form, "grpReaderConfig").Enabled);

                string log = Get<RichTextBox>(form, "RichTextBoxLogs").Text;
                // The frame sendEscapeCommand builds for command 0x18 with no data; C2 01 03 is
                // the read of subcommand 03.
                Assert.Contains("<< E0 00 00 18 00", log);
                Assert.Contains("<< E0 00 00 C2 01 03", log);
                Assert.Contains(">> E1 00 00 00 03 2C 2B FF", log);
            }
        }

        [Fact]
        public void ApplyWritesSettingsThatRefreshAndANewConnectReadBack()
        {
            using (FormMain form = StartAndConnect())
            {
                Get<CheckBox>(form, "cbxReversed").Checked = true;
                Get<CheckBox>(form, "cbxCapLock").Checked = true;
                Get<CheckBox>(form, "cbx4UIDOnly").Checked = true;
                Get<CheckBox>(form, "cbxRemoveLeading0s").Checked = true;
                Get<ComboBox>(form, "cmbxFormat").SelectedIndex = 13;
                Get<ComboBox>(form, "cmbxKBLayout").SelectedIndex = 2;
                Get<ComboBox>(form, "cmbxCharStart").SelectedIndex = 4;
                Get<ComboBox>(form, "cmbxCharBetween").SelectedIndex = 3;
                Get<ComboBox>(form, "cmbxCharEnd").SelectedIndex = 7;
                Get<CheckBox>(form, "cbxBuzzerOn").Checked = false;
                Get<CheckBox>(form, "cbxBuzzerOnRemove").Checked = true;
                Get<ComboBox>(form, "cmbxHostInterface").SelectedIndex = 0;
                // Of the frames Apply sends, three are checked below: C2 03 01 5D 01 is subcommand
                // 01 with two data bytes, C2 02 02 03 sends layout index 2 as 03, and C2 04 03 2D
                // 36 28 writes three characters.
                Click(form, "BtnSend");

                string log = Get<RichTextBox>(form, "RichTextBoxLogs").Text;
                Assert.Contains("<< E0 00 00 C2 03 01 5D 01", log);
                Assert.Contains("<< E0 00 00 C2 02 02 03", log);
                Assert.Contains("<< E0 00 00 C2 04 03 2D 36 28", log);

                // Puts the form back in its unconnected state, so the reconnect below must read
                // the values back from the reader.
                Click(form, "ButtonRefresh");
                AssertReadersListedAgain(form);
                Get<ComboBox>(form, "cmbxReader").SelectedItem = StandInReader;
                Click(form, "ButtonConnect");

                Assert.True(Get<CheckBox>(form, "cbxReversed").Checked);
                Assert.True(Get<CheckBox>(form, "cbxCapLock").Checked);
                Assert.True(Get<CheckBox>(form, "cbx4UIDOnly").Checked);
                Assert.True(Get<CheckBox>(form, "cbxRemoveLeading0s").Checked);
                Assert.Equal(13, Get<ComboBox>(form, "cmbxFormat").SelectedIndex);
                Assert.Equal(2, Get<ComboBox>(form, "cmbxKBLayout").SelectedIndex);
                Assert.Equal(4, Get<ComboBox>(form, "cmbxCharStart").SelectedIndex);
                Assert.Equal(3, Get<ComboBox>(form, "cmbxCharBetween").SelectedIndex);
                Assert.Equal(7, Get<ComboBox>(form, "cmbxCharEnd").SelectedIndex);
                Assert.False(Get<CheckBox>(form, "cbxBuzzerOn").Checked);
                Assert.True(Get<CheckBox>(form, "cbxBuzzerOnRemove").Checked);
                Assert.Equal(0, Get<ComboBox>(form, "cmbxHostInterface").SelectedIndex);

                // With the reader's connection gone, Apply reports the PC/SC error
                ((Acr1251U_1252U)typeof(FormMain).GetField("_nfcReader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).disconnect();
                // Armed before the click because the click blocks inside the message box until
                // this timer closes it.
                CloseMessageBoxWhenShown("PCSC Exception");
                Click(form, "BtnSend");
                // The PcscException message built by PcscHelper.check, written to the log by the
                // form.
                Assert.Contains("SCardControl failed", Get<RichTextBox>(form, "RichTextBoxLogs").Text);
            }
        }

        [Fact]
        public void GetFirmwareClearAndResetAfterConnect()
        {
            using (FormMain form = StartAndConnect())
            {
                Label firmware = Get<Label>(form, "LabelFirmware");
                // Blanked so that the assertion proves ButtonGetFirmware filled the label again.
                firmware.Text = "";
                Click(form, "ButtonGetFirmware");
                Assert.Equal(StandInFirmware, firmware.Text);

                Click(form, "ButtonClear");
                Assert.Equal("", Get<RichTextBox>(form, "RichTextBoxLogs").Text);

                // Reset leaves the form in the same state as Refresh.
                Click(form, "ButtonReset");
                AssertReadersListedAgain(form);
            }
        }

        [Fact]
        public void ConnectingToAnUnknownReaderThrowsWithThePcscCode()
        {
            Acr1251U_1252U reader = new Acr1251U_1252U();
            reader.readerName = "No Such Reader 00 00";

            PcscException error = Assert.Throws<PcscException>(() => reader.connectDirect());
            Assert.Contains("SCardConnect", error.Message);
            // PcscException formats the code as 0x followed by eight upper-case hex digits.
            Assert.Contains("0x80100009", error.Message);
            // Still needed because connectDirect stored the context before SCardConnect failed.
            reader.disconnect();
        }
    }
}
