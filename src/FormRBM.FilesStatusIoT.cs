/*
 * Saves and loads the relay's parameter files, queries and resets the relay's sensor status over
 * the serial port, and drives the language, Wi-Fi and IP setup controls. A save writes one of two
 * formats. The first is a JSON document holding an "Identity" object beside the serialized DataSet
 * tables. The second is a ten-line text header followed by one value per line. On open,
 * miFileOpen_Click stores the path in sFileName and checks the file's first characters to choose
 * the line-based or the JSON loader. Both loaders set bVerifyPack flags and then hand over to
 * btnRX_Click. The status buttons set iTimeOut and iCommand before each send, read the reply from
 * mySerialPort, and close the port when done.
 */
using pelveRel.Classes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Windows.Devices.WiFi;

namespace pelveRel
{
    public partial class FormRBM : System.Windows.Forms.Form
    {
        /// <summary>
        /// The texts are fetched from ClassLanguages at call time, so they show the language that
        /// is active when this runs. The version label is the "VersaoSoftware" message with
        /// PublishVersion appended.
        /// </summary>
        private void SeveralTranslations()
        {
            // Tooltip menu
            myToolTip.SetToolTip(pnlFlagBrazil, ClassLanguages.RetornaMensagem("LanguageToolTipBrazil"));
            myToolTip.SetToolTip(pnlFlagSpain, ClassLanguages.RetornaMensagem("LanguageToolTipSpain"));
            myToolTip.SetToolTip(pnlFlagUSA, ClassLanguages.RetornaMensagem("LanguageToolTipUSA"));

            tsslblVersion.Text = ClassLanguages.RetornaMensagem("VersaoSoftware") + PublishVersion;
        }

        /// <summary>
        /// A value of zero shows lblERSOff, and any other value hides it.
        /// </summary>
        private void nudERS_ValueChanged(object sender, EventArgs e)
        {
            if (nudERS.Value != 0)
                lblERSOff.Visible = false;
            else
                lblERSOff.Visible = true;
        }

        /// <summary>
        /// Builds a default file name from today's date and the product code, then writes either
        /// the JSON format (filter 1) or the line-based text format (filter 2) to the chosen path.
        /// </summary>
        private void miFileSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = mTR("SalvaConfiguracao");
            saveFileDialog1.Filter = mTR("ArquivosRBM_JSON");
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            // The default folder is the RBM subfolder of the registry "Path" value. It is created
            // here when absent so the dialog can start in it; the open and status-save dialogs do
            // the same.
            if (!Directory.Exists(readRegistry("Path") + "\\RBM"))
                Directory.CreateDirectory(readRegistry("Path") + "\\RBM");

            saveFileDialog1.InitialDirectory = readRegistry("Path") + "\\RBM";

            // Year, month and day as yymmdd. For example, 25 March 2024 becomes "240325".
            string sData = DateTime.Now.ToString("yyMMdd");

            int[] id = { 1 };
            // The product code is padded to five digits with zeros, so "123" becomes "PA00123".
            string sProduto = "PA" + lblCodigoProduto.Text.PadLeft(5, '0');

