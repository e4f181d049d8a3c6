namespace Coil_Winder_ALVAVO
{
    partial class frmSerial_COM
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSerial_COM));
            this.lstBoxComPorts = new System.Windows.Forms.ListBox();
            this.btnComTest = new System.Windows.Forms.Button();
            this.lstBoxBaudRate = new System.Windows.Forms.ListBox();
            this.lstBoxParity = new System.Windows.Forms.ListBox();
            this.lstBoxDataBits = new System.Windows.Forms.ListBox();
            this.lstBoxStopBits = new System.Windows.Forms.ListBox();
            this.lstBoxFlowCon = new System.Windows.Forms.ListBox();
            this.grpBoxDTR = new System.Windows.Forms.GroupBox();
            this.radBtnDTR_2 = new System.Windows.Forms.RadioButton();
            this.radBtnDTR_1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.grpBoxRTS = new System.Windows.Forms.GroupBox();
            this.radBtnRTS2 = new System.Windows.Forms.RadioButton();
            this.radBtnRTS1 = new System.Windows.Forms.RadioButton();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtBoxSettings = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SerialPort_CS = new System.IO.Ports.SerialPort(this.components);
            this.btnContinue = new System.Windows.Forms.Button();
            this.grpBoxDTR.SuspendLayout();
            this.grpBoxRTS.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstBoxComPorts
            // 
            resources.ApplyResources(this.lstBoxComPorts, "lstBoxComPorts");
            this.lstBoxComPorts.FormattingEnabled = true;
            this.lstBoxComPorts.Name = "lstBoxComPorts";
            this.lstBoxComPorts.SelectedIndexChanged += new System.EventHandler(this.lstBoxComPorts_SelectedIndexChanged);
            // 
            // btnComTest
            // 
            resources.ApplyResources(this.btnComTest, "btnComTest");
            this.btnComTest.Name = "btnComTest";
            this.btnComTest.UseVisualStyleBackColor = true;
            this.btnComTest.Click += new System.EventHandler(this.btnComTest_Click);
            // 
            // lstBoxBaudRate
            // 
            resources.ApplyResources(this.lstBoxBaudRate, "lstBoxBaudRate");
            this.lstBoxBaudRate.FormatString = "######";
            this.lstBoxBaudRate.FormattingEnabled = true;
            this.lstBoxBaudRate.Items.AddRange(new object[] {
            resources.GetString("lstBoxBaudRate.Items"),
            resources.GetString("lstBoxBaudRate.Items1"),
            resources.GetString("lstBoxBaudRate.Items2"),
            resources.GetString("lstBoxBaudRate.Items3"),
            resources.GetString("lstBoxBaudRate.Items4"),
            resources.GetString("lstBoxBaudRate.Items5"),
            resources.GetString("lstBoxBaudRate.Items6"),
            resources.GetString("lstBoxBaudRate.Items7")});
            this.lstBoxBaudRate.Name = "lstBoxBaudRate";
            this.lstBoxBaudRate.SelectedIndexChanged += new System.EventHandler(this.lstBoxBaudRate_SelectedIndexChanged);
            // 
            // lstBoxParity
            // 
            resources.ApplyResources(this.lstBoxParity, "lstBoxParity");
            this.lstBoxParity.FormattingEnabled = true;
            this.lstBoxParity.Items.AddRange(new object[] {
            resources.GetString("lstBoxParity.Items"),
            resources.GetString("lstBoxParity.Items1"),
            resources.GetString("lstBoxParity.Items2"),
            resources.GetString("lstBoxParity.Items3"),
            resources.GetString("lstBoxParity.Items4")});
            this.lstBoxParity.Name = "lstBoxParity";
            this.lstBoxParity.SelectedIndexChanged += new System.EventHandler(this.lstBoxParity_SelectedIndexChanged);
            // 
            // lstBoxDataBits
            // 
            resources.ApplyResources(this.lstBoxDataBits, "lstBoxDataBits");
            this.lstBoxDataBits.FormattingEnabled = true;
            this.lstBoxDataBits.Items.AddRange(new object[] {
            resources.GetString("lstBoxDataBits.Items"),
            resources.GetString("lstBoxDataBits.Items1"),
            resources.GetString("lstBoxDataBits.Items2"),
            resources.GetString("lstBoxDataBits.Items3"),
            resources.GetString("lstBoxDataBits.Items4")});
            this.lstBoxDataBits.Name = "lstBoxDataBits";
            this.lstBoxDataBits.SelectedIndexChanged += new System.EventHandler(this.lstBoxDataBits_SelectedIndexChanged);
            // 
            // lstBoxStopBits
            // 
            resources.ApplyResources(this.lstBoxStopBits, "lstBoxStopBits");
            this.lstBoxStopBits.FormattingEnabled = true;
            this.lstBoxStopBits.Items.AddRange(new object[] {
            resources.GetString("lstBoxStopBits.Items"),
            resources.GetString("lstBoxStopBits.Items1")});
            this.lstBoxStopBits.Name = "lstBoxStopBits";
            this.lstBoxStopBits.SelectedIndexChanged += new System.EventHandler(this.lstBoxStopBits_SelectedIndexChanged);
            // 
            // lstBoxFlowCon
            // 
            resources.ApplyResources(this.lstBoxFlowCon, "lstBoxFlowCon");
            this.lstBoxFlowCon.FormattingEnabled = true;
            this.lstBoxFlowCon.Items.AddRange(new object[] {
            resources.GetString("lstBoxFlowCon.Items"),
            resources.GetString("lstBoxFlowCon.Items1"),
            resources.GetString("lstBoxFlowCon.Items2")});
            this.lstBoxFlowCon.Name = "lstBoxFlowCon";
            this.lstBoxFlowCon.SelectedIndexChanged += new System.EventHandler(this.lstBoxFlowCon_SelectedIndexChanged);
            // 
            // grpBoxDTR
            // 
            this.grpBoxDTR.Controls.Add(this.radBtnDTR_2);
            this.grpBoxDTR.Controls.Add(this.radBtnDTR_1);
            this.grpBoxDTR.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            resources.ApplyResources(this.grpBoxDTR, "grpBoxDTR");
            this.grpBoxDTR.Name = "grpBoxDTR";
            this.grpBoxDTR.TabStop = false;
            // 
            // radBtnDTR_2
            // 
            resources.ApplyResources(this.radBtnDTR_2, "radBtnDTR_2");
            this.radBtnDTR_2.Name = "radBtnDTR_2";
            this.radBtnDTR_2.TabStop = true;
            this.radBtnDTR_2.UseVisualStyleBackColor = true;
            this.radBtnDTR_2.CheckedChanged += new System.EventHandler(this.radBtnDTR_2_CheckedChanged);
            // 
            // radBtnDTR_1
            // 
            resources.ApplyResources(this.radBtnDTR_1, "radBtnDTR_1");
            this.radBtnDTR_1.Name = "radBtnDTR_1";
            this.radBtnDTR_1.TabStop = true;
            this.radBtnDTR_1.UseVisualStyleBackColor = true;
            this.radBtnDTR_1.CheckedChanged += new System.EventHandler(this.radBtnDTR_1_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // grpBoxRTS
            // 
            this.grpBoxRTS.Controls.Add(this.radBtnRTS2);
            this.grpBoxRTS.Controls.Add(this.radBtnRTS1);
            this.grpBoxRTS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            resources.ApplyResources(this.grpBoxRTS, "grpBoxRTS");
            this.grpBoxRTS.Name = "grpBoxRTS";
            this.grpBoxRTS.TabStop = false;
            // 
            // radBtnRTS2
            // 
            resources.ApplyResources(this.radBtnRTS2, "radBtnRTS2");
            this.radBtnRTS2.Name = "radBtnRTS2";
            this.radBtnRTS2.TabStop = true;
            this.radBtnRTS2.UseVisualStyleBackColor = true;
            this.radBtnRTS2.CheckedChanged += new System.EventHandler(this.radBtnRTS2_CheckedChanged);
            // 
            // radBtnRTS1
            // 
            resources.ApplyResources(this.radBtnRTS1, "radBtnRTS1");
            this.radBtnRTS1.Name = "radBtnRTS1";
            this.radBtnRTS1.TabStop = true;
            this.radBtnRTS1.UseVisualStyleBackColor = true;
            this.radBtnRTS1.CheckedChanged += new System.EventHandler(this.radBtnRTS1_CheckedChanged);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtBoxSettings
            // 
            resources.ApplyResources(this.txtBoxSettings, "txtBoxSettings");
            this.txtBoxSettings.Name = "txtBoxSettings";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // SerialPort_CS
            // 
            this.SerialPort_CS.ReadTimeout = 100;
            this.SerialPort_CS.WriteTimeout = 100;
            this.SerialPort_CS.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort_CS_DataReceivedHandler);
            // 
            // btnContinue
            // 
            resources.ApplyResources(this.btnContinue, "btnContinue");
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // frmSerial_COM
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtBoxSettings);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpBoxRTS);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grpBoxDTR);
            this.Controls.Add(this.lstBoxFlowCon);
            this.Controls.Add(this.lstBoxStopBits);
            this.Controls.Add(this.lstBoxDataBits);
            this.Controls.Add(this.lstBoxParity);
            this.Controls.Add(this.lstBoxBaudRate);
            this.Controls.Add(this.btnComTest);
            this.Controls.Add(this.lstBoxComPorts);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSerial_COM";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Serial_COM_Load);
            this.grpBoxDTR.ResumeLayout(false);
            this.grpBoxDTR.PerformLayout();
            this.grpBoxRTS.ResumeLayout(false);
            this.grpBoxRTS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lstBoxComPorts;
        private System.Windows.Forms.Button btnComTest;
        private System.Windows.Forms.ListBox lstBoxBaudRate;
        private System.Windows.Forms.ListBox lstBoxParity;
        private System.Windows.Forms.ListBox lstBoxDataBits;
        private System.Windows.Forms.ListBox lstBoxStopBits;
        private System.Windows.Forms.ListBox lstBoxFlowCon;
        private System.Windows.Forms.GroupBox grpBoxDTR;
        private System.Windows.Forms.RadioButton radBtnDTR_2;
        private System.Windows.Forms.RadioButton radBtnDTR_1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox grpBoxRTS;
        private System.Windows.Forms.RadioButton radBtnRTS2;
        private System.Windows.Forms.RadioButton radBtnRTS1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtBoxSettings;
        private System.Windows.Forms.Label label7;
        private System.IO.Ports.SerialPort SerialPort_CS;
        private System.Windows.Forms.Button btnContinue;
    }
}
