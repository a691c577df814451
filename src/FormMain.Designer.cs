namespace UsbNfcBasicDeviceProgramming
{
    partial class FormMain
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.LabelSelectReader = new System.Windows.Forms.Label();
            this.cmbxReader = new System.Windows.Forms.ComboBox();
            this.ButtonRefresh = new System.Windows.Forms.Button();
            this.ButtonConnect = new System.Windows.Forms.Button();
            this.GroupBoxFirmware = new System.Windows.Forms.GroupBox();
            this.LabelFirmware = new System.Windows.Forms.Label();
            this.ButtonGetFirmware = new System.Windows.Forms.Button();
            this.RichTextBoxLogs = new System.Windows.Forms.RichTextBox();
            this.ButtonQuit = new System.Windows.Forms.Button();
            this.ButtonClear = new System.Windows.Forms.Button();
            this.ButtonReset = new System.Windows.Forms.Button();
            this.LabelLogs = new System.Windows.Forms.Label();
            this.cmbxFormat = new System.Windows.Forms.ComboBox();
            this.cbxReversed = new System.Windows.Forms.CheckBox();
            this.BtnSend = new System.Windows.Forms.Button();
            this.cbxCapLock = new System.Windows.Forms.CheckBox();
            this.cbx4UIDOnly = new System.Windows.Forms.CheckBox();
            this.grpKeyboardOutput = new System.Windows.Forms.GroupBox();
            this.cbxRemoveLeading0s = new System.Windows.Forms.CheckBox();
            this.cmbxCharEnd = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbxCharBetween = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbxCharStart = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbxKBLayout = new System.Windows.Forms.ComboBox();
            this.cbxBuzzerOn = new System.Windows.Forms.CheckBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpReaderConfig = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbxHostInterface = new System.Windows.Forms.ComboBox();
            this.cbxBuzzerOnRemove = new System.Windows.Forms.CheckBox();
            this.GroupBoxFirmware.SuspendLayout();
            this.grpKeyboardOutput.SuspendLayout();
            this.grpReaderConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelSelectReader
            // 
            this.LabelSelectReader.AutoSize = true;
            this.LabelSelectReader.Location = new System.Drawing.Point(9, 9);
            this.LabelSelectReader.Name = "LabelSelectReader";
            this.LabelSelectReader.Size = new System.Drawing.Size(128, 20);
            this.LabelSelectReader.TabIndex = 0;
            this.LabelSelectReader.Text = "Select Reader";
            // 
            // cmbxReader
            // 
            this.cmbxReader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxReader.FormattingEnabled = true;
            this.cmbxReader.Location = new System.Drawing.Point(12, 28);
            this.cmbxReader.Name = "cmbxReader";
            this.cmbxReader.Size = new System.Drawing.Size(268, 26);
            this.cmbxReader.TabIndex = 1;
            // 
            // ButtonRefresh
            // 
            this.ButtonRefresh.Location = new System.Drawing.Point(160, 58);
            this.ButtonRefresh.Name = "ButtonRefresh";
            this.ButtonRefresh.Size = new System.Drawing.Size(120, 26);
            this.ButtonRefresh.TabIndex = 2;
            this.ButtonRefresh.Text = "Refresh";
            this.ButtonRefresh.UseVisualStyleBackColor = true;
            this.ButtonRefresh.Click += new System.EventHandler(this.ButtonInitialize_Click);
            // 
            // ButtonConnect
            // 
            this.ButtonConnect.Location = new System.Drawing.Point(160, 90);
            this.ButtonConnect.Name = "ButtonConnect";
            this.ButtonConnect.Size = new System.Drawing.Size(120, 26);
            this.ButtonConnect.TabIndex = 3;
            this.ButtonConnect.Text = "Connect";
            this.ButtonConnect.UseVisualStyleBackColor = true;
            this.ButtonConnect.Click += new System.EventHandler(this.ButtonConnect_Click);
            // 
            // GroupBoxFirmware
            // 
            this.GroupBoxFirmware.Controls.Add(this.LabelFirmware);
            this.GroupBoxFirmware.Controls.Add(this.ButtonGetFirmware);
            this.GroupBoxFirmware.Location = new System.Drawing.Point(12, 118);
            this.GroupBoxFirmware.Name = "GroupBoxFirmware";
            this.GroupBoxFirmware.Size = new System.Drawing.Size(268, 95);
            this.GroupBoxFirmware.TabIndex = 4;
            this.GroupBoxFirmware.TabStop = false;
            this.GroupBoxFirmware.Text = "Reader Firmware Version";
            // 
            // LabelFirmware
            // 
            this.LabelFirmware.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LabelFirmware.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelFirmware.Location = new System.Drawing.Point(10, 25);
            this.LabelFirmware.Name = "LabelFirmware";
            this.LabelFirmware.Size = new System.Drawing.Size(243, 24);
            this.LabelFirmware.TabIndex = 38;
            this.LabelFirmware.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ButtonGetFirmware
            // 
            this.ButtonGetFirmware.Location = new System.Drawing.Point(123, 58);
            this.ButtonGetFirmware.Name = "ButtonGetFirmware";
            this.ButtonGetFirmware.Size = new System.Drawing.Size(130, 26);
            this.ButtonGetFirmware.TabIndex = 39;
            this.ButtonGetFirmware.Text = "Get Firmware";
            this.ButtonGetFirmware.UseVisualStyleBackColor = true;
            this.ButtonGetFirmware.Click += new System.EventHandler(this.ButtonGetFirmware_Click);
            // 
            // RichTextBoxLogs
            // 
            this.RichTextBoxLogs.Location = new System.Drawing.Point(735, 250);
            this.RichTextBoxLogs.Name = "RichTextBoxLogs";
            this.RichTextBoxLogs.Size = new System.Drawing.Size(388, 272);
            this.RichTextBoxLogs.TabIndex = 5;
            this.RichTextBoxLogs.Text = "";
            // 
            // ButtonQuit
            // 
            this.ButtonQuit.Location = new System.Drawing.Point(1038, 526);
            this.ButtonQuit.Name = "ButtonQuit";
            this.ButtonQuit.Size = new System.Drawing.Size(85, 26);
            this.ButtonQuit.TabIndex = 12;
            this.ButtonQuit.Text = "Quit";
            this.ButtonQuit.UseVisualStyleBackColor = true;
            this.ButtonQuit.Click += new System.EventHandler(this.ButtonQuit_Click);
            // 
            // ButtonClear
            // 
            this.ButtonClear.Location = new System.Drawing.Point(856, 526);
            this.ButtonClear.Name = "ButtonClear";
            this.ButtonClear.Size = new System.Drawing.Size(85, 26);
            this.ButtonClear.TabIndex = 10;
            this.ButtonClear.Text = "Clear";
            this.ButtonClear.UseVisualStyleBackColor = true;
            this.ButtonClear.Click += new System.EventHandler(this.ButtonClear_Click);
            // 
            // ButtonReset
            // 
            this.ButtonReset.Location = new System.Drawing.Point(947, 526);
            this.ButtonReset.Name = "ButtonReset";
            this.ButtonReset.Size = new System.Drawing.Size(85, 26);
            this.ButtonReset.TabIndex = 11;
            this.ButtonReset.Text = "Reset";
            this.ButtonReset.UseVisualStyleBackColor = true;
            this.ButtonReset.Click += new System.EventHandler(this.ButtonReset_Click);
            // 
            // LabelLogs
            // 
            this.LabelLogs.AutoSize = true;
            this.LabelLogs.Location = new System.Drawing.Point(732, 231);
            this.LabelLogs.Name = "LabelLogs";
            this.LabelLogs.Size = new System.Drawing.Size(101, 20);
            this.LabelLogs.TabIndex = 13;
            this.LabelLogs.Text = "APDU Logs";
            // 
            // cmbxFormat
            // 
            this.cmbxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxFormat.FormattingEnabled = true;
            this.cmbxFormat.Location = new System.Drawing.Point(23, 60);
            this.cmbxFormat.Name = "cmbxFormat";
            this.cmbxFormat.Size = new System.Drawing.Size(220, 26);
            this.cmbxFormat.TabIndex = 14;
            // 
            // cbxReversed
            // 
            this.cbxReversed.AutoSize = true;
            this.cbxReversed.Location = new System.Drawing.Point(23, 149);
            this.cbxReversed.Name = "cbxReversed";
            this.cbxReversed.Size = new System.Drawing.Size(110, 24);
            this.cbxReversed.TabIndex = 15;
            this.cbxReversed.Text = "Reversed";
            this.cbxReversed.UseVisualStyleBackColor = true;
            // 
            // BtnSend
            // 
            this.BtnSend.Enabled = false;
            this.BtnSend.Location = new System.Drawing.Point(629, 528);
            this.BtnSend.Name = "BtnSend";
            this.BtnSend.Size = new System.Drawing.Size(85, 26);
            this.BtnSend.TabIndex = 16;
            this.BtnSend.Text = "Apply";
            this.BtnSend.UseVisualStyleBackColor = true;
            this.BtnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // cbxCapLock
            // 
            this.cbxCapLock.AutoSize = true;
            this.cbxCapLock.Location = new System.Drawing.Point(23, 97);
            this.cbxCapLock.Name = "cbxCapLock";
            this.cbxCapLock.Size = new System.Drawing.Size(108, 24);
            this.cbxCapLock.TabIndex = 17;
            this.cbxCapLock.Text = "Cap Lock";
            this.cbxCapLock.UseVisualStyleBackColor = true;
            // 
            // cbx4UIDOnly
            // 
            this.cbx4UIDOnly.AutoSize = true;
            this.cbx4UIDOnly.Location = new System.Drawing.Point(23, 123);
            this.cbx4UIDOnly.Name = "cbx4UIDOnly";
            this.cbx4UIDOnly.Size = new System.Drawing.Size(246, 24);
            this.cbx4UIDOnly.TabIndex = 18;
            this.cbx4UIDOnly.Text = "Only Support 4 Byte UID";
            this.cbx4UIDOnly.UseVisualStyleBackColor = true;
            // 
            // grpKeyboardOutput
            // 
            this.grpKeyboardOutput.Controls.Add(this.cbxRemoveLeading0s);
            this.grpKeyboardOutput.Controls.Add(this.cmbxCharEnd);
            this.grpKeyboardOutput.Controls.Add(this.label6);
            this.grpKeyboardOutput.Controls.Add(this.cmbxCharBetween);
            this.grpKeyboardOutput.Controls.Add(this.label5);
            this.grpKeyboardOutput.Controls.Add(this.label4);
            this.grpKeyboardOutput.Controls.Add(this.label3);
            this.grpKeyboardOutput.Controls.Add(this.cmbxCharStart);
            this.grpKeyboardOutput.Controls.Add(this.label2);
            this.grpKeyboardOutput.Controls.Add(this.cmbxKBLayout);
            this.grpKeyboardOutput.Controls.Add(this.cbx4UIDOnly);
            this.grpKeyboardOutput.Controls.Add(this.cbxCapLock);
            this.grpKeyboardOutput.Controls.Add(this.cbxReversed);
            this.grpKeyboardOutput.Controls.Add(this.cmbxFormat);
            this.grpKeyboardOutput.Enabled = false;
            this.grpKeyboardOutput.Location = new System.Drawing.Point(12, 219);
            this.grpKeyboardOutput.Name = "grpKeyboardOutput";
            this.grpKeyboardOutput.Size = new System.Drawing.Size(702, 303);
            this.grpKeyboardOutput.TabIndex = 19;
            this.grpKeyboardOutput.TabStop = false;
            this.grpKeyboardOutput.Text = "Keyboard Output Format";
            // 
            // cbxRemoveLeading0s
            // 
            this.cbxRemoveLeading0s.AutoSize = true;
            this.cbxRemoveLeading0s.Location = new System.Drawing.Point(23, 175);
            this.cbxRemoveLeading0s.Name = "cbxRemoveLeading0s";
            this.cbxRemoveLeading0s.Size = new System.Drawing.Size(445, 24);
            this.cbxRemoveLeading0s.TabIndex = 29;
            this.cbxRemoveLeading0s.Text = "Remove Leading 0\'s (only for 6H-6H~14H-17D)";
            this.cbxRemoveLeading0s.UseVisualStyleBackColor = true;
            // 
            // cmbxCharEnd
            // 
            this.cmbxCharEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxCharEnd.FormattingEnabled = true;
            this.cmbxCharEnd.Items.AddRange(new object[] {
            "Spacebar(Default)",
            "No Space",
            "TAB",
            "Hyphen(-)",
            "Enter",
            "Backspace",
            "Semi-colon(;)",
            "Comma(,)",
            "Zero(0)"});
            this.cmbxCharEnd.Location = new System.Drawing.Point(396, 223);
            this.cmbxCharEnd.Name = "cmbxCharEnd";
            this.cmbxCharEnd.Size = new System.Drawing.Size(220, 26);
            this.cmbxCharEnd.TabIndex = 28;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(393, 204);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(131, 20);
            this.label6.TabIndex = 27;
            this.label6.Text = "Character End";
            // 
            // cmbxCharBetween
            // 
            this.cmbxCharBetween.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxCharBetween.FormattingEnabled = true;
            this.cmbxCharBetween.Items.AddRange(new object[] {
            "Spacebar(Default)",
            "No Space",
            "TAB",
            "Hyphen(-)",
            "Enter",
            "Backspace",
            "Semi-colon(;)",
            "Comma(,)",
            "Zero(0)"});
            this.cmbxCharBetween.Location = new System.Drawing.Point(396, 149);
            this.cmbxCharBetween.Name = "cmbxCharBetween";
            this.cmbxCharBetween.Size = new System.Drawing.Size(220, 26);
            this.cmbxCharBetween.TabIndex = 26;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(393, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(172, 20);
            this.label5.TabIndex = 25;
            this.label5.Text = "Character Between";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(393, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(141, 20);
            this.label4.TabIndex = 24;
            this.label4.Text = "Character Start";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 20);
            this.label3.TabIndex = 23;
            this.label3.Text = "Output Format";
            // 
            // cmbxCharStart
            // 
            this.cmbxCharStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxCharStart.FormattingEnabled = true;
            this.cmbxCharStart.Items.AddRange(new object[] {
            "No Character(Default)",
            "Spacebar",
            "TAB",
            "Hyphen(-)",
            "Enter",
            "Backspace",
            "Semi-colon(;)",
            "Comma(,)",
            "Zero(0)"});
            this.cmbxCharStart.Location = new System.Drawing.Point(396, 60);
            this.cmbxCharStart.Name = "cmbxCharStart";
            this.cmbxCharStart.Size = new System.Drawing.Size(220, 26);
            this.cmbxCharStart.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 204);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 20);
            this.label2.TabIndex = 20;
            this.label2.Text = "Keyboard Layout";
            // 
            // cmbxKBLayout
            // 
            this.cmbxKBLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxKBLayout.FormattingEnabled = true;
            this.cmbxKBLayout.Location = new System.Drawing.Point(23, 223);
            this.cmbxKBLayout.Name = "cmbxKBLayout";
            this.cmbxKBLayout.Size = new System.Drawing.Size(220, 26);
            this.cmbxKBLayout.TabIndex = 19;
            // 
            // cbxBuzzerOn
            // 
            this.cbxBuzzerOn.AutoSize = true;
            this.cbxBuzzerOn.Checked = true;
            this.cbxBuzzerOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxBuzzerOn.Location = new System.Drawing.Point(10, 135);
            this.cbxBuzzerOn.Name = "cbxBuzzerOn";
            this.cbxBuzzerOn.Size = new System.Drawing.Size(283, 24);
            this.cbxBuzzerOn.TabIndex = 22;
            this.cbxBuzzerOn.Text = "Card Insertion Events Buzzer";
            this.cbxBuzzerOn.UseVisualStyleBackColor = true;
            // 
            // richTextBox1
            // 
            this.richTextBox1.AcceptsTab = true;
            this.richTextBox1.Location = new System.Drawing.Point(735, 33);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(388, 180);
            this.richTextBox1.TabIndex = 20;
            this.richTextBox1.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(732, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 20);
            this.label1.TabIndex = 21;
            this.label1.Text = "Test Window";
            // 
            // grpReaderConfig
            // 
            this.grpReaderConfig.Controls.Add(this.cbxBuzzerOnRemove);
            this.grpReaderConfig.Controls.Add(this.label7);
            this.grpReaderConfig.Controls.Add(this.cmbxHostInterface);
            this.grpReaderConfig.Controls.Add(this.cbxBuzzerOn);
            this.grpReaderConfig.Location = new System.Drawing.Point(306, 9);
            this.grpReaderConfig.Name = "grpReaderConfig";
            this.grpReaderConfig.Size = new System.Drawing.Size(407, 203);
            this.grpReaderConfig.TabIndex = 22;
            this.grpReaderConfig.TabStop = false;
            this.grpReaderConfig.Text = "Reader Configuration";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(132, 20);
            this.label7.TabIndex = 25;
            this.label7.Text = "Host Interface";
            // 
            // cmbxHostInterface
            // 
            this.cmbxHostInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxHostInterface.FormattingEnabled = true;
            this.cmbxHostInterface.Items.AddRange(new object[] {
            "Only HID Keyboard",
            "Only CCID Reader",
            "HID Keyboard + CCID Reader"});
            this.cmbxHostInterface.Location = new System.Drawing.Point(6, 49);
            this.cmbxHostInterface.Name = "cmbxHostInterface";
            this.cmbxHostInterface.Size = new System.Drawing.Size(220, 26);
            this.cmbxHostInterface.TabIndex = 24;
            // 
            // cbxBuzzerOnRemove
            // 
            this.cbxBuzzerOnRemove.AutoSize = true;
            this.cbxBuzzerOnRemove.Checked = true;
            this.cbxBuzzerOnRemove.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxBuzzerOnRemove.Location = new System.Drawing.Point(10, 165);
            this.cbxBuzzerOnRemove.Name = "cbxBuzzerOnRemove";
            this.cbxBuzzerOnRemove.Size = new System.Drawing.Size(279, 24);
            this.cbxBuzzerOnRemove.TabIndex = 26;
            this.cbxBuzzerOnRemove.Text = "Card Removal Events Buzzer";
            this.cbxBuzzerOnRemove.UseVisualStyleBackColor = true;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1135, 564);
            this.Controls.Add(this.grpReaderConfig);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BtnSend);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.grpKeyboardOutput);
            this.Controls.Add(this.LabelLogs);
            this.Controls.Add(this.ButtonReset);
            this.Controls.Add(this.ButtonClear);
            this.Controls.Add(this.ButtonQuit);
            this.Controls.Add(this.RichTextBoxLogs);
            this.Controls.Add(this.GroupBoxFirmware);
            this.Controls.Add(this.ButtonConnect);
            this.Controls.Add(this.ButtonRefresh);
            this.Controls.Add(this.cmbxReader);
            this.Controls.Add(this.LabelSelectReader);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ACR1581U-Keyboard Configuration Tool V100";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.GroupBoxFirmware.ResumeLayout(false);
            this.grpKeyboardOutput.ResumeLayout(false);
            this.grpKeyboardOutput.PerformLayout();
            this.grpReaderConfig.ResumeLayout(false);
            this.grpReaderConfig.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Code Generated by Windows Form Designer

        private System.Windows.Forms.Label LabelSelectReader;
        private System.Windows.Forms.ComboBox cmbxReader;
        private System.Windows.Forms.Button ButtonRefresh;
        private System.Windows.Forms.Button ButtonConnect;
        private System.Windows.Forms.GroupBox GroupBoxFirmware;
        private System.Windows.Forms.Label LabelFirmware;
        private System.Windows.Forms.RichTextBox RichTextBoxLogs;
        private System.Windows.Forms.Button ButtonQuit;
        private System.Windows.Forms.Button ButtonClear;
        private System.Windows.Forms.Button ButtonReset;
        private System.Windows.Forms.Button ButtonGetFirmware;
        private System.Windows.Forms.Label LabelLogs;
        private System.Windows.Forms.ComboBox cmbxFormat;
        private System.Windows.Forms.CheckBox cbxReversed;
        private System.Windows.Forms.Button BtnSend;
        private System.Windows.Forms.CheckBox cbxCapLock;
        private System.Windows.Forms.CheckBox cbx4UIDOnly;
        private System.Windows.Forms.GroupBox grpKeyboardOutput;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbxCharEnd;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbxCharBetween;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbxCharStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbxKBLayout;
        private System.Windows.Forms.CheckBox cbxRemoveLeading0s;
        private System.Windows.Forms.CheckBox cbxBuzzerOn;
        private System.Windows.Forms.GroupBox grpReaderConfig;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbxHostInterface;
        private System.Windows.Forms.CheckBox cbxBuzzerOnRemove;
        #endregion
    }
}