            // For example, on 25 March 2024 with product code "123" the suggested name is
            // "JF240325-PCPA00123.RBM".
            saveFileDialog1.FileName = "JF" + sData + "-PC" + sProduto + ".RBM";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                switch (saveFileDialog1.FilterIndex)
                {
                    case 1: // RBM
                        if (saveFileDialog1.FileName != string.Empty)
                        {
                            // The calibration date is converted to UTC, and the emission date is
                            // today's UTC date at midnight. The versions are rounded to two places
                            // away from zero: 1.125 becomes 1.13, where the default banker's
                            // rounding would give 1.12.
                            jsDataSet = new ClassJSON_DataSet()
                            {
                                Identity = new Identity()
                                {
                                    EquipmentNumber = EQUIPMENT,
                                    CalibrationDate = dCalibragem.ToUniversalTime(),
                                    EmissionDate = DateTime.UtcNow.Date,
                                    HardwareVersion = Math.Round(ftHardwareVersion, 2, MidpointRounding.AwayFromZero),
                                    FirmwareVersion = Math.Round(ftFirmwareVersion, 2, MidpointRounding.AwayFromZero),
                                    SoftwareVersion = Math.Round(ftSoftwareVersion, 2, MidpointRounding.AwayFromZero),
                                    SerialNumber = iNumeroSerie,
                                    ProductCode = lblCodigoProduto.Text
                                }
                            };

                            // Converte CLASSE -> JSON...
                            string sJsonResultado1 = JsonConvert.SerializeObject(jsDataSet, Newtonsoft.Json.Formatting.Indented);

                            // AcceptChanges commits pending edits and drops rows marked as
                            // deleted, so the serialized tables hold only current rows.
                            this.ds.AcceptChanges();
                            string sJsonResultado2 = Newtonsoft.Json.JsonConvert.SerializeObject(ds, Newtonsoft.Json.Formatting.Indented);

                            // The DataSet serializes as one JSON property per table name. Merging
                            // that into the Identity object gives a single document with
                            // "Identity" beside the tables, which miFileOpen_JP_Extend later
                            // splits apart again.
                            JObject jsFormato = JObject.Parse(sJsonResultado1);
                            JObject jsValores = JObject.Parse(sJsonResultado2);

                            // Union only matters for arrays under a key present in both objects.
                            jsFormato.Merge(jsValores, new JsonMergeSettings
                            {
                                MergeArrayHandling = MergeArrayHandling.Union
                            });

                            sJsonResultado1 = jsFormato.ToString();

                            File.WriteAllText(saveFileDialog1.FileName, sJsonResultado1, System.Text.Encoding.Default);

                            // Only the last path segment is shown as the file name in the
                            // confirmation message.
                            string[] sArquivo = saveFileDialog1.FileName.Split('\\');

                            sMsg = "     " + mTR("OArquivo") + " '" + sArquivo[sArquivo.Length - 1] + "' " + mTR("FoiGravado") + "... \r\n \r\n";
                            sMsg += "     " + saveFileDialog1.FileName;

                            MessageBox.Show(sMsg, mTR("Informacao"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                    case 2: // TXT
                        // file type .TXT
                        if (saveFileDialog1.FileName != string.Empty)
                        {
                            // This creates or empties the file; the StreamWriter opened below then
                            // appends to it.
                            File.WriteAllText(saveFileDialog1.FileName, string.Empty);

                            string sIdDispositivo = string.Empty;
                            // The device id is the decimal text of iArrayOpcoes[0] alone.
                            for (int c = 0; c < 1; c++) sIdDispositivo += iArrayOpcoes[c].ToString();

                            // In execution mode 0 the header uses fixed values: equipment 131,
                            // calibration now, firmware "2.0", hardware "1.0" and serial 0. These
                            // values also overwrite the form's own fields, not just the file.
                            if (iModoExecucao == 0)
                            {
                                iEquipamento = 131;
                                dCalibragem = DateTime.Now;
                                sFirmwareVersion = "2.0";
                                sHardwareVersion = "1.0";
                                iNumeroSerie = 0;
                            }

                            // The header is ten lines, which are exactly the lines
                            // miFileOpen_LP_Extend reads into listDataToRead02. A leading "131" is
                            // also what miFileOpen_Click recognizes as the line-based format. The
                            // calibration date uses the current culture's short date pattern.
                            StreamWriter srFile = new StreamWriter(saveFileDialog1.FileName, true);
                            srFile.Write(iEquipamento.ToString() + "\r\n");      //equipment
                            srFile.Write(dCalibragem.ToShortDateString() + "\r\n");  //date of calibration
                            srFile.Write(sFirmwareVersion + "\r\n");          //firmware version
                            srFile.Write(sHardwareVersion + "\r\n");          //hardware version
                            srFile.Write(iNumeroSerie.ToString() + "\r\n");   //serial number
                            srFile.Write(sIdDispositivo + "\r\n");           //device id 

                            srFile.Write("0\r\n"); //reserved0
                            srFile.Write("0\r\n"); //reserved1
                            srFile.Write("0\r\n"); //reserved2    
                            srFile.Write("0\r\n"); // reserved3

                            // Set to 1 before ColherDados_RBM, in the same way the line-based
                            // loader sets it before calling btnRX_Click.
                            iTransmissionOrFile = 1;

                            // id has a single element, part 1, so the data is collected and
                            // written once.
                            for (int x = 0; x < id.Length; x++)
                            {
                                ColherDados_RBM(id[x]);

                                // valores
                                for (int i = 0; i < dtValues.Rows.Count; i++)
                                {
                                    // Each row's TXValue goes on its own line after the header.
                                    // The line-based loader reads back only the eight lines that
                                    // follow the header.
                                    srFile.Write(dtValues.Rows[i]["TXValue"].ToString() + "\r\n");
                                }
                            }

                            srFile.Close();

                            string[] sArquivo;
                            sArquivo = saveFileDialog1.FileName.Split('\\');

                            sMsg = "     " + ClassLanguages.RetornaMensagem( "OArquivo" ) + " '" + sArquivo[sArquivo.Length - 1] + "' " + ClassLanguages.RetornaMensagem( "FoiGravado" ) + "... \r\n \r\n";
                            sMsg += "     O caminho: " + saveFileDialog1.FileName;

                            MessageBox.Show(sMsg, ClassLanguages.RetornaMensagem( "Informacao" ), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Asks for a parameter file, rejects a missing or empty file with a message, and otherwise
        /// chooses a loader from the file's first characters.
        /// </summary>
        private void miFileOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = ClassLanguages.RetornaMensagem("AbrirConfiguracao");
            openFileDialog.Filter = ClassLanguages.RetornaMensagem("ArquivosRBM");
            openFileDialog.Multiselect = false;
            
            if (!Directory.Exists(readRegistry("Path") + "\\RBM"))
                Directory.CreateDirectory(readRegistry("Path") + "\\RBM");

            openFileDialog.InitialDirectory = readRegistry("Path") + "\\RBM";
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.ReadOnlyChecked = true;
            openFileDialog.ShowReadOnly = true;
            DialogResult res = openFileDialog.ShowDialog();
            if (res == DialogResult.OK)
            {
                // sFileName is the shared input of both loaders, so it must be set before either
                // one runs.
                sFileName = openFileDialog.FileName;

                if (!File.Exists(sFileName))
                {
                    string sMessage = "     " + ClassLanguages.RetornaMensagem("ArquivoNaoExiste");
                    MessageBox.Show(sMessage, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    string[] sArquivo;
                    sArquivo = sFileName.Split(new char[] { '.', ',', '\\' });

                    string sText;
                    // The whole text is read here only to check its emptiness and its prefix; the
                    // chosen loader reads the file again from sFileName.
                    sText = File.ReadAllText(sFileName);

                    // An empty file is rejected here, before the prefix checks.
                    if (sText == "")
                    {
                        string sMessage;
                        sMessage = "     " + mTR("OArquivoEstaVazio");
                        sMessage += "\r\n  " + mTR("PorFavorTenteOutroArquivo");
                        
                        MessageBox.Show(sMessage, mTR("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // A leading "131" or "132" gives type 0, "0000," gives type 1, and "{"
                        // gives type 2. If no prefix matches, iLP_PF_JF keeps the value it already
                        // had, and the switch acts on that.
                        if (sText.StartsWith("131") || sText.StartsWith("132"))
                            iLP_PF_JF = 0;

                        if (sText.StartsWith("0000,"))
                            iLP_PF_JF = 1;

                        if (sText.StartsWith("{"))
                            iLP_PF_JF = 2;

                        switch (iLP_PF_JF)
                        {
                            // Types 0 and 1 share the line-based loader.
                            case 0:
                            case 1:
                                //Carrega o modo antigo...
                                miFileOpen_LP_Extend(sender, e);
                                break;

                            case 2:
                                //Carrega o modo JSON
                                miFileOpen_JP_Extend(sender, e);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads a line-based file into two lists, turns its eight value lines into rows of
        /// dtCMD01_02, and passes them to btnRX_Click as if they came from a transmission.
        /// </summary>
        private void miFileOpen_LP_Extend(object sender, EventArgs e)
        {
            try
            {
                using (var sr = new StreamReader(sFileName))
                {
                    // lê as linhas    
                    int nLinha = 0;
                    listDataToRead01.Clear();
                    listDataToRead02.Clear();
                    string sText_IN;

                    // The first ten lines (the header) go to listDataToRead02, the next eight go
                    // to listDataToRead01, and any later lines are ignored. A shorter file simply
                    // leaves fewer entries.
                    while ((sText_IN = sr.ReadLine()) != null)
                    {
                        if (nLinha >= 0 && nLinha <= 9)
                            listDataToRead02.Add(sText_IN);

                        if (nLinha >= 10 && nLinha <= 17)
                            listDataToRead01.Add(sText_IN);

                        nLinha++;
                    }

                    // The values (the password as one number, line 16) go to the table that
                    // btnRX_Click reads, with the password as two bytes, high first.
                    Make_DataTable_C000();
                    for (int i = 0; i < listDataToRead01.Count; i++)
                    {
                        // A line that is not an integer throws here. The catch below then logs it,
                        // and btnRX_Click is not reached.
                        int iValue = Convert.ToInt32(listDataToRead01[i]);
                        // The seventh value becomes two rows, high byte first: 1234 gives 1234 /
                        // 256 = 4, then 1234 % 256 = 210. Eight value lines therefore yield nine
                        // rows, and each row's first field is its own index, 0 to 8.
                        if (i == 6) dtCMD01_02.Rows.Add(dtCMD01_02.Rows.Count, 2, iValue / 256, 0);
                        dtCMD01_02.Rows.Add(dtCMD01_02.Rows.Count, 2, i == 6 ? iValue % 256 : iValue, 0);
                    }

                    //Validando todos os campos...
                    this.bVerifyPack[0] = true;
                    this.iTransmissionOrFile = 1;
                    // btnRX_Click runs with iTransmissionOrFile set to 1 and only bVerifyPack[0]
                    // set.
                    this.btnRX_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading or converting is only logged with its stack trace; no
                // message box is shown.
                sMsg = "Error: ".PadRight(100, '-') + System.Environment.NewLine;
                sMsg += ex.StackTrace;
                cm.Make_Exception_Log_Save(sender, sMsg);
            }
        }
        /// <summary>
        /// Loads a JSON parameter file. It checks the file's Identity against the connected model,
        /// copies the Identity values into the form's fields, then replaces ds with the file's
        /// tables and calls btnRX_Click.
        /// </summary>
        private void miFileOpen_JP_Extend(object sender, EventArgs e)
        {
            bool bIncompatible = false;

            try
            {
                string sText_IN = string.Empty;

                using (StreamReader sr = new StreamReader(sFileName))
                {
                    sText_IN = sr.ReadToEnd();
                }

                //JSON ==> Object JSON
                JObject jsResult = JObject.Parse(sText_IN);
                JObject jsIdentity = (JObject)jsResult["Identity"];

                //Compara se o arquivo informado tem compatibilidade com o modelo...

                if (EQUIPMENTS.Contains((int)jsIdentity["EquipmentNumber"]))
                {
                    if ((string)jsIdentity["ProductCode"] == this.sProductCode || (string)jsIdentity["ProductCode"] == "UNI" || this.sProductCode == "" || this.sProductCode == null)
                    {
                        this.EQUIPMENT = iEquipamento = (int)jsIdentity["EquipmentNumber"];
                        // These explicit casts on the JSON tokens throw when a field is missing or
                        // of the wrong kind, and the catch below logs the failure.
                        dCalibragem = (DateTime)jsIdentity["CalibrationDate"];
                        DateTime dEmissao = (DateTime)jsIdentity["EmissionDate"];
                        ftHardwareVersion = (float)jsIdentity["HardwareVersion"];
                        ftFirmwareVersion = (float)jsIdentity["FirmwareVersion"];
                        ftSoftwareVersion = (float)jsIdentity["SoftwareVersion"];
                        iNumeroSerie = Convert.ToInt64(jsIdentity["SerialNumber"]);
                        sProductCode = (string)jsIdentity["ProductCode"];
                        // Formatting uses the invariant culture, so 1.5 becomes "1.50" with a
                        // point whatever the system language.
                        sHardwareVersion = string.Format(CultureInfo.InvariantCulture, "{0:0.00}", ftHardwareVersion);
                        sFirmwareVersion = string.Format(CultureInfo.InvariantCulture, "{0:0.00}",ftFirmwareVersion);
                        sSoftwareVersion = string.Format(CultureInfo.InvariantCulture, "{0:0.00}", ftSoftwareVersion);
                        // The password comes from two option bytes, high byte iArrayOpcoes[11] and
                        // low byte iArrayOpcoes[10]. For example, 0x12 and 0x34 give hex "1234",
                        // which is 4660.
                        sPasswordSave = Convert.ToInt32(iArrayOpcoes[11].ToString("X2") + iArrayOpcoes[10].ToString("X2"), 16).ToString();

                        // Remove o nó JSON que não será mais necessário após as verificações..
                        jsResult.Property("Identity").Remove();

                        // Carrega o ARQUIVO DATASET para o DATASET ativo
                        sText_IN = jsResult.ToString();

                        // Every table is cleared only when ds exists and dtCMD01_02 already has
                        // rows. In all cases ds is then replaced by the deserialized DataSet.
                        if (this.ds != null)
                        {
                            if (this.ds.Tables.Contains("dtCMD01_02"))
                            {
                                if (this.ds.Tables["dtCMD01_02"].Rows.Count > 0)
                                {
                                    foreach (DataTable dtClear in this.ds.Tables)
                                    {
                                        dtClear.Clear();
                                    }
                                }
                            }
                        }
                                               
                        if(this.ds == null)
                        {
                            Make_DataTable_C000();
                        }
                        
                        // Each top-level property of the remaining JSON becomes a table named
                        // after it.
                        this.ds = JsonConvert.DeserializeObject<DataSet>(sText_IN);

                        //Validando todos os campos...
                        this.bVerifyPack[0] = true;
                        this.bVerifyPack[1] = true;
                        // Unlike the line-based loader, this path sets both bVerifyPack flags and
                        // leaves iTransmissionOrFile unchanged.
                        this.btnRX_Click(sender, e);
                    }
                    else
                    {
                        bIncompatible = true;
                    }
                }
                else
                {
                    bIncompatible = true;
                }

                // For an incompatible file the form's fields and ds stay as they were; only the
                // warning is shown.
                if (bIncompatible)
                {
                    sMsg = mTR("OArquivoDeParametrosQueVoceEstaLendoEhIncompativelComOModeloQueEstaConectado") + Environment.NewLine;
                    sMsg += "\r\n  " + mTR("PorFavorTenteOutroArquivo");
                    MessageBox.Show(sMsg, mTR("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch(Exception ex) 
            {
                // Parse and conversion errors are only logged, without a message box.
                sMsg = "Details: ".PadRight(100, '-') + System.Environment.NewLine;
                sMsg += ex.StackTrace;
                cm.Make_Exception_Log_Save(sender, sMsg);
            }
        }

        /// <summary>
        /// Builds the parameter table and opens the report form modally with the identity fields. A
        /// null firmware version is passed as a single space.
        /// </summary>
        private void miFilePrint_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            dt = GetParameterization_Portugues();

            FormReportParametrizationRBM_01 frmReport = new FormReportParametrizationRBM_01
            {
                DT = dt,
                ILanguage = Convert.ToInt16(readRegistry("LanguageNumberRBM")),
                DCalibragem = dCalibragem,
                SVersaoFirmware = sFirmwareVersion == null ? " " : sFirmwareVersion,
                IEquipamento = EQUIPMENT,
                INumeroSerie = iNumeroSerie
            };
            frmReport.ShowDialog();
        }

        /// <summary>
        /// Sends status command 104 up to three times, and on a valid reply lists the model,
        /// firmware version and the two sensor registers in txtResult.
        /// </summary>
        private void btnStatusRun_Click(object sender, EventArgs e)
        {            
            txtResult.Text = "";

            iTimeOut = 400;
            iCommand = 104;

            for (int x = 0; x < 3; x++)
            {
                // Detect device communication...
                if (DetectaIDProdutoComRetorno() != 1)
                    break;

                // Wait device response
                Thread.Sleep(100);

                // Do a loop until receiving response...
                int nLength = mySerialPort.BytesToRead;

                // With no bytes, the next attempt starts; after three silent attempts txtResult
                // stays empty and no message appears.
                if (nLength == 0)
                    continue;

                byte[] bBuffer = new byte[nLength];
                mySerialPort.Read(bBuffer, 0, nLength);

                int nVerifyPack;
                // The reply is cut at the first 0x80 byte, which is kept. For example, a 0x80 at
                // index 5 gives a length of 6; with no 0x80 the whole buffer is used.
                for (int i = 0; i < bBuffer.Length; i++)
                {
                    if (bBuffer[i] == 0x80)
                    {
                        nLength = i + 1;
                        break;
                    }
                }

                nVerifyPack = VerificaPacote(bBuffer, 210, nLength);
                if (nVerifyPack == 1)
                {
                    if (iCommand == 104)
                    {
                        txtResult.Text = "";
                        // Labels are padded with dots to a fixed width before the colon, so the
                        // values line up in one column.
                        txtResult.Text += (mTR("IdentificacaoEquipamento") + " ").PadRight(100, '-') + System.Environment.NewLine;
                        txtResult.Text += (" - " + mTR("ModeloEquipamento") + " ").PadRight(60, '.') + ": RBM - "+ mTR("ReleDeBolsaDeMembrana") + System.Environment.NewLine;
                        txtResult.Text += (" - " + mTR("VersaoFirmware") + " ").PadRight(60, '.') + ": " + sFirmwareVersion + System.Environment.NewLine;
                        txtResult.Text += System.Environment.NewLine;
                        txtResult.Text += (mTR("StatusSensoresCB") + " ").PadRight(100, '-') + System.Environment.NewLine;
                        // A "0" in sBufferIn[0] means no liquid detected, and a "0" in
                        // sBufferIn[1] means no sensor fault; any other text means the opposite.
                        txtResult.Text += (" - " + mTR("RegistroDeIndicacaoDePresencaDeLiquido") + " ").PadRight(60, '.') + ": " + (sBufferIn[0] == "0" ? mTR("LiquidoNaoDetectado") : mTR("LiquidoDetectado")) + System.Environment.NewLine;
                        txtResult.Text += (" - " + mTR("RegistroDeStatusDeFalhaDoSensor") + " ").PadRight(60, '.') + ": " + (sBufferIn[1] == "0" ? mTR("SensorSemFalha"): mTR("SensorComFalha")) + System.Environment.NewLine;
                        txtResult.Text += System.Environment.NewLine;
                        // Saving the status text is enabled only after a reply has passed
                        // VerificaPacote.
                        btnStatusFSave.Enabled = true;
                        break;
                    }
                }
                else
                {
                    // Each failed attempt that received bytes shows its own warning, so a single
                    // click can produce up to three.
                    if(nVerifyPack != 1 && nLength != 0)
                    {
                        sMsg = ClassLanguages.RetornaMensagem("NenhumSucesso");
                        MessageBox.Show(sMsg, ClassLanguages.RetornaMensagem( "Atencao" ), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            // Close port communication
            if (mySerialPort.IsOpen)
                mySerialPort.Close();
        }

        /// <summary>
        /// Sends reset command 106 with the same three-attempt read loop, then refreshes the status
        /// with btnStatusRun_Click.
        /// </summary>
        private void btnStatusTReset_Click(object sender, EventArgs e)
        {
            btnRX.ForeColor = System.Drawing.Color.White;
            iTimeOut = 400;
            iCommand = 106;

            for (int x = 0; x < 3; x++)
            {
                // Detect device communication...
                if (DetectaIDProdutoComRetorno() != 1)
                    break;

                // Wait device response
                Thread.Sleep(100);

                // Do a loop until receiving response...
                int nLength = mySerialPort.BytesToRead;

                if (nLength == 0)
                    continue;

                byte[] bBuffer = new byte[nLength];
                mySerialPort.Read(bBuffer, 0, nLength);

                int nVerifyPack;
                for (int i = 0; i < bBuffer.Length; i++)
                {
                    if (bBuffer[i] == 0x80)
                    {
                        nLength = i + 1;
                        break;
                    }
                }

                nVerifyPack = VerificaPacote(bBuffer, 210, nLength);
                if (nVerifyPack == 1)
                {
                    if (iCommand == 106)
                    {
                        // On a valid reply the status query runs here, and it runs once more after
                        // the loop.
                        btnStatusRun_Click(sender, e);
                        break;
                    }
                }
                else
                {
                    if (nVerifyPack != 1 && nLength != 0)
                    {
                        string sMsg = ClassLanguages.RetornaMensagem("NenhumSucesso");
                        MessageBox.Show("     " + sMsg, ClassLanguages.RetornaMensagem( "Atencao" ), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            // Close port communication
            if (mySerialPort.IsOpen)
                mySerialPort.Close();

            // This call runs whatever the reset's outcome, so txtResult always shows a fresh
            // status query afterwards.
            btnStatusRun_Click(sender, e);
        }

        /// <summary>
        /// Sends the current command (iCommand) to the relay on the form's port, as ClassModule
        /// does for the detection frame. Returns 1 once the frame was written; 0 when the port
        /// cannot be opened (no relay found yet), after the exception is logged.
        /// </summary>
        private int DetectaIDProdutoComRetorno()
        {
            try
            {
                return cm.DetectaIDProdutoComRetorno(mySerialPort, iTimeOut, iCommand, 0);
            }
            catch (Exception ex)
            {
                sMsg = "Error: ".PadRight(100, '-') + Environment.NewLine;
                sMsg += ex.StackTrace + Environment.NewLine;
                cm.Make_Exception_Log_Save(sMsg);
                return 0;
            }
        }

        /// <summary>
        /// Writes each line of txtResult to a file, with CRLF line endings.
        /// </summary>
        private void btnStatusFSave_Click(object sender, EventArgs e)
        {
            // Save device response

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title =ClassLanguages.RetornaMensagem("SalvaConfiguracao");
            saveFileDialog1.Filter = ClassLanguages.RetornaMensagem("ArquivosRBM");
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            if (!Directory.Exists( readRegistry( "Path" ) + "\\RBM" ))
                Directory.CreateDirectory( readRegistry( "Path" ) + "\\RBM" );

            saveFileDialog1.InitialDirectory = readRegistry( "Path" ) + "\\RBM";
            // This slices the current culture's date text. With a pattern like "25/03/2024
            // 10:00:00", the slices give "24", "03" and "25", so the name is "AD240325.RBM". A
            // different date pattern gives different pieces.
            string sData = DateTime.Now.ToString().Substring(8, 2) + DateTime.Now.ToString().Substring(3, 2) + DateTime.Now.ToString().Substring(0, 2);
            saveFileDialog1.FileName = "AD" + sData + ".RBM";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (saveFileDialog1.FileName != string.Empty)
                {
                    // This empties any existing file first; the StreamWriter then appends the
                    // lines.
                    File.WriteAllText( saveFileDialog1.FileName, string.Empty );

                    StreamWriter srFile = new StreamWriter(saveFileDialog1.FileName, true);
                    for (int i = 0; i < txtResult.Lines.Count(); i++)
                    {
                        srFile.Write(txtResult.Lines[i] + "\r\n");
                    }
                    srFile.Close();

                    string[] sArquivo;
                    sArquivo = saveFileDialog1.FileName.Split('\\');

                    sMsg = "     " + ClassLanguages.RetornaMensagem( "OArquivo" ) + " '" + sArquivo[sArquivo.Length - 1] + "' " + ClassLanguages.RetornaMensagem( "FoiGravado" ) + "... \r\n \r\n";
                    sMsg += "     O caminho: " + saveFileDialog1.FileName;

                    MessageBox.Show(sMsg, ClassLanguages.RetornaMensagem( "Informacao" ), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Each flag panel delegates to the language menu item of the same language.
        /// </summary>
        private void pnlFlagBrazil_Click(object sender, EventArgs e)
        {
            miPortugues_Click(sender, e);
        }

        private void pnlFlagSpain_Click(object sender, EventArgs e)
        {
            miEspanhol_Click(sender, e);
        }

        private void pnlFlagUSA_Click(object sender, EventArgs e)
        {
            miIngles_Click(sender, e);
        }

        /// <summary>
        /// These hover handlers move keyboard focus to pnlSetupCurrent when the pointer rests on
        /// that panel or one of its labels and group boxes.
        /// </summary>
        private void gpbTSA_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void gpbRNG_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void gpbOF7_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void pnlSetupCurrent_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void lblSaidas_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void lblRangeSaida1_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void lblRangeMinimo_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void lblRangeMaximo_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void lblRANGMinOut1_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void lblRANGMaxOut1_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void lblTRDContagem_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void label4_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }

        private void lblMinuto01_MouseHover(object sender, EventArgs e)
        {
            pnlSetupCurrent.Focus();
        }
        

        /// <summary>
        /// These hover handlers move keyboard focus to pnlSetupRS485 in the same way.
        /// </summary>
        private void gpbPTC_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void gpbVCS_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void gpbPCP_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void gpbERS_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void gpbPDD_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void gpbPSS_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void pnlSetupRS485_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        /// <summary>
        /// Enables or disables the Wi-Fi credentials, network list and location fields together.
        /// Checking the box also starts a network scan.
        /// </summary>
        private void chkESP_CheckedChanged(object sender, EventArgs e)
        {
            if (chkESP.Checked)
            {
                chkESP.Text = mTR("Habilitado");
                txtWiFiUser.Enabled = true;
                txtWiFiPassword.Enabled = true;
                cmbAvailableNetworks.Enabled = true;
                pnlUpdateNetworks.Enabled = true;
                picUpdateNetworks.Image = Properties.Resources.update_24x24;
                // The scan runs asynchronously, so the network list fills in after this handler
                // returns.
                btnUpdate2_Click(sender, null);
                txtLatitude.Enabled = true;
                txtLongitude.Enabled = true;
                btnMapN2.Enabled = true;
            }

            if (!chkESP.Checked)
            {
                chkESP.Text = mTR("Desabilitado");
                txtWiFiUser.Enabled = false;
                txtWiFiPassword.Enabled = false;
                cmbAvailableNetworks.Enabled = false;
                pnlUpdateNetworks.Enabled = false;
                picUpdateNetworks.Image = Properties.Resources.update_24x24_gray;
                txtLatitude.Enabled = false;
                txtLongitude.Enabled = false;
                btnMapN2.Enabled = false;
            }
        }
        /// <summary>
        /// Lists the SSIDs of the networks that the Wi-Fi adapter finds. The first adapter found
        /// is kept in WiFiAdapter; with none, the list stays empty.
        /// </summary>
        private async void btnUpdate2_Click(object sender, EventArgs e)
        {
            try
            {
                cmbAvailableNetworks.Items.Clear();
                // The first adapter found is reused on every later scan. With no adapter, the
                // method returns and the list stays empty.
                if (WiFiAdapter == null)
                {
                    var adapters = await WiFiAdapter.FindAllAdaptersAsync();
                    if (adapters.Count == 0)
                        return;
                    WiFiAdapter = adapters[0];
                }
                // The list is rebuilt from the scan's report; a failed scan leaves it empty
                // because it was cleared above.
                await WiFiAdapter.ScanAsync();
                foreach (WiFiAvailableNetwork network in WiFiAdapter.NetworkReport.AvailableNetworks)
                    cmbAvailableNetworks.Items.Add(network.Ssid);
            }
            catch (Exception ex)
            {
                sMsg = "Error: ".PadRight(100, '-') + Environment.NewLine;
                sMsg += ex.StackTrace;
                cm.Make_Exception_Log_Save(sender, sMsg);
            }
        }

        /// <summary>
        /// Opens the map at the coordinates typed in the boxes and stores the chosen point when the
        /// map closes with OK.
        /// </summary>
        private void btnMapN2_Click(object sender, EventArgs e)
        {
            using (Forms.FormGMap f = new Forms.FormGMap())
            {
                // A box that holds no number opens the map at the last coordinates taken.
                f.DLatitude = double.TryParse(txtLatitude.Text, out double dLat) ? dLat : dLatitude;
                f.DLongitude = double.TryParse(txtLongitude.Text, out double dLng) ? dLng : dLongitude;
                f.SEquipmentName = "EPU IoT";
                f.SSerialNumber = lblNumeroSerie.Text;
                f.SMACAddress = lblMACAddress.Text;
                f.ShowDialog();
                // The coordinates are stored and the boxes rewritten only on OK. The text uses the
                // current culture's number format, which the TryParse calls above expect.
                if (f.DialogResult == DialogResult.OK)
                {
                    dLatitude = f.DLatitude;
                    dLongitude = f.DLongitude;
                    txtLatitude.Text = dLatitude.ToString();
                    txtLongitude.Text = dLongitude.ToString();
                }
            }
        }

        private void picUpdateNetworks_Click(object sender, EventArgs e)
        {
            btnUpdate2_Click(sender, e);
        }

        private void picUpdateNetworks_MouseHover(object sender, EventArgs e)
        {
            picUpdateNetworks.BackColor = System.Drawing.Color.LightBlue;
            pnlUpdateNetworks.BackColor = System.Drawing.Color.LightBlue;
        }

        private void picUpdateNetworks_MouseLeave(object sender, EventArgs e)
        {
            picUpdateNetworks.BackColor = System.Drawing.Color.White;
            pnlUpdateNetworks.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Enables or disables the four octets of the WLAN IP, net mask and gateway, and the
        /// communication port, together.
        /// </summary>
        private void chkIPWLAN_CheckedChanged(object sender, EventArgs e)
        {
            if (chkIPWLAN.Checked)
            {
                chkIPWLAN.Text = mTR("Habilitado");
                nudIPWLan01.Enabled = true;
                nudIPWLan02.Enabled = true;
                nudIPWLan03.Enabled = true;
                nudIPWLan04.Enabled = true;
                nudWNetMask01.Enabled = true;
                nudWNetMask02.Enabled = true;
                nudWNetMask03.Enabled = true;
                nudWNetMask04.Enabled = true;
                nudWGateway01.Enabled = true;
                nudWGateway02.Enabled = true;
                nudWGateway03.Enabled = true;
                nudWGateway04.Enabled = true;
                nudCommPort.Enabled = true;
            }

            if (!chkIPWLAN.Checked)
            {
                chkIPWLAN.Text = mTR("Desabilitado");
                nudIPWLan01.Enabled = false;
                nudIPWLan02.Enabled = false;
                nudIPWLan03.Enabled = false;
                nudIPWLan04.Enabled = false;
                nudWNetMask01.Enabled = false;
                nudWNetMask02.Enabled = false;
                nudWNetMask03.Enabled = false;
                nudWNetMask04.Enabled = false;
                nudWGateway01.Enabled = false;
                nudWGateway02.Enabled = false;
                nudWGateway03.Enabled = false;
                nudWGateway04.Enabled = false;
                nudCommPort.Enabled = false;
            }
        }

        /// <summary>
        /// bPasswordWiFi true means the password is currently shown in plain text. Each click
        /// switches between masked and plain and returns focus to the box.
        /// </summary>
        private void btnEyeOpen_Click(object sender, EventArgs e)
        {
            if (bPasswordWiFi)
            {
                txtWiFiPassword.PasswordChar = '●';
                bPasswordWiFi = false;
            }
            else
            {
                // A PasswordChar of '\0' turns masking off.
                txtWiFiPassword.PasswordChar = '\0';
                bPasswordWiFi = true;
            }
            txtWiFiPassword.Focus();
        }

        /// <summary>
        /// Moves keyboard focus to the eye button while the pointer rests on it.
        /// </summary>
        private void btnEyeOpen_MouseHover(object sender, EventArgs e)
        {
            btnEyeOpen.Focus();
        }

        private void pnlFlagUSA_Paint(object sender, PaintEventArgs e)
        {
            
        }

        /// <summary>
        /// Like the other RS485 labels, these move keyboard focus to pnlSetupRS485.
        /// </summary>
        private void label8_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void label9_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void label286_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void label19_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void label19_Click(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void label31_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        private void txtPassword_MouseHover(object sender, EventArgs e)
        {
            pnlSetupRS485.Focus();
        }

        /// <summary>
        /// Disposes the designer's component container, which exists only when the designer created
        /// components, before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
