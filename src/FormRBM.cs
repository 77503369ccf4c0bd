/*
 * Holds the form's shared state: device identity, protocol buffers, bit strings and the tables
 * that the receive and send code in the other partial file read and fill. The constructor builds
 * the data tables before any event runs. Load then checks the registry folder, applies the saved
 * language, lays out the page buttons and the four stacked panels, and sets control defaults.
 * Shown runs the receive handler once when IModoExecucao is 1 and leaves the serial port closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Media;
using System.Net.Http;
using System.Security.Cryptography;
using System.Windows.Forms;
using pelveRel.Classes;
using pelveRel.Properties;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Windows.Devices.WiFi;

using System.Security.Authentication.ExtendedProtection;
using System.Deployment.Application;

namespace pelveRel
{
    public partial class FormRBM : Form
    {
        #region PROPRIEDADES

        /// <summary>
        /// These 0 and 1 constants match the selector values taken by the MakeTheDataJoin and
        /// MakeTheDataSplit methods, for example 0 for the first four GPS entries.
        /// </summary>
        private const int iLAT = 0;
        private const int iLNG = 1;

        private const int iUser = 0;
        private const int iPass = 1;

        private const int iRX = 0;
        private const int iTX = 1;

        private const int iLATI = 0;
        private const int iLONG = 1;

        private int iModoExecucao;
        private string sWindowState;
        private int iEquipamento;
        private long iNumeroSerie;
        private DateTime dCalibragem;
        private string sFirmwareVersion;
        private string sHardwareVersion;
        private string sSoftwareVersion;
        private int iEscalaCFK;
        private int iModoTransmissao;
        private DateTime dFabricacao;
        private string sProductCode;
        private string sPassword;
        private double dLatitude;
        private double dLongitude;
        private int iGetPort;

        //Variáveis Globais Proteadas

        private ClassModule cm = new ClassModule();
        private ClassCheckTheValuesOfTheVariables chk = new ClassCheckTheValuesOfTheVariables();
        private ClassJSON_DataSet jsDataSet = new ClassJSON_DataSet();

        private bool bOpacity = false;
        private bool bAlreadyIdentified = false;
        private bool bDataLoaded = false;
        private bool bPasswordWiFi = true;
        /// <summary>
        /// There is one flag per received packet. makeConnectionTX sets slot 0 for command 2, slot
        /// 1 for command 21 and slots 6 to 9 for commands 26 to 29.
        /// </summary>
        private bool[] bVerifyPack = new bool[10];
        private bool isStreaming = false;

        private byte[] bNumber = new byte[1];

        /// <summary>
        /// dtCMD01_02 is looked up by name in this DataSet, both when makeConnectionTX adds rows
        /// and when btnRX_Click reads them.
        /// </summary>
        private DataSet ds = new DataSet();
        /// <summary>
        /// Rebuilt on each send by ColherDados_RBM, then logged and framed from its BinaryValue
        /// column.
        /// </summary>
        private DataTable dtValues = new DataTable();
        private DataTable dtPorts = new DataTable();
        private DataTable dtSP = new DataTable();
        private DataTable dtEquipments = new DataTable();
        private DataTable dtCMD01_02 = new DataTable();
        private DataTable dtMP = new DataTable();

        private Dictionary<int, string> dicDadosDecimalParaLer = new Dictionary<int, string>();
        private Dictionary<int, string> dicDadosDecimalParaSalvar = new Dictionary<int, string>();
        private Dictionary<int, string> tbVetor = new Dictionary<int, string>();
        private Dictionary<int, decimal> dicCasasDecimais = new Dictionary<int, decimal>();
        private Dictionary<int, string> dicMenuOfButton = new Dictionary<int, string>();
        private Dictionary<string, int> dicPortID = new Dictionary<string, int>();
        private Dictionary<string, int> dicMyPortCOM = new Dictionary<string, int>();
        private Dictionary<int, int> dicSP = new Dictionary<int, int>();

        /// <summary>
        /// These counters and indexes start at fixed values and are changed only by the handlers in
        /// the other partial files.
        /// </summary>
        private int iTransmissionOrFile = 1;
        /// <summary>
        /// Selects what makeConnectionTX asks for: 0 is identification, 2 is packet 0, and 21 to 29
        /// are the chained packets. btnRX_Click sets it to 2 before each read.
        /// </summary>
        private int iCommand = 0;
        private int bytes = 0;
        /// <summary>
        /// The wait in milliseconds between a request and sampling the reply. btnTX_Click raises it
        /// to 600, and it stays at that value afterwards.
        /// </summary>
        private int iTimeOut = 400;
        private int iLineNumbersForExtraction = 1;
        private int iNrPorts = 0;
        private int iWhatButton = 0;
        private int iCRCRecebido = 0;
        private int iCRCCalculado = 0;
        private int iID = 0;
        private int iTypeTransmission = 1;
        /// <summary>
        /// Bytes per extracted value, set in makeConnectionTX from the current command: 2 for
        /// command 21 and 1 otherwise.
        /// </summary>
        private int iLineBytesForExtraction = 1;
        /// <summary>
        /// The outgoing frame buffer. Its 250 slots hold the start byte, part, count, data, CRC and
        /// 128, so at most 245 data bytes fit.
        /// </summary>
        private int[] byteTX = new int[250];
        private int[] dadosCRC = new int[250];
        private int iIndex = 0;
        private int iLP_PF_JF = 0;

        /// <summary>
        /// Slot 01 is cleared before each send. Slots 02 and 07 to 10 receive the values of
        /// commands 21 and 26 to 29.
        /// </summary>
        private List<string> listDataToRead01 = new List<string>();
        private List<string> listDataToRead02 = new List<string>();
        private List<string> listDataToRead03 = new List<string>();
        private List<string> listDataToRead04 = new List<string>();
        private List<string> listDataToRead05 = new List<string>();
        private List<string> listDataToRead06 = new List<string>();
        private List<string> listDataToRead07 = new List<string>();
        private List<string> listDataToRead08 = new List<string>();
        private List<string> listDataToRead09 = new List<string>();
        private List<string> listDataToRead10 = new List<string>();
        private List<string> listDadosBinario = new List<string>();
        private List<string> listDadosDecimalParaLer = new List<string>();
        private List<string> listDadosDecimalParaSalvar = new List<string>();

        private string sPort = string.Empty;
        private string sValue = string.Empty;
        private string sStatus = string.Empty;
        /// <summary>
        /// The bit characters of one flag byte, joined b07 first into uniByte. For example, b01="1"
        /// and b00="1" give "00000011", which is 3.
        /// </summary>
        private string b07 = "0";
        private string b06 = "0";
        private string b05 = "0";
        private string b04 = "0";
        private string b03 = "0";
        private string b02 = "0";
        private string b01 = "0";
        private string b00 = "0";
        private string sUniByte = string.Empty;
        private string sMsg = string.Empty;
        private string sBuffer = string.Empty;
        private string uniByte = "0";
        private string sBits = string.Empty;
        private string sPasswordSave = string.Empty;
        /// <summary>
        /// Twelve slots, filled one per entry by MakeTheDataJoin_MAC before it joins them into
        /// text.
        /// </summary>
        private string[] sMACAddress = new string[12];
        private string sPasswordReminder = string.Empty;
        private string sFileName = string.Empty;
        private string rowFilter = string.Empty;

        public SoundPlayer spSucess = new SoundPlayer(Resources.Windows_Exclamation);
        public SoundPlayer spWindowsError = new SoundPlayer(Resources.Windows_Error);

        /// <summary>
        /// Identification codes accepted from cm.IEquipamento in makeConnectionTX. Any other code
        /// leaves the session unidentified.
        /// </summary>
        public int[] EQUIPMENTS = { 131, 132 };

        /// <summary>
        /// Passed to VerificaPacote when checking receive replies.
        /// </summary>
        public int EQUIPMENT = 0;

        float ftHardwareVersion = 0;
        float ftFirmwareVersion = 0;
        /// <summary>
        /// Parsed from the identification reply and left at 0 until then. btnRX_Click returns
        /// quietly while it is 0, and the 3.0 and 4.0 thresholds gate the fault row and btnPage03.
        /// </summary>
        float ftSoftwareVersion = 0;

        private DataTable dt = new DataTable();
        private int iNBytes = 0;
        private bool isValidateRun = false;
        /// <summary>
        /// Replaced by cm.IArrayOpcoes on each successful identification.
        /// </summary>
        private int[] iArrayOpcoes = new int[14];
        private string[] sBufferIn = new string[50];

        #endregion

        #region CONTROLES

        private IContainer components = null;

        private Panel pnlSetupCurrent;
        private Label lblSetupCurrent;
        private Button btnPage10;
        private Button btnPage12;
        private Button btnPage09;
        private Button btnPage08;
        private Button btnPage07;
        private Button btnPage06;
        private Button btnPage05;
        private Button btnPage03;
        private Button btnPage04;
        private Button btnPage02;
        private Button btnPage01;
        private PictureBox pbxTotalScreenDVR;
        private MenuStrip myMenuStripLite;
        private ToolStripMenuItem miMTArquivos;
        private ToolStripMenuItem miFileOpen;
        private ToolStripMenuItem miFileSave;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem miFilePrint;
        private ToolStripMenuItem miPRFechar;
        private ToolStrip myToolStripLite;
        private ToolStripButton btnTX;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnRX;
        private ToolStripSeparator toolStripSeparator2;
        private Panel pnlSetupRS485;
        private GroupBox gpbPCP;
        private PictureBox pbxPCP;
        private Label label286;
        private Panel panel1;
        private RadioButton rdbPCAPOff;
        private RadioButton rdbPCAPOn;
        private GroupBox gpbPTC;
        private PictureBox pbxPTC;
        private RadioButton rdbDNP;
        private Label label8;
        private RadioButton rdbMDB;
        private Label label9;
        private GroupBox gpbVCS;
        private PictureBox pbxVCS;
        private Label label16;
        private Label label18;
        private ComboBox cmbVCS;
        private GroupBox gpbPDD;
        private PictureBox pbxPDD;
        private Label label31;
        private ComboBox cmbParidade;
        private GroupBox gpbERS;
        private PictureBox pbxERS;
        private Label lblERSOff;
        private NumericUpDown nudERS;
        private Label label19;
        private GroupBox gpbPSS;
        private PictureBox pbxPSS;
        private TextBox txtPassword;
        private Label lblSetupRS485;
        private Panel pnlID;
        private Label lblCodigoProduto;
        private Label lblProductCode;
        private Label lblVersaoHardware;
        private Label lblSerialNumber;
        private Label lblNumeroSerie;
        private Label lblHardwareVersion;
        private Label lblVersaoFirmware;
        private Label lblHardware;
        private Label lblDataCalibragem;
        private Label lblFirmwareVersion;
        private Label lblCalibrationDate;
        private Label lblHardwareName;
        private Label lblID;
        private Panel pnlStatus;
        private GroupBox groupBox4;
        private Button btnStatusTReset;
        private Button btnStatusESend;
        private Button btnStatusFPrint;
        private Button btnStatusFSave;
        private PictureBox pbxSTT;
        private TextBox txtResult;
        private Button btnStatusRun;
        private Label lblCurrentStatus;
        private PictureBox pbxButtonSideLeftFix;
        private PictureBox pbxButtonSideBottomFix;
        private PictureBox pbxButtonSideTopFix;
        private PictureBox pbxButtonSideLeft;
        private PictureBox pbxButtonSideBottom;
        private PictureBox pbxButtonSideTop;
        private StatusStrip myStatusStrip;
        private ToolStripStatusLabel tsslblVersion;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel tsslblClock;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem miIdiomas;
        private ToolStripMenuItem miPortugues;
        private ToolStripMenuItem miEspanhol;
        private ToolStripMenuItem miIngles;
        private ToolStripButton btnPassword;
        private ToolStripSeparator toolStripSeparator3;
        private Panel pnlFlagUSA;
        private Panel pnlFlagSpain;
        private Panel pnlFlagBrazil;
        private Label lblResults;
        private ListBox lstPorts;
        private GroupBox gpbLRA;
        private PictureBox pbxRLA;
        private Label label96;
        private Label label95;
        private Panel panel2;
        private RadioButton rdbOffRL2;
        private RadioButton rdbOnRL2;
        private Label lblRele2;
        private Label lblRele1;
        private Panel panel18;
        private RadioButton rdbOffRL1;
        private RadioButton rdbOnRL1;
        private System.Windows.Forms.Timer myTimer;
        private ToolTip myToolTip;
        private SerialPort mySerialPort;
        private GroupBox grpSLF;
        private Panel panel3;
        private RadioButton rdbFalhaDesabilitada;
        private RadioButton rdbFalhaHabilitada;
        private PictureBox pictureBox1;
        private Label label3;
        private Label lblSinalFalha;
        private ToolStripStatusLabel tsslblCOM;
        private Label lblMACAddress;
        private Label lblMAC_ID;
        private Label lblVersaoSoftware;
        private Label lblSoftwareVersion;
        private Panel pnlSetupIoT;
        private Label label11;
        private Label label13;
        private Panel pnlCOO;
        private PictureBox pbxGPS;
        private Label lblCOO;
        private TextBox txtLongitude;
        private TextBox txtLatitude;
        private Button btnMapN2;
        private Label lblLOT;
        private Label lblLAT;
        private Label label37;
        private Button btnConnection;
        private Panel pnlWLAN;
        private CheckBox chkIPWLAN;
        private PictureBox pbxWLAN;
        private Label label1;
        private NumericUpDown nudCommPort;
        private Label label39;
        private Label lblCommunicationPort;
        private Label label36;
        private Label label33;
        private Panel pnlIPWFixed;
        private RadioButton rdbIPWLAN_Off;
        private RadioButton rdbIPWLAN_On;
        private Label label32;
        private NumericUpDown nudIPWLan01;
        private Label label30;
        private Label lblIPWFixed;
        private NumericUpDown nudIPWLan02;
        private Label label4;
        private NumericUpDown nudIPWLan03;
        private Label label24;
        private NumericUpDown nudWGateway04;
        private NumericUpDown nudIPWLan04;
        private NumericUpDown nudWNetMask01;
        private Label label5;
        private Label label23;
        private NumericUpDown nudWNetMask02;
        private NumericUpDown nudWGateway03;
        private Label label22;
        private NumericUpDown nudWNetMask03;
        private Label label12;
        private Label label21;
        private NumericUpDown nudWNetMask04;
        private NumericUpDown nudWGateway02;
        private NumericUpDown nudWGateway01;
        private Label label6;
        private CheckBox chkESP;
        private TextBox txtWiFiUser;
        private Panel pnlUpdateNetworks;
        private PictureBox picUpdateNetworks;
        private Button btnEyeOpen;
        private Button btnUpdate2;
        private ComboBox cmbList;
        private Label lblNetworks;
        private PictureBox pbxCWF;
        private Button btnUpdate;
        private Label lblSetupIoT;
        private ComboBox cmbAvailableNetworks;
        private Label lblCWF;
        private Label label7;
        private Panel panel10;
        private RadioButton rdbESP_Off;
        private RadioButton rdbESP_On;
        private TextBox txtWiFiPassword;
        private Label lblWiFiComm;
        private Label label38;
        private Label lblUPS;
        private Label lblWiFiPassword;
        private PictureBox pbxUPS;
        private Label label35;
        private Label label2;

        #endregion

        #region GETTERS & SETTERS

        public int IModoExecucao { get { return iModoExecucao; } set { iModoExecucao = value; } }

        public string SWindowState { get { return sWindowState; } set { sWindowState = value; } }

        public DataTable DT { get { return dt; } set { dt = value; } }

        public int IEquipamento { get { return iEquipamento; } set { iEquipamento = value; } }

        public long INumeroSerie { get { return iNumeroSerie; } set { iNumeroSerie = value; } }

        public DateTime DCalibragem { get { return dCalibragem; } set { dCalibragem = value; } }

        public string SFirmwareVersion { get { return sFirmwareVersion; } set { sFirmwareVersion = value; } }

        public string SHardwareVersion { get { return sHardwareVersion; } set { sHardwareVersion = value; } }

        public string SSoftwareVersion { get { return sSoftwareVersion; } set { sSoftwareVersion = value; } }

        public int IEscalaCFK { get { return iEscalaCFK; } set { iEscalaCFK = value; } }

        public int INBytes { get { return iNBytes; } set { iNBytes = value; } }

        public int IModoTransmissao { get { return iModoTransmissao; } set { iModoTransmissao = value; } }

        public int[] IArrayOpcoes { get { return iArrayOpcoes; } set { iArrayOpcoes = value; } }

        public DateTime DFabricacao { get { return dFabricacao; } set { dFabricacao = value; } }

        public string[] SBufferIn { get { return sBufferIn; } set { sBufferIn = value; } }

        /// <summary>
        /// Only the form can assign the adapter, and it stays null until that happens.
        /// </summary>
        public WiFiAdapter WiFiAdapter { get; private set; }

        public string SProductCode { get { return sProductCode; } set { sProductCode = value; } }

        public string SPassword { get { return sPassword; } set { sPassword = value; } }

        public double DLatitude { get { return dLatitude; } set { dLatitude = value; } }

        public double DLongitude { get { return dLongitude; } set { dLongitude = value; } }

        public int IGetPort { get { return iGetPort; } private set { iGetPort = value; } }

        #endregion

        /// <summary>
        /// The data tables are built right after the controls, so they exist before Load or any
        /// handler can use them.
        /// </summary>
        public FormRBM()
        {
            InitializeComponent();

            Make_DataTable_Equipments();
            Make_DataTable_SerialPorts();
            Make_DataTable_Module_Package();
        }      
        /// <summary>
        /// Prepares the window before it is shown. The order matters: the registry check comes
        /// first so that Path and LanguageNumberRBM can be read, and the language is applied before
        /// makeTheLanguage and makeIdentificationPanel run.
        /// </summary>
        private void FormRBM_Load(object sender, EventArgs e)
        {

            existRegistry();

            WindowState = FormWindowState.Normal;
            StartPosition = FormStartPosition.CenterScreen;
            
            MaximizeBox = false;
            MinimizeBox = false;
            
            // Creates the registry-named folder if it is missing. btnTX_Click later adds its RBM
            // subfolder inside it.
            if (!Directory.Exists(readRegistry("Path")))
            {
                Directory.CreateDirectory(readRegistry("Path"));
            }

            tsslblVersion.Text = ClassLanguages.RetornaMensagem("VersaoSoftware") + PublishVersion;
            myTimer.Start();

            miPortugues.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            miEspanhol.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            miIngles.Font = new Font("Segoe UI", 9, FontStyle.Regular);

            // A stored value of 1, 2 or 3 selects Portuguese, Spanish or English. Any other value
            // selects none of them, but makeTheLanguage still runs.
            if (readRegistry("LanguageNumberRBM") == "1") miPortugues_Click(sender, e);
            if (readRegistry("LanguageNumberRBM") == "2") miEspanhol_Click(sender, e);
            if (readRegistry("LanguageNumberRBM") == "3") miIngles_Click(sender, e);

            makeTheLanguage();
            makeIdentificationPanel();

            // Only the version string gets a default here. ftSoftwareVersion stays 0 until
            // identification parses it.
            if (sSoftwareVersion == "0" || sSoftwareVersion == null)
                sSoftwareVersion = "3.0";

            spSucess.Play();
            
            // Maps a count of decimal places to its step size, for example 2 to 0.01m.
            dicCasasDecimais.Add(0, 1m);
            dicCasasDecimais.Add(1, 0.1m);
            dicCasasDecimais.Add(2, 0.01m);
            dicCasasDecimais.Add(3, 0.001m);
            
            // Baud rates possíveis
            dicSP.Add(1, 1200);
            // Keys 1 to 7 give 1200 to 57600 in rising order, the same order as the Spanish
            // report's labels for speed indexes 1 to 7.
            dicSP.Add(2, 2400);
            dicSP.Add(3, 4800);
            dicSP.Add(4, 9600);
            dicSP.Add(5, 19200);
            dicSP.Add(6, 38400);
            dicSP.Add(7, 57600);

            // Os botões a serem habilitados
            dicMenuOfButton.Add(1, "btnPage01");
            // Key 11 maps to btnPage12, since the form has no btnPage11 field.
            dicMenuOfButton.Add(2, "btnPage02");
            dicMenuOfButton.Add(3, "btnPage03");
            dicMenuOfButton.Add(4, "btnPage04");
            dicMenuOfButton.Add(5, "btnPage05");
            dicMenuOfButton.Add(6, "btnPage06");
            dicMenuOfButton.Add(7, "btnPage07");
            dicMenuOfButton.Add(8, "btnPage08");
            dicMenuOfButton.Add(9, "btnPage09");
            dicMenuOfButton.Add(10, "btnPage10");
            dicMenuOfButton.Add(11, "btnPage12");

            // Marks page 1 as the selected button, matching the highlight and the panel brought to
            // front below.
            iWhatButton = 1;

            btnPage01.Image = null;
            // The selected button is drawn wider and filled light grey. The fixed edge pictures
            // placed next sit around it.
            btnPage01.Size = new Size(181, 40);
            btnPage01.BackColor = Color.FromArgb(255, 240, 240, 240);
            
            pnlSetupCurrent.BringToFront();

            pbxButtonSideTopFix.Location = new Point(12, 111);
            pbxButtonSideLeftFix.Location = new Point(9, 111);
            // The bottom edge is 40 px below the top edge at 111, which matches the 40 px height
            // of the selected button.
            pbxButtonSideBottomFix.Location = new Point(12, 151);
            
            pbxButtonSideTopFix.BringToFront();
            pbxButtonSideLeftFix.BringToFront();
            pbxButtonSideBottomFix.BringToFront();
            
            pbxButtonSideTop.Visible = false;
            pbxButtonSideLeft.Visible = false;
            pbxButtonSideBottom.Visible = false;
            
            pbxButtonSideTop.BringToFront();
            pbxButtonSideLeft.BringToFront();
            pbxButtonSideBottom.BringToFront();

            // The buttons sit 42 px apart. With 40 px button height that leaves a 2 px gap, so
            // btnPage12, the eleventh button, lands at 111 + 10×42 = 531.
            btnPage01.Location = new Point(13, 111);
            btnPage02.Location = new Point(13, 153);
            btnPage03.Location = new Point(13, 195);
            btnPage04.Location = new Point(13, 237);
            btnPage05.Location = new Point(13, 279);
            btnPage06.Location = new Point(13, 321);
            btnPage07.Location = new Point(13, 363);
            btnPage08.Location = new Point(13, 405);
            btnPage09.Location = new Point(13, 447);
            btnPage10.Location = new Point(13, 489);
            btnPage12.Location = new Point(13, 531);

            // All four panels share one location and size. Which page shows depends only on which
            // panel is brought to the front.
            pnlSetupCurrent.Location = new Point(194, 112);
            pnlSetupRS485.Location = new Point(194, 112);
            pnlSetupIoT.Location = new Point(194, 112);
            pnlStatus.Location = new Point(194, 112);

            pnlSetupCurrent.Dock = DockStyle.None;
            pnlSetupRS485.Dock = DockStyle.None;
            pnlSetupIoT.Dock = DockStyle.None;
            pnlStatus.Dock = DockStyle.None;

            pnlSetupCurrent.Size = new Size(1056, 544);
            pnlSetupRS485.Size = new Size(1056, 544);
            pnlSetupIoT.Size = new Size(1056, 544);
            pnlStatus.Size = new Size(1056, 544);
            
            pnlID.BringToFront();

            //Pacote de Comunicação
            cmbVCS.SelectedIndex = 0;
            cmbParidade.SelectedIndex = 0;

            // The handlers run once so that their effects match the initial states of the check
            // boxes.
            chkESP_CheckedChanged(sender, e);
            chkIPWLAN_CheckedChanged(sender, e);

            txtPassword.MaxLength = 4;
            cmbVCS.MaxLength = 7;

            // The range is set before the handler runs, and the handler is called with null sender
            // and args. The 0 to 254 range is the same one btnRX_Click passes to chk.
            nudERS.Maximum = 254;
            nudERS.Minimum = 0;
            nudERS_ValueChanged(null, null);

            // MODBUS is the default protocol until received data or the user changes it.
            rdbMDB.Checked = true;
            cmbParidade.MaxLength = 3;
        }
        /// <summary>
        /// In mode 1 the receive handler runs with a string sender. That sender matches neither of
        /// its tests, so no poll happens there, and the controls are filled only if packet 0 was
        /// already received. The port is then closed if it is open.
        /// </summary>
        private void FormRBM_Shown(object sender, EventArgs e)
        {
            if (IModoExecucao == 1)
            {
                btnRX_Click("RX:SERIAL", null);
            }
            
            if (mySerialPort.IsOpen) mySerialPort.Close();

            Cursor = Cursors.Default;
        }
    }
}
