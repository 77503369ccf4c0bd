/*
 * Localizes the form's text, switches between four setup pages, and finds and identifies a device
 * on a serial port, then shows it in an identification panel. myTimer_Tick drives the detection:
 * while bAlreadyIdentified is false it reloads dtSP from the SERIALCOMM registry key and calls
 * CheckTheSerialPorts, which fills dicMyPortCOM with port-to-code matches; the tick then stores
 * the code in EQUIPMENT and the port in sPort. Once a device is identified, each tick checks that
 * sPort is still listed, resets all of that state when it is gone, and calls makeSealUpPortCOM
 * while bDataLoaded is false. Make_DataTable_Equipments and Make_DataTable_SerialPorts set the
 * primary keys that Rows.Find relies on, so they must run before the first tick. Program settings
 * are kept under a current-user registry key, and two helpers split 16-bit values into byte
 * strings in listDadosBinario.
 */
namespace pelveRel
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Security;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Newtonsoft.Json;
    using pelveRel.Classes;

    public partial class FormRBM : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the translated text into the labels, menus, tooltips and radio buttons through
        /// mTS and mTR. It rebuilds the two combo boxes in place, so the current selections survive
        /// a second call.
        /// </summary>
        private void makeTheLanguage()
        {
            #region O IDIOMA

            // A balloon tooltip with AutoPopDelay 30000 stays up for 30 seconds; ShowAlways shows
            // it even when the form is not active.
            myToolTip.ToolTipIcon = ToolTipIcon.Info;
            myToolTip.IsBalloon = true;
            myToolTip.ShowAlways = true;
            myToolTip.AutoPopDelay = 30000;

            // mpCurrent
            mTS(btnPage01, "", "ConfiguracaoAcionamento", "");
            // mpRS485
            mTS(btnPage02, "", "ConfiguracaoRS485", "");
            // mpIoT
            mTS(btnPage03, "", "ConfiguracaoDaIoT", "");
            // mpStatus
            mTS(btnPage04, "", "StatusAtual", "");
            // pnlID
            mTS(lblID, "", "IDENTIFICACAO", "");
            // The third argument is appended after the translation, so each identification caption
            // ends with a colon, e.g. the HardwareName text followed by ":".
            mTS(lblHardwareName, "", "HardwareName", ":");
            mTS(lblCalibrationDate, "", "CalibrationDate", ":");
            mTS(lblFirmwareVersion, "", "FirmwareVersion", ":");
            mTS(lblHardwareVersion, "", "HardwareVersion", ":");
            mTS(lblSoftwareVersion, "", "SoftwareVersion", ":");
            mTS(lblSerialNumber, "", "SerialNumber", ":");
            mTS(lblProductCode, "", "ProductCode", ":");
            mTS(lblMAC_ID, "", "EnderecoMAC", ":");
            // Arquivos
            this.miMTArquivos.Text = this.mTR("Arquivos1");
            this.miFileOpen.Text = this.mTR("AbrirArquivos");
            this.miFileSave.Text = this.mTR("SalvaArquivos");
            this.miFilePrint.Text = this.mTR("ImprimirParametros");
            this.miIdiomas.Text = this.mTR("Idioma");
            this.miPortugues.Text = this.mTR("Portugues");
            this.miEspanhol.Text = this.mTR("Espanhol");
            this.miIngles.Text = this.mTR("Ingles");
            this.miPRFechar.Text = this.mTR("Fechar");
            btnTX.ToolTipText = this.mTR("ParametersSend");
            btnRX.ToolTipText = this.mTR("ParametersReceive");
            btnPassword.ToolTipText = this.mTR("Calculator");
            // VCS - Velocidade de Comunicação Serial
            int x = this.cmbVCS.SelectedIndex;
            // The index is read before Clear because Clear drops the selection; it is written back
            // afterwards. Item order carries the meaning: index 0 is the translated automatic
            // entry and 1–6 are 2400 to 57600 bps, so index 3 is 9600 bps. If nothing was
            // selected, x is -1 and setting -1 keeps it empty.
            this.cmbVCS.Items.Clear();
            this.cmbVCS.Items.Add(this.mTR("Automatico"));
            this.cmbVCS.Items.Add("2400 bps");
            this.cmbVCS.Items.Add("4800 bps");
            this.cmbVCS.Items.Add("9600 bps");
            this.cmbVCS.Items.Add("19200 bps");
            this.cmbVCS.Items.Add("38400 bps");
            this.cmbVCS.Items.Add("57600 bps");
            this.cmbVCS.SelectedIndex = x;
            // PDD
            x = this.cmbParidade.SelectedIndex;
            // Same save-clear-restore pattern as the speed box: indices 0, 1 and 2 follow the
            // order of the three added keys, so that order must stay fixed.
            this.cmbParidade.Items.Clear();
            this.cmbParidade.Items.Add(this.mTR("Nenhuma"));
            this.cmbParidade.Items.Add(this.mTR("Par"));
            this.cmbParidade.Items.Add(this.mTR("Impar"));
            this.cmbParidade.SelectedIndex = x;
            // chkESP
            chkESP.Text = chkESP.Checked ? mTR("Habilitado") : mTR("Desabilitado");
            // The checkbox captions show the checked state at the time of this call only.
            chkIPWLAN.Text = chkIPWLAN.Checked ? mTR("Habilitado") : mTR("Desabilitado");
            // The coordinates are turned into text with the current culture's number format.
            txtLatitude.Text = this.dLatitude.ToString();
            txtLongitude.Text = this.dLongitude.ToString();
            // mpCurrent
            mTS(lblSetupCurrent, " ", "ConfiguracaoAcionamento", "");
            mTS(gpbLRA, "", "LogicaAcionamentoReles", "");
            mTS(lblRele1, "", "ReleDeDeteccaoDeLiquido", "");
            mTS(lblRele2, "", "ReleFalha", "");
            mTS(lblSinalFalha, "", "SinalizacaoFalha", "");
            mTS(rdbFalhaHabilitada, "", "Habilitado", "");
            mTS(rdbFalhaDesabilitada, "", "Desabilitado", "");
            mTS(rdbOnRL1, "", "Inversa", "");
            mTS(rdbOffRL1, "", "Normal", "");
            mTS(rdbOnRL2, "", "Inversa", "");
            mTS(rdbOffRL2, "", "Normal", "");
            // mpRS485
            mTS(lblSetupRS485, " ", "ConfiguracaoRS485", "");
            mTS(gpbPTC, "", "ProtocoloComunicacao", "");
            mTS(gpbVCS, "", "VelocidadeComunicacaoSerial", "");
            mTS(gpbPCP, "", "ProtecaoContraAlteracaoParametros", "");
            mTS(gpbERS, "", "EnderecoRedeSerial", "");
            mTS(gpbPDD, "", "ParidadeComunicacao", "");
            mTS(gpbPSS, "", "LembreteSenha", "");
            mTS(rdbDNP, "", "DNP3Nivel2", "");
            mTS(rdbMDB, "", "ModbusRTU", "");
            mTS(rdbPCAPOn, "", "Habilitado", "");
            mTS(rdbPCAPOff, "", "Desabilitado", "");
            mTS(lblERSOff, "", "Desligado", "");
            // Tip
            this.myToolTip.SetToolTip(this.pbxPTC, this.mTR("pbxPTC"));
            this.myToolTip.SetToolTip(this.pbxVCS, this.mTR("pbxVCS"));
            this.myToolTip.SetToolTip(this.pbxPCP, this.mTR("pbxPCP"));
            this.myToolTip.SetToolTip(this.pbxERS, this.mTR("pbxERS"));
            this.myToolTip.SetToolTip(this.pbxPDD, this.mTR("pbxPDD"));
            this.myToolTip.SetToolTip(this.pbxPSS, this.mTR("pbxPSS"));
            mTS(lblSetupIoT, " ", "ConfiguracaoDaIoT", "");
            mTS(lblCurrentStatus, " ", "StatusAtual", "");
            mTS(btnStatusRun, " ", "StatusExecutar", "");
            mTS(btnStatusFSave, " ", "SalvarArquivo", "");
            // With ftSoftwareVersion equal to 4, the button that brings pnlSetupIoT forward is
            // disabled.
            if (this.ftSoftwareVersion == 4)
            {
                this.btnPage03.Enabled = false;
            }

            #endregion
        }
        /// <summary>
        /// Builds the control text as prefix + translation + suffix; for example, (lblHardwareName,
        /// "", "HardwareName", ":") gives the translated word followed by a colon.
        /// </summary>
        private void mTS(Control ctrl, string sAdd01, string sAdd02, string sAdd03)
        {
            ctrl.Text = sAdd01 + this.mTR(sAdd02) + sAdd03;
        }
        /// <summary>
        /// Every text lookup in this form goes through this single call to
        /// ClassLanguages.RetornaMensagem.
        /// </summary>
        private string mTR(string sStr)
        {
            return ClassLanguages.RetornaMensagem(sStr);
        }
        /// <summary>
        /// Shows the page chosen in iWhatButton. The chosen button loses its background image, is
        /// 181 px wide (unselected ones are 178) and turns a lighter gray. Its panel comes to the
        /// front, and the fixed frame pictures are placed around it. Values other than 1–4 skip the
        /// highlight but still run the layout reset below.
        /// </summary>
        private void makeUpdateMultiPanel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.iWhatButton == 1)
            {
                this.btnPage01.Image = null;
                this.btnPage01.Size = new System.Drawing.Size(181, 40);
                this.btnPage01.BackColor = Color.FromArgb(255, 240, 240, 240);
                this.pnlSetupCurrent.BringToFront();
                // The frame follows the button's 40 px height: with the button top at 111, the top
                // edge sits at 111 and the bottom edge at 111 + 40 = 151.
                this.pbxButtonSideTopFix.Location = new System.Drawing.Point(12, 111);
                this.pbxButtonSideLeftFix.Location = new System.Drawing.Point(9, 111);
                this.pbxButtonSideBottomFix.Location = new System.Drawing.Point(12, 151);
            }
            if (this.iWhatButton == 2)
            {
                this.btnPage02.Image = null;
                this.btnPage02.Size = new System.Drawing.Size(181, 40);
                this.btnPage02.BackColor = Color.FromArgb(255, 240, 240, 240);
                this.pnlSetupRS485.BringToFront();
                this.pbxButtonSideTopFix.Location = new System.Drawing.Point(12, 152);
                this.pbxButtonSideLeftFix.Location = new System.Drawing.Point(9, 153);
                this.pbxButtonSideBottomFix.Location = new System.Drawing.Point(12, 193);
            }
            if (this.iWhatButton == 3)
            {
                this.btnPage03.Image = null;
                this.btnPage03.Size = new System.Drawing.Size(181, 40);
                this.btnPage03.BackColor = Color.FromArgb(255, 240, 240, 240);
                this.pnlSetupIoT.BringToFront();
                this.pbxButtonSideTopFix.Location = new System.Drawing.Point(12, 194);
                this.pbxButtonSideLeftFix.Location = new System.Drawing.Point(9, 195);
                this.pbxButtonSideBottomFix.Location = new System.Drawing.Point(12, 235);
            }
            if (this.iWhatButton == 4)
            {
                this.btnPage04.Image = null;
                this.btnPage04.Size = new System.Drawing.Size(181, 40);
                this.btnPage04.BackColor = Color.FromArgb(255, 240, 240, 240);
                this.pnlStatus.BringToFront();
                this.pbxButtonSideTopFix.Location = new System.Drawing.Point(12, 235);
                this.pbxButtonSideLeftFix.Location = new System.Drawing.Point(9, 236);
                this.pbxButtonSideBottomFix.Location = new System.Drawing.Point(12, 277);
            }

            // The fixed frame is raised after the panel so it draws on top of it.
            this.pbxButtonSideTopFix.BringToFront();
            this.pbxButtonSideLeftFix.BringToFront();
            this.pbxButtonSideBottomFix.BringToFront();

            // The hover frame is hidden because a click ends the hover. It is still raised so it
            // shows above the new panel on the next MouseEnter.
            this.pbxButtonSideTop.Visible = false;
            this.pbxButtonSideLeft.Visible = false;
            this.pbxButtonSideBottom.Visible = false;
            this.pbxButtonSideTop.BringToFront();
            this.pbxButtonSideLeft.BringToFront();
            this.pbxButtonSideBottom.BringToFront();

            // The page buttons are 42 px apart, starting at y 111: 111, 153, 195 and so on, down
            // to btnPage12 at 531.
            this.btnPage01.Location = new System.Drawing.Point(13, 111);
            this.btnPage02.Location = new System.Drawing.Point(13, 153);
            this.btnPage03.Location = new System.Drawing.Point(13, 195);
            this.btnPage04.Location = new System.Drawing.Point(13, 237);
            this.btnPage05.Location = new System.Drawing.Point(13, 279);
            this.btnPage06.Location = new System.Drawing.Point(13, 321);
            this.btnPage07.Location = new System.Drawing.Point(13, 363);
            this.btnPage08.Location = new System.Drawing.Point(13, 405);
            this.btnPage09.Location = new System.Drawing.Point(13, 447);
            this.btnPage10.Location = new System.Drawing.Point(13, 489);
            this.btnPage12.Location = new System.Drawing.Point(13, 531);

            // All four panels share one location and size, so only their z-order decides which one
            // is seen.
            this.pnlSetupCurrent.Location = new System.Drawing.Point(194, 112);
            this.pnlSetupRS485.Location = new System.Drawing.Point(194, 112);
            this.pnlSetupIoT.Location = new System.Drawing.Point(194, 112);
            this.pnlStatus.Location = new System.Drawing.Point(194, 112);

            // Dock is set to None so that the Location and Size set here take effect.
            this.pnlSetupCurrent.Dock = System.Windows.Forms.DockStyle.None;
            this.pnlSetupRS485.Dock = System.Windows.Forms.DockStyle.None;
            this.pnlSetupIoT.Dock = System.Windows.Forms.DockStyle.None;
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.None;

            this.pnlSetupCurrent.Size = new System.Drawing.Size(1056, 544);
            this.pnlSetupRS485.Size = new System.Drawing.Size(1056, 544);
            this.pnlSetupIoT.Size = new System.Drawing.Size(1056, 544);
            this.pnlStatus.Size = new System.Drawing.Size(1056, 544);

            // Switching pages clears txtResult.
            this.txtResult.Text = string.Empty;

            // pnlID is raised last so the identification panel stays above whichever page was
            // brought forward.
            this.pnlID.BringToFront();
        }
        /// <summary>
        /// MouseDown selects that page: the other page buttons get back their unselected look and
        /// makeUpdateMultiPanel highlights the chosen one. MouseEnter and MouseLeave show and hide
        /// the hover frame around the button under the mouse.
        /// </summary>
        private void btnPage01_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { makeSelectPage(1, sender, e); }

        private void btnPage02_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { makeSelectPage(2, sender, e); }

        private void btnPage03_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { makeSelectPage(3, sender, e); }

        private void btnPage04_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { makeSelectPage(4, sender, e); }

        private void btnPage01_MouseEnter(object sender, System.EventArgs e) { makeHoverFrame(this.btnPage01, true); }

        private void btnPage02_MouseEnter(object sender, System.EventArgs e) { makeHoverFrame(this.btnPage02, true); }

        private void btnPage03_MouseEnter(object sender, System.EventArgs e) { makeHoverFrame(this.btnPage03, true); }

        private void btnPage04_MouseEnter(object sender, System.EventArgs e) { makeHoverFrame(this.btnPage04, true); }

        private void btnPage01_MouseLeave(object sender, System.EventArgs e) { makeHoverFrame(this.btnPage01, false); }

        private void btnPage02_MouseLeave(object sender, System.EventArgs e) { makeHoverFrame(this.btnPage02, false); }

        private void btnPage03_MouseLeave(object sender, System.EventArgs e) { makeHoverFrame(this.btnPage03, false); }

        private void btnPage04_MouseLeave(object sender, System.EventArgs e) { makeHoverFrame(this.btnPage04, false); }

        /// <summary>
        /// Puts buttons 1–4 back to the unselected look: background image, 178 px wide, color
        /// 226/228/233. Each button is fetched by the name that dicMenuOfButton maps to its number,
        /// and this.Controls finds only direct children of the form. A missing key throws, and a
        /// name that is not found gives null. iWhatButton must be set before makeUpdateMultiPanel
        /// runs, because that method reads it.
        /// </summary>
        private void makeSelectPage(int iButton, object sender, System.Windows.Forms.MouseEventArgs e)
        {
            for (int i = 1; i <= 4; i++)
            {
                Button btn = (Button)this.Controls[dicMenuOfButton[i]];
                btn.Image = Properties.Resources.ButtonBackground;
                btn.Size = new System.Drawing.Size(178, 40);
                btn.BackColor = Color.FromArgb(255, 226, 228, 233);
            }
            this.iWhatButton = iButton;
            this.makeUpdateMultiPanel(sender, e);
        }

        /// <summary>
        /// Places the hover frame from btn.Top: the top edge at Top - 1, the left edge at x 9, and
        /// the bottom edge at Top + 40. For btnPage02 at 153 this gives 152 and 193, the same
        /// values makeUpdateMultiPanel uses for the fixed frame of page 2. On leave the frame is
        /// moved and then hidden.
        /// </summary>
        private void makeHoverFrame(Button btn, bool bVisible)
        {
            this.pbxButtonSideTop.Location = new System.Drawing.Point(12, btn.Top - 1);
            this.pbxButtonSideLeft.Location = new System.Drawing.Point(9, btn.Top);
            this.pbxButtonSideBottom.Location = new System.Drawing.Point(12, btn.Top + 40);
            this.pbxButtonSideTop.Visible = bVisible;
            this.pbxButtonSideLeft.Visible = bVisible;
            this.pbxButtonSideBottom.Visible = bVisible;
        }

        /// <summary>
        /// Shows the relay that the port probe identified (its data is held by cm) in the
        /// identification panel, and empties the panel while nothing is identified. The serial
        /// number of equipment 132 is shown in hexadecimal, as the report prints it.
        /// </summary>
        private void makeIdentificationPanel()
        {
            bool bShow = this.bAlreadyIdentified;
            // dtEquipments is keyed on "cmd", so EQUIPMENT is looked up as a device code. If no
            // row matches, only the hardware name is left empty; the other fields are still
            // filled.
            DataRow row = bShow ? this.dtEquipments.Rows.Find(this.EQUIPMENT) : null;
            this.lblHardware.Text = row == null ? string.Empty : row["name"].ToString();
            this.lblDataCalibragem.Text = bShow ? cm.DCalibragem.ToShortDateString() : string.Empty;
            this.lblVersaoFirmware.Text = bShow ? cm.SFirmwareVersion : string.Empty;
            this.lblVersaoHardware.Text = bShow ? cm.SHardwareVersion : string.Empty;
            this.lblVersaoSoftware.Text = bShow ? cm.SSoftwareVersion : string.Empty;
            // ToString("X") writes uppercase hexadecimal with no prefix: a serial number of 300
            // shows as "12C" for equipment 132 and as "300" for any other code.
            this.lblNumeroSerie.Text = bShow ? (this.EQUIPMENT == 132 ? cm.INumeroSerie.ToString("X") : cm.INumeroSerie.ToString()) : string.Empty;
            this.lblCodigoProduto.Text = bShow ? cm.SProductCode : string.Empty;
            // The MAC text is built only when the first element of sMACAddress is set; the list is
            // then joined by MakeTheDataJoin_MAC.
            this.lblMACAddress.Text = bShow && this.sMACAddress[0] != null ? this.MakeTheDataJoin_MAC(this.sMACAddress.ToList()) : string.Empty;
        }
        private void myTimer_Tick(object sender, System.EventArgs e)
        {
            // The clock uses 24-hour HH:mm:ss.
            this.tsslblClock.Text = "|   " + System.DateTime.Now.ToString("HH:mm:ss");

            #region Fade-in

            // While bOpacity is set, each tick raises Opacity by 0.5, and Form.Opacity is capped
            // at 1. Starting from 0, the form is opaque after two ticks, and the next tick clears
            // bOpacity so this block stops running.
            if (this.bOpacity)
            {
                this.Visible = true;
                if (this.Opacity < 1)
                    this.Opacity += 0.5;
                else
                {
                    this.bOpacity = false;
                    this.Refresh();
                    for (double k = 0; k < 1; ++k)
                    {
                        this.Opacity += 0.1;
                        for (int wait = 0; wait < 100; wait++) ;
                    }
                }
            }

            #endregion

            // Shows how many ports have an entry in dicPortID next to how many port names the
            // system reports.
            this.lblResults.Text = "Ports (dicID/SP): " + dicPortID.Count.ToString() + "/" + System.IO.Ports.SerialPort.GetPortNames().Length.ToString();
            // lstPorts is rebuilt from the system port names on each tick. CheckTheSerialPorts
            // walks this list, and the identified branch below uses it to check that sPort is
            // still present.
            this.lstPorts.Items.Clear();
            foreach (string sPort in System.IO.Ports.SerialPort.GetPortNames())
                lstPorts.Items.Add(sPort);
            // Until a device is identified, each tick rereads the registry into dtSP and probes
            // only when at least one USBSER entry was found.
            if (!this.bAlreadyIdentified)
            {
                this.ReadRegistryKey_SerialPort();
                if (dtSP.Rows.Count > 0)
                {
                    int iEquipment = this.CheckTheSerialPorts();
                    // The result is accepted only if some port in dicMyPortCOM holds that code. A
                    // -1 or an unmatched code leaves the state as it was, so the next tick tries
                    // again. sPort becomes the first port found with that code.
                    if (dicMyPortCOM.Count > 0 && dicMyPortCOM.ContainsValue(iEquipment))
                    {
                        EQUIPMENT = iEquipment;
                        sPort = dicMyPortCOM.FirstOrDefault(x => x.Value == EQUIPMENT).Key;
                        bAlreadyIdentified = true;
                        this.makeIdentificationPanel();
                        this.tsslblCOM.Text = "|  " + sPort;
                    }

                }
            }
            else
            {
                // The identified port no longer appears among the system ports, so every piece of
                // identification state is reset. The next tick then runs detection again.
                if (!this.lstPorts.Items.Contains(sPort))
                {
                    sPort = string.Empty;
                    bAlreadyIdentified = false;
                    makeIdentificationPanel();
                    this.dicMyPortCOM.Clear();
                    this.bDataLoaded = false;
                    tsslblCOM.Text = "|  . . .";
                }
                // After identification, makeSealUpPortCOM runs on each tick as long as bDataLoaded
                // stays false.
                if (bAlreadyIdentified && !this.bDataLoaded)
                {
                    this.makeSealUpPortCOM(sender, e);
                    this.makeIdentificationPanel();
                }
            }
        }
        /// <summary>
        /// Reads HKLM\HARDWARE\DEVICEMAP\SERIALCOMM, where each value name is a device entry and
        /// its data is the COM name it uses. dtSP is cleared first, so after a missing key or an
        /// empty key it stays empty. The value names are also appended to lstPorts, and only names
        /// containing "USBSER" become rows. The early returns still pass through finally, which
        /// closes the keys and reverts the assert.
        /// </summary>
        private void ReadRegistryKey_SerialPort()
        {
            RegistryPermission rpSerialComm = new RegistryPermission(RegistryPermissionAccess.Read, @"HKEY_LOCAL_MACHINE\HARDWARE\DEVICEMAP\SERIALCOMM");
            rpSerialComm.Assert();
            RegistryKey rkLocalMachine = null;
            RegistryKey rkSerialComm = null;
            this.dtSP.Rows.Clear();
            try
            {
                rkLocalMachine = Microsoft.Win32.Registry.LocalMachine;
                rkSerialComm = rkLocalMachine.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM", false);
                if (rkSerialComm == null) return;
                string[] sValueNames = rkSerialComm.GetValueNames();
                if (sValueNames.Length == 0) return;
                foreach (string sName in sValueNames)
                {
                    this.lstPorts.Items.Add(sName);
                }
                for (int i = 0; i < sValueNames.Length; i++)
                {
                    if (!sValueNames[i].Contains("USBSER")) continue;

                    // The value data is the port name, such as "COM3", and dtSP is keyed on it.
                    string sPortName = (string)rkSerialComm.GetValue(sValueNames[i]);
                    // The arguments follow the column order of Make_DataTable_SerialPorts: idName
                    // = i, portName, serialKey, isElectron, equipment 0, an empty name, and alone
                    // false.
                    if (dtSP.Rows.Count == 0)
                        dtSP.Rows.Add(i, sPortName, sValueNames[i], true, 0, "", false); // isElectron = true
                    else
                    {
                        foreach (DataRow dr in dtSP.Rows)
                        {
                            // When a row already holds this port name, only its serialKey is
                            // replaced.
                            if (sPortName == (string)dr["portName"])
                            {
                                dr["serialKey"] = sValueNames[i];
                            }
                            else
                            {
                                dtSP.Rows.Add(i, sPortName, sValueNames[i], true, 0, "", false);
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (rkLocalMachine != null) rkLocalMachine.Close();
                if (rkSerialComm != null) rkSerialComm.Close();
                CodeAccessPermission.RevertAssert();
            }
        }
        /// <summary>
        /// The program's own settings live under HKEY_CURRENT_USER\Software\pelveRel. existRegistry
        /// creates the key with its defaults where it is missing: "Path", the folder for the
        /// program's files, and "LanguageNumberRBM" = "1" (Portuguese).
        /// </summary>
        private const string sRegistryKey = @"Software\pelveRel";

        private void existRegistry()
        {
            // CreateSubKey opens the key, or creates it if it does not exist. Only missing values
            // are written, so running this again keeps what the user already saved.
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(sRegistryKey))
            {
                if (rk.GetValue("Path") == null)
                    rk.SetValue("Path", System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "pelveRel"));
                if (rk.GetValue("LanguageNumberRBM") == null)
                    rk.SetValue("LanguageNumberRBM", "1");
            }
        }

        private string readRegistry(string sName)
        {
            // Returns null when the key or the value is missing. The string cast throws
            // InvalidCastException if the value was stored as a non-string type.
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(sRegistryKey))
                return rk == null ? null : (string)rk.GetValue(sName);
        }

        private void saveRegistry(string sName, string sValue)
        {
            // CreateSubKey makes this work even before existRegistry has run. A string argument is
            // stored as a REG_SZ value.
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(sRegistryKey))
                rk.SetValue(sName, sValue);
        }
        /// <summary>
        /// Probes the listed ports and returns the first accepted device code, which it also
        /// records in dicMyPortCOM, in the dtSP row and in cm.IEquipamento. It returns -1 at once
        /// while isStreaming is set, which keeps two scans from overlapping. A scan that probes no
        /// port returns 0. When the last probed port was rejected, it returns -1.
        /// </summary>
        private int CheckTheSerialPorts()
        {
            if (isStreaming)
                return -1;
            // These fields are set before the loop and passed unchanged to each
            // cm.CheckTheSerialPorts call; iWhat carries the previously identified EQUIPMENT.
            iTimeOut = 400;
            iCommand = 0;
            iTypeTransmission = 1;
            int iCount = 0;
            int iReturn = 0;
            int iWhat = this.EQUIPMENT;
            string sPortName = string.Empty;

            try
            {
                foreach (string s in lstPorts.Items)
                {
                    // COM1 and COM2 are never probed.
                    if (s == "COM1" || s == "COM2")
                        continue;
                    if (dtSP.Rows.Count != 0)
                    {
                        bool bElectronSP = false;
                        foreach (DataRow dr in dtSP.Rows)
                        {
                            if (dr["portName"].ToString() == s)
                            {
                                bElectronSP = (bool)dr["isElectron"];
                                sPortName = dr["portName"].ToString();
                                break;
                            }
                        }
                        // When dtSP has rows, a port is skipped if it has no row there or its row
                        // has isElectron false.
                        if (!bElectronSP) { continue; }
                    }
                    // The flag is set just before each probe; finally clears it on every exit,
                    // including the return inside the loop.
                    isStreaming = true;
                    iReturn = cm.CheckTheSerialPorts(s, dicSP[7], iTimeOut, iCommand, iCount, iTypeTransmission, iWhat);
                    // A -1 result ends the whole scan and empties lstPorts; the next tick fills it
                    // again from the system.
                    if (iReturn == -1)
                    {
                        lstPorts.Items.Clear();
                        sPortName = "";
                        break;
                    }
                    // Codes that are not in EQUIPMENTS are turned into -1, and the scan moves to
                    // the next port.
                    if (!this.EQUIPMENTS.Contains(iReturn))
                    {
                        iReturn = -1;
                        continue;
                    }
                    DataRow drEquipment = dtEquipments.Rows.Find(iReturn);

                    if (drEquipment != null)
                    {
                        // ContainsKey keeps repeated scans from throwing on a duplicate key; the
                        // first code recorded for a port stays.
                        if (!dicMyPortCOM.ContainsKey(s))
                            dicMyPortCOM.Add(s, iReturn);

                        foreach (DataRow dr in dtSP.Rows)
                        {
                            if (dr["portName"].ToString() == sPortName)
                            {
                                // The matched dtSP row receives the code and its name from
                                // dtEquipments.
                                dr["equipment"] = iReturn;
                                dr["name"] = drEquipment["name"];
                                cm.IEquipamento = iReturn;
                                return iReturn;
                            }
                            else
                            {
                                iReturn = -1;
                                continue;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The log entry is "Error: " padded with dashes to 100 characters, followed by the
                // stack trace; the exception does not leave this method.
                sMsg = "Error: ".PadRight(100, '-') + Environment.NewLine;
                sMsg += ex.StackTrace + Environment.NewLine;
                cm.Make_Exception_Log_Save_NoShow("CheckTheSerialPorts()", sMsg);
            }
            finally
            {
                isStreaming = false;
            }
            return iReturn;
        }

        /// <summary>
        /// For a non-empty sPort, calls makeConnectionTX with iCommand 0. A positive result sets
        /// dicPortID[sPort] to 1 (the indexer adds or overwrites) and calls btnRX_Click with the
        /// string "FeedDatas" as sender. Any other result shows a warning and closes the serial
        /// port. An empty sPort does nothing.
        /// </summary>
        private void makeSealUpPortCOM(object sender, System.EventArgs e) // conectado
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (sPort != string.Empty)
                {
                    iCommand = 0;
                    int iRet = this.makeConnectionTX(sender);
                    if (iRet > 0)
                    {
                        dicPortID[sPort] = 1;
                        btnRX_Click("FeedDatas", null);
                    }
                    else
                    {
                        sMsg = mTR("EstaVersaoDoSoftwareEhIncompativelComOSeuEquipamento");
                        sMsg += "\n\n     " + mTR("PorFavorEntreEmContato");
                        // texto do suporte 
                        sMsg += "\n\n     " + mTR("ProcureSuporteTecnico") + "\n";
                        sMsg += "     - " + mTR("Celular") + ": +55 11 90000-0000";
                        sMsg += "\n\n     " + "Fabricante Exemplo S.A." + "\n";
                        sMsg += "     - " + mTR("Telefone") + ": +55 11 0000-0000 ";
                        // The timer is stopped before the modal MessageBox, because the dialog
                        // keeps processing messages and ticks would otherwise keep running behind
                        // it. This method does not restart the timer.
                        this.myTimer.Stop();
                        MessageBox.Show("     " + sMsg, mTR("Atencao"),
                                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        if (mySerialPort.IsOpen)
                            mySerialPort.Close();
                        return;
                    }
                }
            }
            catch (System.Exception ex)
            {
                sMsg = "Error: ".PadRight(100, '-') + Environment.NewLine;
                sMsg += ex.StackTrace + Environment.NewLine;
                // Unlike CheckTheSerialPorts, this path logs through cm.Make_Exception_Log_Save
                // and passes the sender.
                cm.Make_Exception_Log_Save(sender, sMsg);
            }
        }

        #region TABELAS

        /// <summary>
        /// Fills the fixed table of device codes and names. "cmd" is the primary key, so
        /// Rows.Find(code) looks up by device code, and adding a second row with the same cmd
        /// throws ConstraintException. Several codes share one name, which the key allows. A second
        /// call throws DuplicateNameException on the first Columns.Add, so this runs once.
        /// </summary>
        private void Make_DataTable_Equipments()
        {
            this.dtEquipments.Columns.Add("id", typeof(int));
            this.dtEquipments.Columns.Add("cmd", typeof(int));
            this.dtEquipments.Columns.Add("name", typeof(String));
            this.dtEquipments.Columns.Add("note", typeof(String));
            this.dtEquipments.TableName = "Equipments";
            this.dtEquipments.PrimaryKey = new DataColumn[] { this.dtEquipments.Columns["cmd"] };

            // "id" is only a running number: 0, 1, 2 in the order the rows are added.
            int i = 0;
            this.dtEquipments.Rows.Add(i++, 11, "MASTERTEMP LITE", "");
            this.dtEquipments.Rows.Add(i++, 12, "MASTERTEMP FULL", "");
            this.dtEquipments.Rows.Add(i++, 14, "MASTERTEMP FULL LCD", "");
            this.dtEquipments.Rows.Add(i++, 15, "MASTERTEMP FULL LCD ET", "");
            this.dtEquipments.Rows.Add(i++, 16, "MASTERTEMP FULL OLED ET", "");
            this.dtEquipments.Rows.Add(i++, 17, "MASTERTEMP FULL OLED ET[ATIVO]", "");
            this.dtEquipments.Rows.Add(i++, 18, "MASTERTEMP FULL 3G", "");
            this.dtEquipments.Rows.Add(i++, 21, "RELÉ DE PROTEÇÃO TERMICA EP3", "");
            this.dtEquipments.Rows.Add(i++, 31, "RELÉ DE PROTEÇÃO TERMICA EP4[Com 1 grupo de refrigeração]", "");
            this.dtEquipments.Rows.Add(i++, 32, "RELÉ DE PROTEÇÃO TERMICA EP4[Com 2 grupos de refrigeração]", "");
            this.dtEquipments.Rows.Add(i++, 41, "MONITEMP PLUS 1", "");
            this.dtEquipments.Rows.Add(i++, 42, "MONITEMP PLUS 2", "");
            this.dtEquipments.Rows.Add(i++, 43, "MONITEMP PLUS, PLUS 1, PLUS 2", "");
            this.dtEquipments.Rows.Add(i++, 44, "MONITEMP PLUS, PLUS 1, PLUS 2", "");
            this.dtEquipments.Rows.Add(i++, 51, "MNO - MONITOR DE NIVEL DE ÓLEO", "");
            this.dtEquipments.Rows.Add(i++, 52, "MNO - MONITOR DE NIVEL DE ÓLEO", "");
            this.dtEquipments.Rows.Add(i++, 61, "MONITEMP", "");
            this.dtEquipments.Rows.Add(i++, 62, "MONITEMP", "");
            this.dtEquipments.Rows.Add(i++, 71, "TIIE - INDICADOR DE POSIÇÃO DE TAP Resistivo", "");
            this.dtEquipments.Rows.Add(i++, 72, "IPTE - INDICADOR DE POSIÇÃO DE TAP -Com comando", "");
            this.dtEquipments.Rows.Add(i++, 73, "IPTE - INDICADOR DE POSIÇÃO DE TAP -Com comando", "");
            this.dtEquipments.Rows.Add(i++, 81, "TIIE - TRANSDUTOR RTD", "");
            this.dtEquipments.Rows.Add(i++, 83, "TIIE - TRANSDUTOR Corrente AC -TC Split Core", "");
            this.dtEquipments.Rows.Add(i++, 84, "TIIE - TRANSDUTOR RTD 2.0", "");
            this.dtEquipments.Rows.Add(i++, 91, "MONIUNI", "");
            this.dtEquipments.Rows.Add(i++, 92, "MONIUNI 2", "");
            this.dtEquipments.Rows.Add(i++, 93, "MONIUNI 2", "");
            this.dtEquipments.Rows.Add(i++, 100, "DRV - Regulador de Tensão", "");
            this.dtEquipments.Rows.Add(i++, 101, "DRV - Regulador de Tensão -Display OLED", "");
            this.dtEquipments.Rows.Add(i++, 102, "DRV - Regulador de Tensão -Display OLED - Full", "");
            this.dtEquipments.Rows.Add(i++, 103, "DRV - Regulador de Tensão -Display OLED - Full", "");
            this.dtEquipments.Rows.Add(i++, 110, "IPTP - Indicador de Posição e Controle de Paralelismo", "");
            this.dtEquipments.Rows.Add(i++, 111, "IPTP - Indicador de Posição e Controle de Paralelismo", "");
            this.dtEquipments.Rows.Add(i++, 120, "EP - Família EP", "");
            this.dtEquipments.Rows.Add(i++, 121, "EP4 IoT", "");
            this.dtEquipments.Rows.Add(i++, 122, "EP4 IoT", "");
            this.dtEquipments.Rows.Add(i++, 131, "RBM - Relé de Bolsa de Membrana", "");
            this.dtEquipments.Rows.Add(i++, 132, "RBM IoT - Relé de Bolsa de Membrana", "");
            this.dtEquipments.Rows.Add(i++, 141, "CFAD - Conversor Analógico para Fibra Óptica", "");
            this.dtEquipments.Rows.Add(i++, 142, "CFAD - Conversor Analógico para Fibra Óptica", "");
            this.dtEquipments.Rows.Add(i++, 151, "MRE - Mini Remota", "");
            this.dtEquipments.Rows.Add(i++, 152, "RTU - Remota", "");
            this.dtEquipments.Rows.Add(i++, 153, "RTU UseEasy", "");
            this.dtEquipments.Rows.Add(i++, 161, "RIN - Relé de Indicação de Nível", "");
            this.dtEquipments.Rows.Add(i++, 162, "RIN - Relé de Indicação de Nível", "");
            this.dtEquipments.Rows.Add(i++, 180, "EPU IoT", "");
            this.dtEquipments.Rows.Add(i++, 181, "EPU IoT", "");
        }
        /// <summary>
        /// Defines the columns in the order that the Rows.Add calls in ReadRegistryKey_SerialPort
        /// depend on. portName is the primary key, so a second row for the same port throws
        /// ConstraintException. Returns the same dtSP instance it filled.
        /// </summary>
        private DataTable Make_DataTable_SerialPorts()
        {
            this.dtSP.Columns.Add("idName", typeof(int));
            this.dtSP.Columns.Add("portName", typeof(String));
            this.dtSP.Columns.Add("serialKey", typeof(String));
            this.dtSP.Columns.Add("isElectron", typeof(Boolean));
            this.dtSP.Columns.Add("equipment", typeof(int));
            this.dtSP.Columns.Add("name", typeof(String));
            this.dtSP.Columns.Add("alone", typeof(Boolean));
            this.dtSP.TableName = "SP";
            this.dtSP.PrimaryKey = new DataColumn[] { this.dtSP.Columns["portName"] };

            return dtSP;
        }

        #endregion

        private void miPRFechar_Click(object sender, System.EventArgs e)
        {
            // The timer stops first so no tick runs while the form closes.
            this.myTimer.Stop();
            this.Close();
        }
        /// <summary>
        /// Adds a bit string to listDadosBinario as two 8-character bytes, low byte first.
        /// "1010101011110000" adds "11110000" and then "10101010". A string shorter than 16 goes in
        /// whole as the low part, unpadded, with "00000000" as the high part. A longer string is
        /// cut to its first 16 characters.
        /// </summary>
        private void Save8Bits(string s16Bits)
        {
            string sHighBits = string.Empty; // bits altos
            string sLowBits = string.Empty;  // bits baixos

            if (s16Bits.Length < 16)
            {
                sHighBits = "00000000";
                sLowBits = s16Bits;
            }
            else
            {
                sHighBits = s16Bits.Substring(0, 8);
                sLowBits = s16Bits.Substring(8, 8);
            }
            listDadosBinario.Add(sLowBits);
            listDadosBinario.Add(sHighBits);
        }
        private void Save16Bits(int i16Bits)
        {
            // 300 becomes "0000000100101100", which adds "00101100" and then "00000001". Only
            // 0–65535 fit in 16 characters. Larger or negative values give a longer string, and
            // the substrings then come from its leftmost 16 characters.
            string s16BitsConvertido = Convert.ToString(i16Bits, 2).PadLeft(16, '0');
            listDadosBinario.Add(s16BitsConvertido.Substring(8, 8));
            listDadosBinario.Add(s16BitsConvertido.Substring(0, 8));
        }
        private void ResetVariavel()
        {
            // Sets the eight bit fields back to "0" and empties uniByte.
            b07 = b06 = b05 = b04 = b03 = b02 = b01 = b00 = "0";
            uniByte = string.Empty;
        }
    }
}
