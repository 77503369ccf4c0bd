using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using pelveRel.Properties;
using Newtonsoft.Json;
using System.Text;
using System.IO.Ports;

namespace pelveRel
{
    public partial class FormRBM : Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRBM));
            pnlSetupCurrent = new System.Windows.Forms.Panel();
            grpSLF = new System.Windows.Forms.GroupBox();
            panel3 = new System.Windows.Forms.Panel();
            rdbFalhaDesabilitada = new System.Windows.Forms.RadioButton();
            rdbFalhaHabilitada = new System.Windows.Forms.RadioButton();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            label3 = new System.Windows.Forms.Label();
            lblSinalFalha = new System.Windows.Forms.Label();
            gpbLRA = new System.Windows.Forms.GroupBox();
            pbxRLA = new System.Windows.Forms.PictureBox();
            label96 = new System.Windows.Forms.Label();
            label95 = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            rdbOffRL2 = new System.Windows.Forms.RadioButton();
            rdbOnRL2 = new System.Windows.Forms.RadioButton();
            lblRele2 = new System.Windows.Forms.Label();
            lblRele1 = new System.Windows.Forms.Label();
            panel18 = new System.Windows.Forms.Panel();
            rdbOffRL1 = new System.Windows.Forms.RadioButton();
            rdbOnRL1 = new System.Windows.Forms.RadioButton();
            lblSetupCurrent = new System.Windows.Forms.Label();
            myMenuStripLite = new System.Windows.Forms.MenuStrip();
            miMTArquivos = new System.Windows.Forms.ToolStripMenuItem();
            miFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            miFileSave = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            miFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            miIdiomas = new System.Windows.Forms.ToolStripMenuItem();
            miPortugues = new System.Windows.Forms.ToolStripMenuItem();
            miEspanhol = new System.Windows.Forms.ToolStripMenuItem();
            miIngles = new System.Windows.Forms.ToolStripMenuItem();
            miPRFechar = new System.Windows.Forms.ToolStripMenuItem();
            myToolStripLite = new System.Windows.Forms.ToolStrip();
            btnTX = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            btnRX = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            btnPassword = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            pnlSetupRS485 = new System.Windows.Forms.Panel();
            gpbPCP = new System.Windows.Forms.GroupBox();
            pbxPCP = new System.Windows.Forms.PictureBox();
            label286 = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            rdbPCAPOff = new System.Windows.Forms.RadioButton();
            rdbPCAPOn = new System.Windows.Forms.RadioButton();
            gpbPTC = new System.Windows.Forms.GroupBox();
            pbxPTC = new System.Windows.Forms.PictureBox();
            rdbDNP = new System.Windows.Forms.RadioButton();
            label8 = new System.Windows.Forms.Label();
            rdbMDB = new System.Windows.Forms.RadioButton();
            label9 = new System.Windows.Forms.Label();
            gpbVCS = new System.Windows.Forms.GroupBox();
            pbxVCS = new System.Windows.Forms.PictureBox();
            label16 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            cmbVCS = new System.Windows.Forms.ComboBox();
            gpbPDD = new System.Windows.Forms.GroupBox();
            pbxPDD = new System.Windows.Forms.PictureBox();
            label31 = new System.Windows.Forms.Label();
            cmbParidade = new System.Windows.Forms.ComboBox();
            gpbERS = new System.Windows.Forms.GroupBox();
            pbxERS = new System.Windows.Forms.PictureBox();
            lblERSOff = new System.Windows.Forms.Label();
            nudERS = new System.Windows.Forms.NumericUpDown();
            label19 = new System.Windows.Forms.Label();
            gpbPSS = new System.Windows.Forms.GroupBox();
            pbxPSS = new System.Windows.Forms.PictureBox();
            txtPassword = new System.Windows.Forms.TextBox();
            lblSetupRS485 = new System.Windows.Forms.Label();
            pnlID = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            lblVersaoSoftware = new System.Windows.Forms.Label();
            lblSoftwareVersion = new System.Windows.Forms.Label();
            lblMACAddress = new System.Windows.Forms.Label();
            lblMAC_ID = new System.Windows.Forms.Label();
            lblCodigoProduto = new System.Windows.Forms.Label();
            lblProductCode = new System.Windows.Forms.Label();
            lblVersaoHardware = new System.Windows.Forms.Label();
            lblSerialNumber = new System.Windows.Forms.Label();
            lblNumeroSerie = new System.Windows.Forms.Label();
            lblHardwareVersion = new System.Windows.Forms.Label();
            lblVersaoFirmware = new System.Windows.Forms.Label();
            lblHardware = new System.Windows.Forms.Label();
            lblDataCalibragem = new System.Windows.Forms.Label();
            lblFirmwareVersion = new System.Windows.Forms.Label();
            lblCalibrationDate = new System.Windows.Forms.Label();
            lblHardwareName = new System.Windows.Forms.Label();
            lblID = new System.Windows.Forms.Label();
            pnlStatus = new System.Windows.Forms.Panel();
            groupBox4 = new System.Windows.Forms.GroupBox();
            btnStatusTReset = new System.Windows.Forms.Button();
            btnStatusESend = new System.Windows.Forms.Button();
            btnStatusFPrint = new System.Windows.Forms.Button();
            btnStatusFSave = new System.Windows.Forms.Button();
            pbxSTT = new System.Windows.Forms.PictureBox();
            txtResult = new System.Windows.Forms.TextBox();
            btnStatusRun = new System.Windows.Forms.Button();
            lblCurrentStatus = new System.Windows.Forms.Label();
            myStatusStrip = new System.Windows.Forms.StatusStrip();
            tsslblVersion = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            tsslblCOM = new System.Windows.Forms.ToolStripStatusLabel();
            tsslblClock = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            pnlFlagUSA = new System.Windows.Forms.Panel();
            pnlFlagSpain = new System.Windows.Forms.Panel();
            pnlFlagBrazil = new System.Windows.Forms.Panel();
            btnPage10 = new System.Windows.Forms.Button();
            btnPage12 = new System.Windows.Forms.Button();
            btnPage09 = new System.Windows.Forms.Button();
            btnPage08 = new System.Windows.Forms.Button();
            btnPage07 = new System.Windows.Forms.Button();
            btnPage06 = new System.Windows.Forms.Button();
            btnPage05 = new System.Windows.Forms.Button();
            btnPage03 = new System.Windows.Forms.Button();
            btnPage04 = new System.Windows.Forms.Button();
            btnPage02 = new System.Windows.Forms.Button();
            btnPage01 = new System.Windows.Forms.Button();
            pbxTotalScreenDVR = new System.Windows.Forms.PictureBox();
            pbxButtonSideLeftFix = new System.Windows.Forms.PictureBox();
            pbxButtonSideBottomFix = new System.Windows.Forms.PictureBox();
            pbxButtonSideTopFix = new System.Windows.Forms.PictureBox();
            pbxButtonSideLeft = new System.Windows.Forms.PictureBox();
            pbxButtonSideBottom = new System.Windows.Forms.PictureBox();
            pbxButtonSideTop = new System.Windows.Forms.PictureBox();
            lblResults = new System.Windows.Forms.Label();
            lstPorts = new System.Windows.Forms.ListBox();
            myTimer = new System.Windows.Forms.Timer(components);
            myToolTip = new System.Windows.Forms.ToolTip(components);
            mySerialPort = new System.IO.Ports.SerialPort(components);
            pnlSetupIoT = new System.Windows.Forms.Panel();
            label11 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            pnlCOO = new System.Windows.Forms.Panel();
            pbxGPS = new System.Windows.Forms.PictureBox();
            lblCOO = new System.Windows.Forms.Label();
            txtLongitude = new System.Windows.Forms.TextBox();
            txtLatitude = new System.Windows.Forms.TextBox();
            btnMapN2 = new System.Windows.Forms.Button();
            lblLOT = new System.Windows.Forms.Label();
            lblLAT = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            btnConnection = new System.Windows.Forms.Button();
            pnlWLAN = new System.Windows.Forms.Panel();
            chkIPWLAN = new System.Windows.Forms.CheckBox();
            pbxWLAN = new System.Windows.Forms.PictureBox();
            label1 = new System.Windows.Forms.Label();
            nudCommPort = new System.Windows.Forms.NumericUpDown();
            label39 = new System.Windows.Forms.Label();
            lblCommunicationPort = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            label33 = new System.Windows.Forms.Label();
            pnlIPWFixed = new System.Windows.Forms.Panel();
            rdbIPWLAN_Off = new System.Windows.Forms.RadioButton();
            rdbIPWLAN_On = new System.Windows.Forms.RadioButton();
            label32 = new System.Windows.Forms.Label();
            nudIPWLan01 = new System.Windows.Forms.NumericUpDown();
            label30 = new System.Windows.Forms.Label();
            lblIPWFixed = new System.Windows.Forms.Label();
            nudIPWLan02 = new System.Windows.Forms.NumericUpDown();
            label4 = new System.Windows.Forms.Label();
            nudIPWLan03 = new System.Windows.Forms.NumericUpDown();
            label24 = new System.Windows.Forms.Label();
            nudWGateway04 = new System.Windows.Forms.NumericUpDown();
            nudIPWLan04 = new System.Windows.Forms.NumericUpDown();
            nudWNetMask01 = new System.Windows.Forms.NumericUpDown();
            label5 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            nudWNetMask02 = new System.Windows.Forms.NumericUpDown();
            nudWGateway03 = new System.Windows.Forms.NumericUpDown();
            label22 = new System.Windows.Forms.Label();
            nudWNetMask03 = new System.Windows.Forms.NumericUpDown();
            label12 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            nudWNetMask04 = new System.Windows.Forms.NumericUpDown();
            nudWGateway02 = new System.Windows.Forms.NumericUpDown();
            nudWGateway01 = new System.Windows.Forms.NumericUpDown();
            label6 = new System.Windows.Forms.Label();
            chkESP = new System.Windows.Forms.CheckBox();
            txtWiFiUser = new System.Windows.Forms.TextBox();
            pnlUpdateNetworks = new System.Windows.Forms.Panel();
            picUpdateNetworks = new System.Windows.Forms.PictureBox();
            btnEyeOpen = new System.Windows.Forms.Button();
            btnUpdate2 = new System.Windows.Forms.Button();
            cmbList = new System.Windows.Forms.ComboBox();
            lblNetworks = new System.Windows.Forms.Label();
            pbxCWF = new System.Windows.Forms.PictureBox();
            btnUpdate = new System.Windows.Forms.Button();
            lblSetupIoT = new System.Windows.Forms.Label();
            cmbAvailableNetworks = new System.Windows.Forms.ComboBox();
            lblCWF = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            panel10 = new System.Windows.Forms.Panel();
            rdbESP_Off = new System.Windows.Forms.RadioButton();
            rdbESP_On = new System.Windows.Forms.RadioButton();
            txtWiFiPassword = new System.Windows.Forms.TextBox();
            lblWiFiComm = new System.Windows.Forms.Label();
            label38 = new System.Windows.Forms.Label();
            lblUPS = new System.Windows.Forms.Label();
            lblWiFiPassword = new System.Windows.Forms.Label();
            pbxUPS = new System.Windows.Forms.PictureBox();
            label35 = new System.Windows.Forms.Label();
            pnlSetupCurrent.SuspendLayout();
            grpSLF.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            gpbLRA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxRLA).BeginInit();
            panel2.SuspendLayout();
            panel18.SuspendLayout();
            myMenuStripLite.SuspendLayout();
            myToolStripLite.SuspendLayout();
            pnlSetupRS485.SuspendLayout();
            gpbPCP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxPCP).BeginInit();
            panel1.SuspendLayout();
            gpbPTC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxPTC).BeginInit();
            gpbVCS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxVCS).BeginInit();
            gpbPDD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxPDD).BeginInit();
            gpbERS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxERS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudERS).BeginInit();
            gpbPSS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxPSS).BeginInit();
            pnlID.SuspendLayout();
            pnlStatus.SuspendLayout();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxSTT).BeginInit();
            myStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxTotalScreenDVR).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideLeftFix).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideBottomFix).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideTopFix).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideLeft).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideBottom).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideTop).BeginInit();
            pnlSetupIoT.SuspendLayout();
            pnlCOO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxGPS).BeginInit();
            pnlWLAN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxWLAN).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudCommPort).BeginInit();
            pnlIPWFixed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudIPWLan01).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudIPWLan02).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudIPWLan03).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudWGateway04).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudIPWLan04).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudWNetMask01).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudWNetMask02).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudWGateway03).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudWNetMask03).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudWNetMask04).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudWGateway02).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudWGateway01).BeginInit();
            pnlUpdateNetworks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picUpdateNetworks).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbxCWF).BeginInit();
            panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbxUPS).BeginInit();
            SuspendLayout();
            // 
            // pnlSetupCurrent
            // 
            pnlSetupCurrent.AllowDrop = true;
            resources.ApplyResources(pnlSetupCurrent, "pnlSetupCurrent");
            pnlSetupCurrent.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            pnlSetupCurrent.Controls.Add(grpSLF);
            pnlSetupCurrent.Controls.Add(gpbLRA);
            pnlSetupCurrent.Controls.Add(lblSetupCurrent);
            pnlSetupCurrent.Name = "pnlSetupCurrent";
            pnlSetupCurrent.TabStop = true;
            pnlSetupCurrent.MouseHover += new System.EventHandler(pnlSetupCurrent_MouseHover);
            // 
            // grpSLF
            // 
            grpSLF.Controls.Add(panel3);
            grpSLF.Controls.Add(pictureBox1);
            grpSLF.Controls.Add(label3);
            grpSLF.Controls.Add(lblSinalFalha);
            resources.ApplyResources(grpSLF, "grpSLF");
            grpSLF.ForeColor = System.Drawing.Color.DarkRed;
            grpSLF.Name = "grpSLF";
            grpSLF.TabStop = false;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.DarkRed;
            panel3.Controls.Add(rdbFalhaDesabilitada);
            panel3.Controls.Add(rdbFalhaHabilitada);
            resources.ApplyResources(panel3, "panel3");
            panel3.ForeColor = System.Drawing.SystemColors.Window;
            panel3.Name = "panel3";
            // 
            // rdbFalhaDesabilitada
            // 
            resources.ApplyResources(rdbFalhaDesabilitada, "rdbFalhaDesabilitada");
            rdbFalhaDesabilitada.Checked = true;
            rdbFalhaDesabilitada.Name = "rdbFalhaDesabilitada";
            rdbFalhaDesabilitada.TabStop = true;
            rdbFalhaDesabilitada.UseVisualStyleBackColor = true;
            // 
            // rdbFalhaHabilitada
            // 
            resources.ApplyResources(rdbFalhaHabilitada, "rdbFalhaHabilitada");
            rdbFalhaHabilitada.Name = "rdbFalhaHabilitada";
            rdbFalhaHabilitada.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = System.Drawing.Color.Transparent;
            pictureBox1.Image = Resources.Help02Transparent;
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.BackColor = System.Drawing.Color.White;
            label3.ForeColor = System.Drawing.Color.DarkRed;
            label3.Name = "label3";
            // 
            // lblSinalFalha
            // 
            lblSinalFalha.BackColor = System.Drawing.Color.White;
            lblSinalFalha.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblSinalFalha, "lblSinalFalha");
            lblSinalFalha.ForeColor = System.Drawing.SystemColors.WindowText;
            lblSinalFalha.Name = "lblSinalFalha";
            // 
            // gpbLRA
            // 
            gpbLRA.Controls.Add(pbxRLA);
            gpbLRA.Controls.Add(label96);
            gpbLRA.Controls.Add(label95);
            gpbLRA.Controls.Add(panel2);
            gpbLRA.Controls.Add(lblRele2);
            gpbLRA.Controls.Add(lblRele1);
            gpbLRA.Controls.Add(panel18);
            resources.ApplyResources(gpbLRA, "gpbLRA");
            gpbLRA.ForeColor = System.Drawing.Color.DarkRed;
            gpbLRA.Name = "gpbLRA";
            gpbLRA.TabStop = false;
            // 
            // pbxRLA
            // 
            pbxRLA.BackColor = System.Drawing.Color.Transparent;
            pbxRLA.Image = Resources.Help02Transparent;
            resources.ApplyResources(pbxRLA, "pbxRLA");
            pbxRLA.Name = "pbxRLA";
            pbxRLA.TabStop = false;
            // 
            // label96
            // 
            resources.ApplyResources(label96, "label96");
            label96.BackColor = System.Drawing.Color.White;
            label96.ForeColor = System.Drawing.Color.DarkRed;
            label96.Name = "label96";
            // 
            // label95
            // 
            resources.ApplyResources(label95, "label95");
            label95.BackColor = System.Drawing.Color.White;
            label95.ForeColor = System.Drawing.Color.DarkRed;
            label95.Name = "label95";
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.DarkRed;
            panel2.Controls.Add(rdbOffRL2);
            panel2.Controls.Add(rdbOnRL2);
            resources.ApplyResources(panel2, "panel2");
            panel2.ForeColor = System.Drawing.SystemColors.Window;
            panel2.Name = "panel2";
            // 
            // rdbOffRL2
            // 
            resources.ApplyResources(rdbOffRL2, "rdbOffRL2");
            rdbOffRL2.Checked = true;
            rdbOffRL2.Name = "rdbOffRL2";
            rdbOffRL2.TabStop = true;
            rdbOffRL2.UseVisualStyleBackColor = true;
            // 
            // rdbOnRL2
            // 
            resources.ApplyResources(rdbOnRL2, "rdbOnRL2");
            rdbOnRL2.Name = "rdbOnRL2";
            rdbOnRL2.UseVisualStyleBackColor = true;
            // 
            // lblRele2
            // 
            lblRele2.BackColor = System.Drawing.Color.White;
            lblRele2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblRele2, "lblRele2");
            lblRele2.ForeColor = System.Drawing.SystemColors.WindowText;
            lblRele2.Name = "lblRele2";
            // 
            // lblRele1
            // 
            lblRele1.BackColor = System.Drawing.Color.White;
            lblRele1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblRele1, "lblRele1");
            lblRele1.ForeColor = System.Drawing.SystemColors.WindowText;
            lblRele1.Name = "lblRele1";
            // 
            // panel18
            // 
            panel18.BackColor = System.Drawing.Color.DarkRed;
            panel18.Controls.Add(rdbOffRL1);
            panel18.Controls.Add(rdbOnRL1);
            resources.ApplyResources(panel18, "panel18");
            panel18.ForeColor = System.Drawing.SystemColors.Window;
            panel18.Name = "panel18";
            // 
            // rdbOffRL1
            // 
            resources.ApplyResources(rdbOffRL1, "rdbOffRL1");
            rdbOffRL1.Checked = true;
            rdbOffRL1.Name = "rdbOffRL1";
            rdbOffRL1.TabStop = true;
            rdbOffRL1.UseVisualStyleBackColor = true;
            // 
            // rdbOnRL1
            // 
            resources.ApplyResources(rdbOnRL1, "rdbOnRL1");
            rdbOnRL1.Name = "rdbOnRL1";
            rdbOnRL1.UseVisualStyleBackColor = true;
            // 
            // lblSetupCurrent
            // 
            lblSetupCurrent.BackColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(lblSetupCurrent, "lblSetupCurrent");
            lblSetupCurrent.ForeColor = System.Drawing.SystemColors.Window;
            lblSetupCurrent.Name = "lblSetupCurrent";
            // 
            // myMenuStripLite
            // 
            myMenuStripLite.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { miMTArquivos, miIdiomas, miPRFechar });
            resources.ApplyResources(myMenuStripLite, "myMenuStripLite");
            myMenuStripLite.Name = "myMenuStripLite";
            // 
            // miMTArquivos
            // 
            miMTArquivos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { miFileOpen, miFileSave, toolStripMenuItem1, miFilePrint });
            miMTArquivos.Name = "miMTArquivos";
            resources.ApplyResources(miMTArquivos, "miMTArquivos");
            // 
            // miFileOpen
            // 
            miFileOpen.Name = "miFileOpen";
            resources.ApplyResources(miFileOpen, "miFileOpen");
            miFileOpen.Click += new System.EventHandler(miFileOpen_Click);
            // 
            // miFileSave
            // 
            miFileSave.Name = "miFileSave";
            resources.ApplyResources(miFileSave, "miFileSave");
            miFileSave.Click += new System.EventHandler(miFileSave_Click);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // miFilePrint
            // 
            miFilePrint.Name = "miFilePrint";
            resources.ApplyResources(miFilePrint, "miFilePrint");
            miFilePrint.Click += new System.EventHandler(miFilePrint_Click);
            // 
            // miIdiomas
            // 
            miIdiomas.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { miPortugues, miEspanhol, miIngles });
            miIdiomas.Name = "miIdiomas";
            resources.ApplyResources(miIdiomas, "miIdiomas");
            // 
            // miPortugues
            // 
            miPortugues.Name = "miPortugues";
            resources.ApplyResources(miPortugues, "miPortugues");
            miPortugues.Click += new System.EventHandler(miPortugues_Click);
            // 
            // miEspanhol
            // 
            miEspanhol.Name = "miEspanhol";
            resources.ApplyResources(miEspanhol, "miEspanhol");
            miEspanhol.Click += new System.EventHandler(miEspanhol_Click);
            // 
            // miIngles
            // 
            miIngles.Name = "miIngles";
            resources.ApplyResources(miIngles, "miIngles");
            miIngles.Click += new System.EventHandler(miIngles_Click);
            // 
            // miPRFechar
            // 
            miPRFechar.Name = "miPRFechar";
            resources.ApplyResources(miPRFechar, "miPRFechar");
            miPRFechar.Click += new System.EventHandler(miPRFechar_Click);
            // 
            // myToolStripLite
            // 
            resources.ApplyResources(myToolStripLite, "myToolStripLite");
            myToolStripLite.BackColor = System.Drawing.Color.White;
            myToolStripLite.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnTX, toolStripSeparator1, btnRX, toolStripSeparator2, btnPassword, toolStripSeparator3 });
            myToolStripLite.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            myToolStripLite.Name = "myToolStripLite";
            // 
            // btnTX
            // 
            resources.ApplyResources(btnTX, "btnTX");
            btnTX.BackColor = System.Drawing.Color.White;
            btnTX.ForeColor = System.Drawing.Color.DarkRed;
            btnTX.Image = Resources.EnviarConfiguracao186x68_RBM_transparent;
            btnTX.Name = "btnTX";
            btnTX.Click += new System.EventHandler(btnTX_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // btnRX
            // 
            resources.ApplyResources(btnRX, "btnRX");
            btnRX.BackColor = System.Drawing.Color.White;
            btnRX.ForeColor = System.Drawing.Color.DarkRed;
            btnRX.Image = Resources.ReceberConfiguracao186x68_RBM_transparent;
            btnRX.Name = "btnRX";
            btnRX.Click += new System.EventHandler(btnRX_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            // 
            // btnPassword
            // 
            btnPassword.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnPassword.Image = Resources.icPassword2;
            resources.ApplyResources(btnPassword, "btnPassword");
            btnPassword.Name = "btnPassword";
            btnPassword.Click += new System.EventHandler(btnPassword_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            // 
            // pnlSetupRS485
            // 
            pnlSetupRS485.AllowDrop = true;
            resources.ApplyResources(pnlSetupRS485, "pnlSetupRS485");
            pnlSetupRS485.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            pnlSetupRS485.Controls.Add(gpbPCP);
            pnlSetupRS485.Controls.Add(gpbPTC);
            pnlSetupRS485.Controls.Add(gpbVCS);
            pnlSetupRS485.Controls.Add(gpbPDD);
            pnlSetupRS485.Controls.Add(gpbERS);
            pnlSetupRS485.Controls.Add(gpbPSS);
            pnlSetupRS485.Controls.Add(lblSetupRS485);
            pnlSetupRS485.Name = "pnlSetupRS485";
            pnlSetupRS485.TabStop = true;
            pnlSetupRS485.MouseHover += new System.EventHandler(pnlSetupRS485_MouseHover);
            // 
            // gpbPCP
            // 
            gpbPCP.Controls.Add(pbxPCP);
            gpbPCP.Controls.Add(label286);
            gpbPCP.Controls.Add(panel1);
            resources.ApplyResources(gpbPCP, "gpbPCP");
            gpbPCP.ForeColor = System.Drawing.Color.DarkRed;
            gpbPCP.Name = "gpbPCP";
            gpbPCP.TabStop = false;
            gpbPCP.MouseHover += new System.EventHandler(gpbPCP_MouseHover);
            // 
            // pbxPCP
            // 
            pbxPCP.BackColor = System.Drawing.Color.Transparent;
            pbxPCP.Image = Resources.Help02Transparent;
            resources.ApplyResources(pbxPCP, "pbxPCP");
            pbxPCP.Name = "pbxPCP";
            pbxPCP.TabStop = false;
            // 
            // label286
            // 
            label286.BackColor = System.Drawing.Color.White;
            label286.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(label286, "label286");
            label286.ForeColor = System.Drawing.SystemColors.WindowText;
            label286.Name = "label286";
            label286.MouseHover += new System.EventHandler(label286_MouseHover);
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.DarkRed;
            panel1.Controls.Add(rdbPCAPOff);
            panel1.Controls.Add(rdbPCAPOn);
            resources.ApplyResources(panel1, "panel1");
            panel1.ForeColor = System.Drawing.SystemColors.Window;
            panel1.Name = "panel1";
            // 
            // rdbPCAPOff
            // 
            resources.ApplyResources(rdbPCAPOff, "rdbPCAPOff");
            rdbPCAPOff.Checked = true;
            rdbPCAPOff.Name = "rdbPCAPOff";
            rdbPCAPOff.TabStop = true;
            rdbPCAPOff.UseVisualStyleBackColor = true;
            // 
            // rdbPCAPOn
            // 
            resources.ApplyResources(rdbPCAPOn, "rdbPCAPOn");
            rdbPCAPOn.Name = "rdbPCAPOn";
            rdbPCAPOn.UseVisualStyleBackColor = true;
            // 
            // gpbPTC
            // 
            gpbPTC.Controls.Add(pbxPTC);
            gpbPTC.Controls.Add(rdbDNP);
            gpbPTC.Controls.Add(label8);
            gpbPTC.Controls.Add(rdbMDB);
            gpbPTC.Controls.Add(label9);
            resources.ApplyResources(gpbPTC, "gpbPTC");
            gpbPTC.ForeColor = System.Drawing.Color.DarkRed;
            gpbPTC.Name = "gpbPTC";
            gpbPTC.TabStop = false;
            gpbPTC.MouseHover += new System.EventHandler(gpbPTC_MouseHover);
            // 
            // pbxPTC
            // 
            pbxPTC.BackColor = System.Drawing.Color.Transparent;
            pbxPTC.Image = Resources.Help02Transparent;
            resources.ApplyResources(pbxPTC, "pbxPTC");
            pbxPTC.Name = "pbxPTC";
            pbxPTC.TabStop = false;
            // 
            // rdbDNP
            // 
            rdbDNP.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(rdbDNP, "rdbDNP");
            rdbDNP.ForeColor = System.Drawing.SystemColors.WindowText;
            rdbDNP.Name = "rdbDNP";
            rdbDNP.UseVisualStyleBackColor = false;
            // 
            // label8
            // 
            label8.BackColor = System.Drawing.Color.White;
            label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label8.ForeColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            label8.MouseHover += new System.EventHandler(label8_MouseHover);
            // 
            // rdbMDB
            // 
            rdbMDB.BackColor = System.Drawing.Color.White;
            rdbMDB.Checked = true;
            resources.ApplyResources(rdbMDB, "rdbMDB");
            rdbMDB.ForeColor = System.Drawing.SystemColors.WindowText;
            rdbMDB.Name = "rdbMDB";
            rdbMDB.TabStop = true;
            rdbMDB.UseVisualStyleBackColor = false;
            // 
            // label9
            // 
            label9.BackColor = System.Drawing.Color.White;
            label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label9.ForeColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            label9.MouseHover += new System.EventHandler(label9_MouseHover);
            // 
            // gpbVCS
            // 
            gpbVCS.Controls.Add(pbxVCS);
            gpbVCS.Controls.Add(label16);
            gpbVCS.Controls.Add(label18);
            gpbVCS.Controls.Add(cmbVCS);
            resources.ApplyResources(gpbVCS, "gpbVCS");
            gpbVCS.ForeColor = System.Drawing.Color.DarkRed;
            gpbVCS.Name = "gpbVCS";
            gpbVCS.TabStop = false;
            gpbVCS.MouseHover += new System.EventHandler(gpbVCS_MouseHover);
            // 
            // pbxVCS
            // 
            pbxVCS.BackColor = System.Drawing.Color.Transparent;
            pbxVCS.Image = Resources.Help02Transparent;
            resources.ApplyResources(pbxVCS, "pbxVCS");
            pbxVCS.Name = "pbxVCS";
            pbxVCS.TabStop = false;
            // 
            // label16
            // 
            resources.ApplyResources(label16, "label16");
            label16.ForeColor = System.Drawing.SystemColors.WindowText;
            label16.Name = "label16";
            // 
            // label18
            // 
            resources.ApplyResources(label18, "label18");
            label18.ForeColor = System.Drawing.SystemColors.WindowText;
            label18.Name = "label18";
            // 
            // cmbVCS
            // 
            cmbVCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbVCS.FormattingEnabled = true;
            cmbVCS.Items.AddRange(new object[] { resources.GetString("cmbVCS.Items"), resources.GetString("cmbVCS.Items1"), resources.GetString("cmbVCS.Items2"), resources.GetString("cmbVCS.Items3"), resources.GetString("cmbVCS.Items4"), resources.GetString("cmbVCS.Items5"), resources.GetString("cmbVCS.Items6") });
            resources.ApplyResources(cmbVCS, "cmbVCS");
            cmbVCS.Name = "cmbVCS";
            // 
            // gpbPDD
            // 
            gpbPDD.Controls.Add(pbxPDD);
            gpbPDD.Controls.Add(label31);
            gpbPDD.Controls.Add(cmbParidade);
            resources.ApplyResources(gpbPDD, "gpbPDD");
            gpbPDD.ForeColor = System.Drawing.Color.DarkRed;
            gpbPDD.Name = "gpbPDD";
            gpbPDD.TabStop = false;
            gpbPDD.MouseHover += new System.EventHandler(gpbPDD_MouseHover);
            // 
            // pbxPDD
            // 
            pbxPDD.BackColor = System.Drawing.Color.Transparent;
            pbxPDD.Image = Resources.Help02Transparent;
            resources.ApplyResources(pbxPDD, "pbxPDD");
            pbxPDD.Name = "pbxPDD";
            pbxPDD.TabStop = false;
            // 
            // label31
            // 
            label31.BackColor = System.Drawing.Color.White;
            label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(label31, "label31");
            label31.ForeColor = System.Drawing.SystemColors.WindowText;
            label31.Name = "label31";
            label31.MouseHover += new System.EventHandler(label31_MouseHover);
            // 
            // cmbParidade
            // 
            cmbParidade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(cmbParidade, "cmbParidade");
            cmbParidade.FormattingEnabled = true;
            cmbParidade.Items.AddRange(new object[] { resources.GetString("cmbParidade.Items"), resources.GetString("cmbParidade.Items1"), resources.GetString("cmbParidade.Items2") });
            cmbParidade.Name = "cmbParidade";
            // 
            // gpbERS
            // 
            gpbERS.Controls.Add(pbxERS);
            gpbERS.Controls.Add(lblERSOff);
            gpbERS.Controls.Add(nudERS);
            gpbERS.Controls.Add(label19);
            resources.ApplyResources(gpbERS, "gpbERS");
            gpbERS.ForeColor = System.Drawing.Color.DarkRed;
            gpbERS.Name = "gpbERS";
            gpbERS.TabStop = false;
            gpbERS.MouseHover += new System.EventHandler(gpbERS_MouseHover);
            // 
            // pbxERS
            // 
            pbxERS.BackColor = System.Drawing.Color.Transparent;
            pbxERS.Image = Resources.Help02Transparent;
            resources.ApplyResources(pbxERS, "pbxERS");
            pbxERS.Name = "pbxERS";
            pbxERS.TabStop = false;
            // 
            // lblERSOff
            // 
            lblERSOff.BackColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(lblERSOff, "lblERSOff");
            lblERSOff.ForeColor = System.Drawing.Color.White;
            lblERSOff.Name = "lblERSOff";
            // 
            // nudERS
            // 
            nudERS.BackColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(nudERS, "nudERS");
            nudERS.ForeColor = System.Drawing.SystemColors.Window;
            nudERS.Maximum = new decimal(new int[] { 254, 0, 0, 0 });
            nudERS.Name = "nudERS";
            nudERS.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudERS.ValueChanged += new System.EventHandler(nudERS_ValueChanged);
            // 
            // label19
            // 
            label19.BackColor = System.Drawing.Color.White;
            label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(label19, "label19");
            label19.ForeColor = System.Drawing.SystemColors.WindowText;
            label19.Name = "label19";
            label19.Click += new System.EventHandler(label19_Click);
            label19.MouseHover += new System.EventHandler(label19_MouseHover);
            // 
            // gpbPSS
            // 
            gpbPSS.Controls.Add(pbxPSS);
            gpbPSS.Controls.Add(txtPassword);
            resources.ApplyResources(gpbPSS, "gpbPSS");
            gpbPSS.ForeColor = System.Drawing.Color.DarkRed;
            gpbPSS.Name = "gpbPSS";
            gpbPSS.TabStop = false;
            gpbPSS.MouseHover += new System.EventHandler(gpbPSS_MouseHover);
            // 
            // pbxPSS
            // 
            pbxPSS.BackColor = System.Drawing.Color.Transparent;
            pbxPSS.Image = Resources.Help02Transparent;
            resources.ApplyResources(pbxPSS, "pbxPSS");
            pbxPSS.Name = "pbxPSS";
            pbxPSS.TabStop = false;
            // 
            // txtPassword
            // 
            txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(txtPassword, "txtPassword");
            txtPassword.Name = "txtPassword";
            txtPassword.MouseHover += new System.EventHandler(txtPassword_MouseHover);
            // 
            // lblSetupRS485
            // 
            lblSetupRS485.BackColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(lblSetupRS485, "lblSetupRS485");
            lblSetupRS485.ForeColor = System.Drawing.SystemColors.Window;
            lblSetupRS485.Name = "lblSetupRS485";
            // 
            // pnlID
            // 
            pnlID.BackColor = System.Drawing.Color.Gold;
            pnlID.Controls.Add(label2);
            pnlID.Controls.Add(lblVersaoSoftware);
            pnlID.Controls.Add(lblSoftwareVersion);
            pnlID.Controls.Add(lblMACAddress);
            pnlID.Controls.Add(lblMAC_ID);
            pnlID.Controls.Add(lblCodigoProduto);
            pnlID.Controls.Add(lblProductCode);
            pnlID.Controls.Add(lblVersaoHardware);
            pnlID.Controls.Add(lblSerialNumber);
            pnlID.Controls.Add(lblNumeroSerie);
            pnlID.Controls.Add(lblHardwareVersion);
            pnlID.Controls.Add(lblVersaoFirmware);
            pnlID.Controls.Add(lblHardware);
            pnlID.Controls.Add(lblDataCalibragem);
            pnlID.Controls.Add(lblFirmwareVersion);
            pnlID.Controls.Add(lblCalibrationDate);
            pnlID.Controls.Add(lblHardwareName);
            pnlID.Controls.Add(lblID);
            resources.ApplyResources(pnlID, "pnlID");
            pnlID.Name = "pnlID";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // lblVersaoSoftware
            // 
            lblVersaoSoftware.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblVersaoSoftware, "lblVersaoSoftware");
            lblVersaoSoftware.ForeColor = System.Drawing.Color.DarkRed;
            lblVersaoSoftware.Name = "lblVersaoSoftware";
            // 
            // lblSoftwareVersion
            // 
            lblSoftwareVersion.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblSoftwareVersion, "lblSoftwareVersion");
            lblSoftwareVersion.Name = "lblSoftwareVersion";
            // 
            // lblMACAddress
            // 
            lblMACAddress.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblMACAddress, "lblMACAddress");
            lblMACAddress.ForeColor = System.Drawing.Color.DarkRed;
            lblMACAddress.Name = "lblMACAddress";
            // 
            // lblMAC_ID
            // 
            lblMAC_ID.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblMAC_ID, "lblMAC_ID");
            lblMAC_ID.ForeColor = System.Drawing.SystemColors.WindowText;
            lblMAC_ID.Name = "lblMAC_ID";
            // 
            // lblCodigoProduto
            // 
            lblCodigoProduto.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblCodigoProduto, "lblCodigoProduto");
            lblCodigoProduto.ForeColor = System.Drawing.Color.DarkRed;
            lblCodigoProduto.Name = "lblCodigoProduto";
            // 
            // lblProductCode
            // 
            lblProductCode.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblProductCode, "lblProductCode");
            lblProductCode.Name = "lblProductCode";
            // 
            // lblVersaoHardware
            // 
            lblVersaoHardware.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblVersaoHardware, "lblVersaoHardware");
            lblVersaoHardware.ForeColor = System.Drawing.Color.DarkRed;
            lblVersaoHardware.Name = "lblVersaoHardware";
            // 
            // lblSerialNumber
            // 
            lblSerialNumber.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblSerialNumber, "lblSerialNumber");
            lblSerialNumber.Name = "lblSerialNumber";
            // 
            // lblNumeroSerie
            // 
            lblNumeroSerie.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblNumeroSerie, "lblNumeroSerie");
            lblNumeroSerie.ForeColor = System.Drawing.Color.DarkRed;
            lblNumeroSerie.Name = "lblNumeroSerie";
            // 
            // lblHardwareVersion
            // 
            lblHardwareVersion.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblHardwareVersion, "lblHardwareVersion");
            lblHardwareVersion.Name = "lblHardwareVersion";
            // 
            // lblVersaoFirmware
            // 
            lblVersaoFirmware.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblVersaoFirmware, "lblVersaoFirmware");
            lblVersaoFirmware.ForeColor = System.Drawing.Color.DarkRed;
            lblVersaoFirmware.Name = "lblVersaoFirmware";
            // 
            // lblHardware
            // 
            lblHardware.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblHardware, "lblHardware");
            lblHardware.ForeColor = System.Drawing.Color.DarkRed;
            lblHardware.Name = "lblHardware";
            // 
            // lblDataCalibragem
            // 
            lblDataCalibragem.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblDataCalibragem, "lblDataCalibragem");
            lblDataCalibragem.ForeColor = System.Drawing.Color.DarkRed;
            lblDataCalibragem.Name = "lblDataCalibragem";
            // 
            // lblFirmwareVersion
            // 
            lblFirmwareVersion.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblFirmwareVersion, "lblFirmwareVersion");
            lblFirmwareVersion.Name = "lblFirmwareVersion";
            // 
            // lblCalibrationDate
            // 
            lblCalibrationDate.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblCalibrationDate, "lblCalibrationDate");
            lblCalibrationDate.Name = "lblCalibrationDate";
            // 
            // lblHardwareName
            // 
            lblHardwareName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblHardwareName, "lblHardwareName");
            lblHardwareName.Name = "lblHardwareName";
            // 
            // lblID
            // 
            lblID.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblID, "lblID");
            lblID.Name = "lblID";
            // 
            // pnlStatus
            // 
            resources.ApplyResources(pnlStatus, "pnlStatus");
            pnlStatus.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            pnlStatus.Controls.Add(groupBox4);
            pnlStatus.Controls.Add(lblCurrentStatus);
            pnlStatus.Name = "pnlStatus";
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(btnStatusTReset);
            groupBox4.Controls.Add(btnStatusESend);
            groupBox4.Controls.Add(btnStatusFPrint);
            groupBox4.Controls.Add(btnStatusFSave);
            groupBox4.Controls.Add(pbxSTT);
            groupBox4.Controls.Add(txtResult);
            groupBox4.Controls.Add(btnStatusRun);
            resources.ApplyResources(groupBox4, "groupBox4");
            groupBox4.ForeColor = System.Drawing.Color.DarkRed;
            groupBox4.Name = "groupBox4";
            groupBox4.TabStop = false;
            // 
            // btnStatusTReset
            // 
            resources.ApplyResources(btnStatusTReset, "btnStatusTReset");
            btnStatusTReset.ForeColor = System.Drawing.Color.Black;
            btnStatusTReset.Name = "btnStatusTReset";
            btnStatusTReset.UseVisualStyleBackColor = true;
            btnStatusTReset.Click += new System.EventHandler(btnStatusTReset_Click);
            // 
            // btnStatusESend
            // 
            resources.ApplyResources(btnStatusESend, "btnStatusESend");
            btnStatusESend.ForeColor = System.Drawing.Color.Black;
            btnStatusESend.Name = "btnStatusESend";
            btnStatusESend.UseVisualStyleBackColor = true;
            // 
            // btnStatusFPrint
            // 
            resources.ApplyResources(btnStatusFPrint, "btnStatusFPrint");
            btnStatusFPrint.ForeColor = System.Drawing.Color.Black;
            btnStatusFPrint.Name = "btnStatusFPrint";
            btnStatusFPrint.UseVisualStyleBackColor = true;
            // 
            // btnStatusFSave
            // 
            resources.ApplyResources(btnStatusFSave, "btnStatusFSave");
            btnStatusFSave.ForeColor = System.Drawing.Color.Black;
            btnStatusFSave.Name = "btnStatusFSave";
            btnStatusFSave.UseVisualStyleBackColor = true;
            btnStatusFSave.Click += new System.EventHandler(btnStatusFSave_Click);
            // 
            // pbxSTT
            // 
            pbxSTT.BackColor = System.Drawing.Color.Transparent;
            pbxSTT.Image = Resources.Help02Transparent;
            resources.ApplyResources(pbxSTT, "pbxSTT");
            pbxSTT.Name = "pbxSTT";
            pbxSTT.TabStop = false;
            // 
            // txtResult
            // 
            txtResult.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(txtResult, "txtResult");
            txtResult.Name = "txtResult";
            txtResult.ReadOnly = true;
            // 
            // btnStatusRun
            // 
            resources.ApplyResources(btnStatusRun, "btnStatusRun");
            btnStatusRun.ForeColor = System.Drawing.Color.Black;
            btnStatusRun.Name = "btnStatusRun";
            btnStatusRun.UseVisualStyleBackColor = true;
            btnStatusRun.Click += new System.EventHandler(btnStatusRun_Click);
            // 
            // lblCurrentStatus
            // 
            lblCurrentStatus.BackColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(lblCurrentStatus, "lblCurrentStatus");
            lblCurrentStatus.ForeColor = System.Drawing.SystemColors.Window;
            lblCurrentStatus.Name = "lblCurrentStatus";
            // 
            // myStatusStrip
            // 
            myStatusStrip.BackColor = System.Drawing.Color.Transparent;
            myStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsslblVersion, toolStripStatusLabel2, tsslblCOM, tsslblClock });
            resources.ApplyResources(myStatusStrip, "myStatusStrip");
            myStatusStrip.Name = "myStatusStrip";
            myStatusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // tsslblVersion
            // 
            tsslblVersion.Name = "tsslblVersion";
            resources.ApplyResources(tsslblVersion, "tsslblVersion");
            // 
            // toolStripStatusLabel2
            // 
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(toolStripStatusLabel2, "toolStripStatusLabel2");
            toolStripStatusLabel2.Spring = true;
            // 
            // tsslblCOM
            // 
            tsslblCOM.Name = "tsslblCOM";
            resources.ApplyResources(tsslblCOM, "tsslblCOM");
            // 
            // tsslblClock
            // 
            tsslblClock.Name = "tsslblClock";
            resources.ApplyResources(tsslblClock, "tsslblClock");
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // pnlFlagUSA
            // 
            pnlFlagUSA.BackColor = System.Drawing.Color.White;
            pnlFlagUSA.BackgroundImage = Resources.Flag_USA_30x30px;
            resources.ApplyResources(pnlFlagUSA, "pnlFlagUSA");
            pnlFlagUSA.Name = "pnlFlagUSA";
            pnlFlagUSA.Click += new System.EventHandler(pnlFlagUSA_Click);
            // 
            // pnlFlagSpain
            // 
            pnlFlagSpain.BackColor = System.Drawing.Color.White;
            pnlFlagSpain.BackgroundImage = Resources.Flag_Spain_30x30px;
            resources.ApplyResources(pnlFlagSpain, "pnlFlagSpain");
            pnlFlagSpain.Name = "pnlFlagSpain";
            pnlFlagSpain.Click += new System.EventHandler(pnlFlagSpain_Click);
            // 
            // pnlFlagBrazil
            // 
            pnlFlagBrazil.BackColor = System.Drawing.Color.White;
            pnlFlagBrazil.BackgroundImage = Resources.Flag_Brazil_30x30px;
            resources.ApplyResources(pnlFlagBrazil, "pnlFlagBrazil");
            pnlFlagBrazil.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlFlagBrazil.Name = "pnlFlagBrazil";
            pnlFlagBrazil.Click += new System.EventHandler(pnlFlagBrazil_Click);
            // 
            // btnPage10
            // 
            btnPage10.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage10.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage10.FlatAppearance.BorderSize = 0;
            btnPage10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage10, "btnPage10");
            btnPage10.Name = "btnPage10";
            btnPage10.UseVisualStyleBackColor = false;
            // 
            // btnPage12
            // 
            btnPage12.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage12.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage12.FlatAppearance.BorderSize = 0;
            btnPage12.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage12.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage12, "btnPage12");
            btnPage12.Name = "btnPage12";
            btnPage12.UseVisualStyleBackColor = false;
            // 
            // btnPage09
            // 
            btnPage09.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage09.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage09.FlatAppearance.BorderSize = 0;
            btnPage09.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage09.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage09, "btnPage09");
            btnPage09.Name = "btnPage09";
            btnPage09.UseVisualStyleBackColor = false;
            // 
            // btnPage08
            // 
            btnPage08.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage08.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage08.FlatAppearance.BorderSize = 0;
            btnPage08.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage08.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage08, "btnPage08");
            btnPage08.Name = "btnPage08";
            btnPage08.UseVisualStyleBackColor = false;
            // 
            // btnPage07
            // 
            btnPage07.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage07.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage07.FlatAppearance.BorderSize = 0;
            btnPage07.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage07.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage07, "btnPage07");
            btnPage07.Name = "btnPage07";
            btnPage07.UseVisualStyleBackColor = false;
            // 
            // btnPage06
            // 
            btnPage06.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage06.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage06.FlatAppearance.BorderSize = 0;
            btnPage06.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage06.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage06, "btnPage06");
            btnPage06.Name = "btnPage06";
            btnPage06.UseVisualStyleBackColor = false;
            // 
            // btnPage05
            // 
            btnPage05.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage05.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage05.FlatAppearance.BorderSize = 0;
            btnPage05.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage05.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage05, "btnPage05");
            btnPage05.Name = "btnPage05";
            btnPage05.UseVisualStyleBackColor = false;
            // 
            // btnPage03
            // 
            btnPage03.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage03.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage03.FlatAppearance.BorderSize = 0;
            btnPage03.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage03.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage03, "btnPage03");
            btnPage03.Name = "btnPage03";
            btnPage03.UseVisualStyleBackColor = false;
            btnPage03.MouseDown += new System.Windows.Forms.MouseEventHandler(btnPage03_MouseDown);
            btnPage03.MouseEnter += new System.EventHandler(btnPage03_MouseEnter);
            btnPage03.MouseLeave += new System.EventHandler(btnPage03_MouseLeave);
            // 
            // btnPage04
            // 
            btnPage04.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage04.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage04.FlatAppearance.BorderSize = 0;
            btnPage04.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage04.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage04, "btnPage04");
            btnPage04.Name = "btnPage04";
            btnPage04.UseVisualStyleBackColor = false;
            btnPage04.MouseDown += new System.Windows.Forms.MouseEventHandler(btnPage04_MouseDown);
            btnPage04.MouseEnter += new System.EventHandler(btnPage04_MouseEnter);
            btnPage04.MouseLeave += new System.EventHandler(btnPage04_MouseLeave);
            // 
            // btnPage02
            // 
            btnPage02.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage02.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage02.FlatAppearance.BorderSize = 0;
            btnPage02.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage02.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage02, "btnPage02");
            btnPage02.Name = "btnPage02";
            btnPage02.UseVisualStyleBackColor = false;
            btnPage02.MouseDown += new System.Windows.Forms.MouseEventHandler(btnPage02_MouseDown);
            btnPage02.MouseEnter += new System.EventHandler(btnPage02_MouseEnter);
            btnPage02.MouseLeave += new System.EventHandler(btnPage02_MouseLeave);
            // 
            // btnPage01
            // 
            btnPage01.BackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            btnPage01.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage01.FlatAppearance.BorderSize = 0;
            btnPage01.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnPage01.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(226, 228, 233);
            resources.ApplyResources(btnPage01, "btnPage01");
            btnPage01.Name = "btnPage01";
            btnPage01.UseVisualStyleBackColor = false;
            btnPage01.MouseDown += new System.Windows.Forms.MouseEventHandler(btnPage01_MouseDown);
            btnPage01.MouseEnter += new System.EventHandler(btnPage01_MouseEnter);
            btnPage01.MouseLeave += new System.EventHandler(btnPage01_MouseLeave);
            // 
            // pbxTotalScreenDVR
            // 
            pbxTotalScreenDVR.Image = Resources.TotalScreenDVR;
            resources.ApplyResources(pbxTotalScreenDVR, "pbxTotalScreenDVR");
            pbxTotalScreenDVR.Name = "pbxTotalScreenDVR";
            pbxTotalScreenDVR.TabStop = false;
            // 
            // pbxButtonSideLeftFix
            // 
            pbxButtonSideLeftFix.Image = Resources.BoxSideLeft_03x40;
            resources.ApplyResources(pbxButtonSideLeftFix, "pbxButtonSideLeftFix");
            pbxButtonSideLeftFix.Name = "pbxButtonSideLeftFix";
            pbxButtonSideLeftFix.TabStop = false;
            // 
            // pbxButtonSideBottomFix
            // 
            pbxButtonSideBottomFix.BackColor = System.Drawing.Color.FromArgb(168, 179, 194);
            resources.ApplyResources(pbxButtonSideBottomFix, "pbxButtonSideBottomFix");
            pbxButtonSideBottomFix.Name = "pbxButtonSideBottomFix";
            pbxButtonSideBottomFix.TabStop = false;
            // 
            // pbxButtonSideTopFix
            // 
            pbxButtonSideTopFix.BackColor = System.Drawing.Color.FromArgb(168, 179, 194);
            resources.ApplyResources(pbxButtonSideTopFix, "pbxButtonSideTopFix");
            pbxButtonSideTopFix.Name = "pbxButtonSideTopFix";
            pbxButtonSideTopFix.TabStop = false;
            // 
            // pbxButtonSideLeft
            // 
            pbxButtonSideLeft.Image = Resources.BoxSideLeft_03x40;
            resources.ApplyResources(pbxButtonSideLeft, "pbxButtonSideLeft");
            pbxButtonSideLeft.Name = "pbxButtonSideLeft";
            pbxButtonSideLeft.TabStop = false;
            // 
            // pbxButtonSideBottom
            // 
            pbxButtonSideBottom.BackColor = System.Drawing.Color.FromArgb(168, 179, 194);
            resources.ApplyResources(pbxButtonSideBottom, "pbxButtonSideBottom");
            pbxButtonSideBottom.Name = "pbxButtonSideBottom";
            pbxButtonSideBottom.TabStop = false;
            // 
            // pbxButtonSideTop
            // 
            pbxButtonSideTop.BackColor = System.Drawing.Color.FromArgb(168, 179, 194);
            resources.ApplyResources(pbxButtonSideTop, "pbxButtonSideTop");
            pbxButtonSideTop.Name = "pbxButtonSideTop";
            pbxButtonSideTop.TabStop = false;
            // 
            // lblResults
            // 
            lblResults.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lblResults, "lblResults");
            lblResults.Name = "lblResults";
            // 
            // lstPorts
            // 
            lstPorts.FormattingEnabled = true;
            resources.ApplyResources(lstPorts, "lstPorts");
            lstPorts.Name = "lstPorts";
            // 
            // myTimer
            // 
            myTimer.Tick += new System.EventHandler(myTimer_Tick);
            // 
            // pnlSetupIoT
            // 
            pnlSetupIoT.AllowDrop = true;
            resources.ApplyResources(pnlSetupIoT, "pnlSetupIoT");
            pnlSetupIoT.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            pnlSetupIoT.Controls.Add(label11);
            pnlSetupIoT.Controls.Add(label13);
            pnlSetupIoT.Controls.Add(pnlCOO);
            pnlSetupIoT.Controls.Add(pnlWLAN);
            pnlSetupIoT.Controls.Add(chkESP);
            pnlSetupIoT.Controls.Add(txtWiFiUser);
            pnlSetupIoT.Controls.Add(pnlUpdateNetworks);
            pnlSetupIoT.Controls.Add(btnEyeOpen);
            pnlSetupIoT.Controls.Add(btnUpdate2);
            pnlSetupIoT.Controls.Add(cmbList);
            pnlSetupIoT.Controls.Add(lblNetworks);
            pnlSetupIoT.Controls.Add(pbxCWF);
            pnlSetupIoT.Controls.Add(btnUpdate);
            pnlSetupIoT.Controls.Add(lblSetupIoT);
            pnlSetupIoT.Controls.Add(cmbAvailableNetworks);
            pnlSetupIoT.Controls.Add(lblCWF);
            pnlSetupIoT.Controls.Add(label7);
            pnlSetupIoT.Controls.Add(panel10);
            pnlSetupIoT.Controls.Add(txtWiFiPassword);
            pnlSetupIoT.Controls.Add(lblWiFiComm);
            pnlSetupIoT.Controls.Add(label38);
            pnlSetupIoT.Controls.Add(lblUPS);
            pnlSetupIoT.Controls.Add(lblWiFiPassword);
            pnlSetupIoT.Controls.Add(pbxUPS);
            pnlSetupIoT.Controls.Add(label35);
            pnlSetupIoT.Name = "pnlSetupIoT";
            pnlSetupIoT.TabStop = true;
            // 
            // label11
            // 
            label11.BackColor = System.Drawing.Color.White;
            label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(label11, "label11");
            label11.ForeColor = System.Drawing.SystemColors.WindowText;
            label11.Name = "label11";
            // 
            // label13
            // 
            label13.BackColor = System.Drawing.Color.White;
            label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(label13, "label13");
            label13.ForeColor = System.Drawing.SystemColors.WindowText;
            label13.Name = "label13";
            // 
            // pnlCOO
            // 
            pnlCOO.Controls.Add(pbxGPS);
            pnlCOO.Controls.Add(lblCOO);
            pnlCOO.Controls.Add(txtLongitude);
            pnlCOO.Controls.Add(txtLatitude);
            pnlCOO.Controls.Add(btnMapN2);
            pnlCOO.Controls.Add(lblLOT);
            pnlCOO.Controls.Add(lblLAT);
            pnlCOO.Controls.Add(label37);
            pnlCOO.Controls.Add(btnConnection);
            resources.ApplyResources(pnlCOO, "pnlCOO");
            pnlCOO.Name = "pnlCOO";
            // 
            // pbxGPS
            // 
            pbxGPS.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(pbxGPS, "pbxGPS");
            pbxGPS.Name = "pbxGPS";
            pbxGPS.TabStop = false;
            // 
            // lblCOO
            // 
            resources.ApplyResources(lblCOO, "lblCOO");
            lblCOO.ForeColor = System.Drawing.Color.DarkRed;
            lblCOO.Name = "lblCOO";
            // 
            // txtLongitude
            // 
            resources.ApplyResources(txtLongitude, "txtLongitude");
            txtLongitude.Name = "txtLongitude";
            // 
            // txtLatitude
            // 
            resources.ApplyResources(txtLatitude, "txtLatitude");
            txtLatitude.Name = "txtLatitude";
            // 
            // btnMapN2
            // 
            btnMapN2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(btnMapN2, "btnMapN2");
            btnMapN2.Image = Resources.map_98x59;
            btnMapN2.Name = "btnMapN2";
            btnMapN2.UseVisualStyleBackColor = false;
            btnMapN2.Click += new System.EventHandler(btnMapN2_Click);
            // 
            // lblLOT
            // 
            lblLOT.BackColor = System.Drawing.Color.White;
            lblLOT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblLOT, "lblLOT");
            lblLOT.ForeColor = System.Drawing.SystemColors.WindowText;
            lblLOT.Name = "lblLOT";
            // 
            // lblLAT
            // 
            lblLAT.BackColor = System.Drawing.Color.White;
            lblLAT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblLAT, "lblLAT");
            lblLAT.ForeColor = System.Drawing.SystemColors.WindowText;
            lblLAT.Name = "lblLAT";
            // 
            // label37
            // 
            label37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(label37, "label37");
            label37.Name = "label37";
            // 
            // btnConnection
            // 
            btnConnection.BackColor = System.Drawing.Color.FromArgb(12, 108, 184);
            btnConnection.FlatAppearance.BorderSize = 0;
            btnConnection.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(61, 137, 198);
            resources.ApplyResources(btnConnection, "btnConnection");
            btnConnection.ForeColor = System.Drawing.Color.White;
            btnConnection.Name = "btnConnection";
            btnConnection.UseVisualStyleBackColor = false;
            // 
            // pnlWLAN
            // 
            pnlWLAN.Controls.Add(chkIPWLAN);
            pnlWLAN.Controls.Add(pbxWLAN);
            pnlWLAN.Controls.Add(label1);
            pnlWLAN.Controls.Add(nudCommPort);
            pnlWLAN.Controls.Add(label39);
            pnlWLAN.Controls.Add(lblCommunicationPort);
            pnlWLAN.Controls.Add(label36);
            pnlWLAN.Controls.Add(label33);
            pnlWLAN.Controls.Add(pnlIPWFixed);
            pnlWLAN.Controls.Add(label32);
            pnlWLAN.Controls.Add(nudIPWLan01);
            pnlWLAN.Controls.Add(label30);
            pnlWLAN.Controls.Add(lblIPWFixed);
            pnlWLAN.Controls.Add(nudIPWLan02);
            pnlWLAN.Controls.Add(label4);
            pnlWLAN.Controls.Add(nudIPWLan03);
            pnlWLAN.Controls.Add(label24);
            pnlWLAN.Controls.Add(nudWGateway04);
            pnlWLAN.Controls.Add(nudIPWLan04);
            pnlWLAN.Controls.Add(nudWNetMask01);
            pnlWLAN.Controls.Add(label5);
            pnlWLAN.Controls.Add(label23);
            pnlWLAN.Controls.Add(nudWNetMask02);
            pnlWLAN.Controls.Add(nudWGateway03);
            pnlWLAN.Controls.Add(label22);
            pnlWLAN.Controls.Add(nudWNetMask03);
            pnlWLAN.Controls.Add(label12);
            pnlWLAN.Controls.Add(label21);
            pnlWLAN.Controls.Add(nudWNetMask04);
            pnlWLAN.Controls.Add(nudWGateway02);
            pnlWLAN.Controls.Add(nudWGateway01);
            pnlWLAN.Controls.Add(label6);
            resources.ApplyResources(pnlWLAN, "pnlWLAN");
            pnlWLAN.Name = "pnlWLAN";
            // 
            // chkIPWLAN
            // 
            resources.ApplyResources(chkIPWLAN, "chkIPWLAN");
            chkIPWLAN.BackColor = System.Drawing.Color.Silver;
            chkIPWLAN.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            chkIPWLAN.FlatAppearance.CheckedBackColor = System.Drawing.Color.DarkRed;
            chkIPWLAN.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Maroon;
            chkIPWLAN.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Brown;
            chkIPWLAN.ForeColor = System.Drawing.Color.White;
            chkIPWLAN.Name = "chkIPWLAN";
            chkIPWLAN.UseVisualStyleBackColor = false;
            chkIPWLAN.CheckedChanged += new System.EventHandler(chkIPWLAN_CheckedChanged);
            // 
            // pbxWLAN
            // 
            pbxWLAN.BackColor = System.Drawing.Color.Transparent;
            pbxWLAN.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(pbxWLAN, "pbxWLAN");
            pbxWLAN.Name = "pbxWLAN";
            pbxWLAN.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.ForeColor = System.Drawing.Color.DarkRed;
            label1.Name = "label1";
            // 
            // nudCommPort
            // 
            nudCommPort.BackColor = System.Drawing.Color.DarkRed;
            nudCommPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(nudCommPort, "nudCommPort");
            nudCommPort.ForeColor = System.Drawing.Color.White;
            nudCommPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            nudCommPort.Name = "nudCommPort";
            nudCommPort.Value = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // label39
            // 
            label39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(label39, "label39");
            label39.Name = "label39";
            // 
            // lblCommunicationPort
            // 
            lblCommunicationPort.BackColor = System.Drawing.Color.White;
            lblCommunicationPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblCommunicationPort, "lblCommunicationPort");
            lblCommunicationPort.ForeColor = System.Drawing.SystemColors.WindowText;
            lblCommunicationPort.Name = "lblCommunicationPort";
            // 
            // label36
            // 
            label36.BackColor = System.Drawing.Color.White;
            label36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(label36, "label36");
            label36.ForeColor = System.Drawing.SystemColors.WindowText;
            label36.Name = "label36";
            // 
            // label33
            // 
            label33.BackColor = System.Drawing.Color.White;
            label33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(label33, "label33");
            label33.ForeColor = System.Drawing.SystemColors.WindowText;
            label33.Name = "label33";
            // 
            // pnlIPWFixed
            // 
            pnlIPWFixed.BackColor = System.Drawing.Color.DarkRed;
            pnlIPWFixed.Controls.Add(rdbIPWLAN_Off);
            pnlIPWFixed.Controls.Add(rdbIPWLAN_On);
            resources.ApplyResources(pnlIPWFixed, "pnlIPWFixed");
            pnlIPWFixed.ForeColor = System.Drawing.SystemColors.Window;
            pnlIPWFixed.Name = "pnlIPWFixed";
            // 
            // rdbIPWLAN_Off
            // 
            resources.ApplyResources(rdbIPWLAN_Off, "rdbIPWLAN_Off");
            rdbIPWLAN_Off.Checked = true;
            rdbIPWLAN_Off.Name = "rdbIPWLAN_Off";
            rdbIPWLAN_Off.TabStop = true;
            rdbIPWLAN_Off.UseVisualStyleBackColor = true;
            // 
            // rdbIPWLAN_On
            // 
            resources.ApplyResources(rdbIPWLAN_On, "rdbIPWLAN_On");
            rdbIPWLAN_On.Name = "rdbIPWLAN_On";
            rdbIPWLAN_On.UseVisualStyleBackColor = false;
            // 
            // label32
            // 
            label32.BackColor = System.Drawing.Color.White;
            label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(label32, "label32");
            label32.ForeColor = System.Drawing.SystemColors.WindowText;
            label32.Name = "label32";
            // 
            // nudIPWLan01
            // 
            nudIPWLan01.BackColor = System.Drawing.Color.DarkRed;
            nudIPWLan01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(nudIPWLan01, "nudIPWLan01");
            nudIPWLan01.ForeColor = System.Drawing.Color.White;
            nudIPWLan01.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudIPWLan01.Name = "nudIPWLan01";
            nudIPWLan01.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // label30
            // 
            label30.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(label30, "label30");
            label30.ForeColor = System.Drawing.Color.DarkRed;
            label30.Name = "label30";
            // 
            // lblIPWFixed
            // 
            lblIPWFixed.BackColor = System.Drawing.Color.White;
            lblIPWFixed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblIPWFixed, "lblIPWFixed");
            lblIPWFixed.ForeColor = System.Drawing.SystemColors.WindowText;
            lblIPWFixed.Name = "lblIPWFixed";
            // 
            // nudIPWLan02
            // 
            nudIPWLan02.BackColor = System.Drawing.Color.DarkRed;
            nudIPWLan02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(nudIPWLan02, "nudIPWLan02");
            nudIPWLan02.ForeColor = System.Drawing.Color.White;
            nudIPWLan02.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudIPWLan02.Name = "nudIPWLan02";
            nudIPWLan02.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // label4
            // 
            label4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(label4, "label4");
            label4.ForeColor = System.Drawing.Color.DarkRed;
            label4.Name = "label4";
            // 
            // nudIPWLan03
            // 
            nudIPWLan03.BackColor = System.Drawing.Color.DarkRed;
            nudIPWLan03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(nudIPWLan03, "nudIPWLan03");
            nudIPWLan03.ForeColor = System.Drawing.Color.White;
            nudIPWLan03.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudIPWLan03.Name = "nudIPWLan03";
            nudIPWLan03.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // label24
            // 
            label24.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(label24, "label24");
            label24.ForeColor = System.Drawing.Color.DarkRed;
            label24.Name = "label24";
            // 
            // nudWGateway04
            // 
            nudWGateway04.BackColor = System.Drawing.Color.DarkRed;
            nudWGateway04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(nudWGateway04, "nudWGateway04");
            nudWGateway04.ForeColor = System.Drawing.Color.White;
            nudWGateway04.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudWGateway04.Name = "nudWGateway04";
            nudWGateway04.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // nudIPWLan04
            // 
            nudIPWLan04.BackColor = System.Drawing.Color.DarkRed;
            nudIPWLan04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(nudIPWLan04, "nudIPWLan04");
            nudIPWLan04.ForeColor = System.Drawing.Color.White;
            nudIPWLan04.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudIPWLan04.Name = "nudIPWLan04";
            nudIPWLan04.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // nudWNetMask01
            // 
            nudWNetMask01.BackColor = System.Drawing.Color.DarkRed;
            nudWNetMask01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(nudWNetMask01, "nudWNetMask01");
            nudWNetMask01.ForeColor = System.Drawing.Color.White;
            nudWNetMask01.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudWNetMask01.Name = "nudWNetMask01";
            nudWNetMask01.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // label5
            // 
            label5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(label5, "label5");
            label5.ForeColor = System.Drawing.Color.DarkRed;
            label5.Name = "label5";
            // 
            // label23
            // 
            label23.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(label23, "label23");
            label23.ForeColor = System.Drawing.Color.DarkRed;
            label23.Name = "label23";
            // 
            // nudWNetMask02
            // 
            nudWNetMask02.BackColor = System.Drawing.Color.DarkRed;
            nudWNetMask02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(nudWNetMask02, "nudWNetMask02");
            nudWNetMask02.ForeColor = System.Drawing.Color.White;
            nudWNetMask02.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudWNetMask02.Name = "nudWNetMask02";
            nudWNetMask02.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // nudWGateway03
            // 
            nudWGateway03.BackColor = System.Drawing.Color.DarkRed;
            nudWGateway03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(nudWGateway03, "nudWGateway03");
            nudWGateway03.ForeColor = System.Drawing.Color.White;
            nudWGateway03.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudWGateway03.Name = "nudWGateway03";
            nudWGateway03.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // label22
            // 
            label22.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(label22, "label22");
            label22.ForeColor = System.Drawing.Color.DarkRed;
            label22.Name = "label22";
            // 
            // nudWNetMask03
            // 
            nudWNetMask03.BackColor = System.Drawing.Color.DarkRed;
            nudWNetMask03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(nudWNetMask03, "nudWNetMask03");
            nudWNetMask03.ForeColor = System.Drawing.Color.White;
            nudWNetMask03.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudWNetMask03.Name = "nudWNetMask03";
            nudWNetMask03.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // label12
            // 
            label12.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(label12, "label12");
            label12.ForeColor = System.Drawing.Color.DarkRed;
            label12.Name = "label12";
            // 
            // label21
            // 
            label21.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(label21, "label21");
            label21.ForeColor = System.Drawing.Color.DarkRed;
            label21.Name = "label21";
            // 
            // nudWNetMask04
            // 
            nudWNetMask04.BackColor = System.Drawing.Color.DarkRed;
            nudWNetMask04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(nudWNetMask04, "nudWNetMask04");
            nudWNetMask04.ForeColor = System.Drawing.Color.White;
            nudWNetMask04.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudWNetMask04.Name = "nudWNetMask04";
            nudWNetMask04.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // nudWGateway02
            // 
            nudWGateway02.BackColor = System.Drawing.Color.DarkRed;
            nudWGateway02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(nudWGateway02, "nudWGateway02");
            nudWGateway02.ForeColor = System.Drawing.Color.White;
            nudWGateway02.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudWGateway02.Name = "nudWGateway02";
            nudWGateway02.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // nudWGateway01
            // 
            nudWGateway01.BackColor = System.Drawing.Color.DarkRed;
            nudWGateway01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(nudWGateway01, "nudWGateway01");
            nudWGateway01.ForeColor = System.Drawing.Color.White;
            nudWGateway01.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudWGateway01.Name = "nudWGateway01";
            nudWGateway01.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // label6
            // 
            label6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(label6, "label6");
            label6.ForeColor = System.Drawing.Color.DarkRed;
            label6.Name = "label6";
            // 
            // chkESP
            // 
            resources.ApplyResources(chkESP, "chkESP");
            chkESP.BackColor = System.Drawing.Color.Silver;
            chkESP.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            chkESP.FlatAppearance.CheckedBackColor = System.Drawing.Color.DarkRed;
            chkESP.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Maroon;
            chkESP.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Brown;
            chkESP.ForeColor = System.Drawing.Color.White;
            chkESP.Name = "chkESP";
            chkESP.UseVisualStyleBackColor = false;
            chkESP.CheckedChanged += new System.EventHandler(chkESP_CheckedChanged);
            // 
            // txtWiFiUser
            // 
            resources.ApplyResources(txtWiFiUser, "txtWiFiUser");
            txtWiFiUser.Name = "txtWiFiUser";
            // 
            // pnlUpdateNetworks
            // 
            pnlUpdateNetworks.BackColor = System.Drawing.Color.White;
            pnlUpdateNetworks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlUpdateNetworks.Controls.Add(picUpdateNetworks);
            resources.ApplyResources(pnlUpdateNetworks, "pnlUpdateNetworks");
            pnlUpdateNetworks.Name = "pnlUpdateNetworks";
            // 
            // picUpdateNetworks
            // 
            picUpdateNetworks.BackColor = System.Drawing.Color.Transparent;
            picUpdateNetworks.Image = Resources.update_24x24;
            resources.ApplyResources(picUpdateNetworks, "picUpdateNetworks");
            picUpdateNetworks.Name = "picUpdateNetworks";
            picUpdateNetworks.TabStop = false;
            picUpdateNetworks.Click += new System.EventHandler(picUpdateNetworks_Click);
            picUpdateNetworks.MouseLeave += new System.EventHandler(picUpdateNetworks_MouseLeave);
            picUpdateNetworks.MouseHover += new System.EventHandler(picUpdateNetworks_MouseHover);
            // 
            // btnEyeOpen
            // 
            btnEyeOpen.BackColor = System.Drawing.Color.White;
            btnEyeOpen.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnEyeOpen.FlatAppearance.BorderSize = 0;
            btnEyeOpen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightBlue;
            btnEyeOpen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(btnEyeOpen, "btnEyeOpen");
            btnEyeOpen.Name = "btnEyeOpen";
            btnEyeOpen.UseVisualStyleBackColor = false;
            btnEyeOpen.Click += new System.EventHandler(btnEyeOpen_Click);
            btnEyeOpen.MouseHover += new System.EventHandler(btnEyeOpen_MouseHover);
            // 
            // btnUpdate2
            // 
            btnUpdate2.BackColor = System.Drawing.Color.FromArgb(12, 108, 184);
            resources.ApplyResources(btnUpdate2, "btnUpdate2");
            btnUpdate2.FlatAppearance.BorderSize = 0;
            btnUpdate2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(61, 137, 198);
            btnUpdate2.ForeColor = System.Drawing.Color.White;
            btnUpdate2.Name = "btnUpdate2";
            btnUpdate2.UseVisualStyleBackColor = false;
            btnUpdate2.Click += new System.EventHandler(btnUpdate2_Click);
            // 
            // cmbList
            // 
            cmbList.FormattingEnabled = true;
            resources.ApplyResources(cmbList, "cmbList");
            cmbList.Name = "cmbList";
            // 
            // lblNetworks
            // 
            lblNetworks.BackColor = System.Drawing.Color.White;
            lblNetworks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblNetworks, "lblNetworks");
            lblNetworks.ForeColor = System.Drawing.SystemColors.WindowText;
            lblNetworks.Name = "lblNetworks";
            // 
            // pbxCWF
            // 
            pbxCWF.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(pbxCWF, "pbxCWF");
            pbxCWF.Name = "pbxCWF";
            pbxCWF.TabStop = false;
            // 
            // btnUpdate
            // 
            btnUpdate.BackColor = System.Drawing.Color.FromArgb(12, 108, 184);
            resources.ApplyResources(btnUpdate, "btnUpdate");
            btnUpdate.FlatAppearance.BorderSize = 0;
            btnUpdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(61, 137, 198);
            btnUpdate.ForeColor = System.Drawing.Color.White;
            btnUpdate.Name = "btnUpdate";
            btnUpdate.UseVisualStyleBackColor = false;
            // 
            // lblSetupIoT
            // 
            lblSetupIoT.BackColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(lblSetupIoT, "lblSetupIoT");
            lblSetupIoT.ForeColor = System.Drawing.SystemColors.Window;
            lblSetupIoT.Name = "lblSetupIoT";
            // 
            // cmbAvailableNetworks
            // 
            cmbAvailableNetworks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(cmbAvailableNetworks, "cmbAvailableNetworks");
            cmbAvailableNetworks.FormattingEnabled = true;
            cmbAvailableNetworks.Name = "cmbAvailableNetworks";
            // 
            // lblCWF
            // 
            resources.ApplyResources(lblCWF, "lblCWF");
            lblCWF.ForeColor = System.Drawing.Color.DarkRed;
            lblCWF.Name = "lblCWF";
            // 
            // label7
            // 
            label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // panel10
            // 
            panel10.BackColor = System.Drawing.Color.DarkRed;
            panel10.Controls.Add(rdbESP_Off);
            panel10.Controls.Add(rdbESP_On);
            resources.ApplyResources(panel10, "panel10");
            panel10.ForeColor = System.Drawing.SystemColors.Window;
            panel10.Name = "panel10";
            // 
            // rdbESP_Off
            // 
            resources.ApplyResources(rdbESP_Off, "rdbESP_Off");
            rdbESP_Off.Checked = true;
            rdbESP_Off.Name = "rdbESP_Off";
            rdbESP_Off.TabStop = true;
            rdbESP_Off.UseVisualStyleBackColor = true;
            // 
            // rdbESP_On
            // 
            resources.ApplyResources(rdbESP_On, "rdbESP_On");
            rdbESP_On.Name = "rdbESP_On";
            rdbESP_On.UseVisualStyleBackColor = true;
            // 
            // txtWiFiPassword
            // 
            resources.ApplyResources(txtWiFiPassword, "txtWiFiPassword");
            txtWiFiPassword.Name = "txtWiFiPassword";
            // 
            // lblWiFiComm
            // 
            lblWiFiComm.BackColor = System.Drawing.Color.White;
            lblWiFiComm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblWiFiComm, "lblWiFiComm");
            lblWiFiComm.ForeColor = System.Drawing.SystemColors.WindowText;
            lblWiFiComm.Name = "lblWiFiComm";
            // 
            // label38
            // 
            label38.BackColor = System.Drawing.Color.White;
            label38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(label38, "label38");
            label38.ForeColor = System.Drawing.SystemColors.WindowText;
            label38.Name = "label38";
            // 
            // lblUPS
            // 
            resources.ApplyResources(lblUPS, "lblUPS");
            lblUPS.ForeColor = System.Drawing.Color.DarkRed;
            lblUPS.Name = "lblUPS";
            // 
            // lblWiFiPassword
            // 
            lblWiFiPassword.BackColor = System.Drawing.Color.White;
            lblWiFiPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(lblWiFiPassword, "lblWiFiPassword");
            lblWiFiPassword.ForeColor = System.Drawing.SystemColors.WindowText;
            lblWiFiPassword.Name = "lblWiFiPassword";
            // 
            // pbxUPS
            // 
            pbxUPS.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(pbxUPS, "pbxUPS");
            pbxUPS.Name = "pbxUPS";
            pbxUPS.TabStop = false;
            // 
            // label35
            // 
            label35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(label35, "label35");
            label35.Name = "label35";
            // 
            // FormRBM
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(188, 199, 216);
            Controls.Add(pnlSetupRS485);
            Controls.Add(pnlSetupCurrent);
            Controls.Add(pnlID);
            Controls.Add(pnlSetupIoT);
            Controls.Add(pnlStatus);
            Controls.Add(lstPorts);
            Controls.Add(lblResults);
            Controls.Add(pnlFlagUSA);
            Controls.Add(pnlFlagSpain);
            Controls.Add(pnlFlagBrazil);
            Controls.Add(myStatusStrip);
            Controls.Add(pbxButtonSideLeftFix);
            Controls.Add(pbxButtonSideBottomFix);
            Controls.Add(pbxButtonSideTopFix);
            Controls.Add(pbxButtonSideLeft);
            Controls.Add(pbxButtonSideBottom);
            Controls.Add(pbxButtonSideTop);
            Controls.Add(myToolStripLite);
            Controls.Add(myMenuStripLite);
            Controls.Add(btnPage10);
            Controls.Add(btnPage12);
            Controls.Add(btnPage09);
            Controls.Add(btnPage08);
            Controls.Add(btnPage07);
            Controls.Add(btnPage06);
            Controls.Add(btnPage05);
            Controls.Add(btnPage03);
            Controls.Add(btnPage04);
            Controls.Add(btnPage02);
            Controls.Add(btnPage01);
            Controls.Add(pbxTotalScreenDVR);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = "FormRBM";
            Load += new System.EventHandler(FormRBM_Load);
            Shown += new System.EventHandler(FormRBM_Shown);
            pnlSetupCurrent.ResumeLayout(false);
            grpSLF.ResumeLayout(false);
            grpSLF.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            gpbLRA.ResumeLayout(false);
            gpbLRA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbxRLA).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel18.ResumeLayout(false);
            panel18.PerformLayout();
            myMenuStripLite.ResumeLayout(false);
            myMenuStripLite.PerformLayout();
            myToolStripLite.ResumeLayout(false);
            myToolStripLite.PerformLayout();
            pnlSetupRS485.ResumeLayout(false);
            gpbPCP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbxPCP).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            gpbPTC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbxPTC).EndInit();
            gpbVCS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbxVCS).EndInit();
            gpbPDD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbxPDD).EndInit();
            gpbERS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbxERS).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudERS).EndInit();
            gpbPSS.ResumeLayout(false);
            gpbPSS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbxPSS).EndInit();
            pnlID.ResumeLayout(false);
            pnlID.PerformLayout();
            pnlStatus.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbxSTT).EndInit();
            myStatusStrip.ResumeLayout(false);
            myStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbxTotalScreenDVR).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideLeftFix).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideBottomFix).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideTopFix).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideLeft).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideBottom).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxButtonSideTop).EndInit();
            pnlSetupIoT.ResumeLayout(false);
            pnlSetupIoT.PerformLayout();
            pnlCOO.ResumeLayout(false);
            pnlCOO.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbxGPS).EndInit();
            pnlWLAN.ResumeLayout(false);
            pnlWLAN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbxWLAN).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudCommPort).EndInit();
            pnlIPWFixed.ResumeLayout(false);
            pnlIPWFixed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudIPWLan01).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudIPWLan02).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudIPWLan03).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudWGateway04).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudIPWLan04).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudWNetMask01).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudWNetMask02).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudWGateway03).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudWNetMask03).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudWNetMask04).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudWGateway02).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudWGateway01).EndInit();
            pnlUpdateNetworks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picUpdateNetworks).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbxCWF).EndInit();
            panel10.ResumeLayout(false);
            panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbxUPS).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
