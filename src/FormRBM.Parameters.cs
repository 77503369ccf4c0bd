/*
 * Reads and writes the relay's parameter block over the serial port, and moves it between the form
 * controls, a text log and summary tables. makeConnectionTX polls the device by command number,
 * fills the ds table dtCMD01_02 and the listDataToRead lists, and sets the bVerifyPack flags.
 * btnRX_Click then reads that table, in a fixed row order, into the controls. btnTX_Click goes the
 * other way: ColherDados_RBM turns the controls into dtValues rows in the same order, the rows are
 * logged to RBMTxView.txt, and makesAssemblyGlobalProtocol frames and sends them, retrying until a
 * reply verifies. The MakeTheData helpers convert value lists to text or floats and back, and the
 * GetParameterization methods build per-language tables from the current control states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.IO.Ports;
using System.Data;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using System.Globalization;
using pelveRel.Forms;

namespace pelveRel
{
    public partial class FormRBM : Form
    {
        /// <summary>
        /// Talks to the device command by command and returns 0 if nothing usable arrived, 1 after
        /// identification (command 0) only, or 2 once packet 0 (command 2) has filled dtCMD01_02.
        /// The while loop allows three passes. A pass with no detection counts as a miss. A reply
        /// that does not move on to the next command ends the loop through the break, even if it
        /// failed verification. Command 0 moves on to 2, and commands 21, 26, 27 and 28 each move
        /// on to the next one and loop again. The port is closed on every exit path.
        /// </summary>
        private int makeConnectionTX(object sender)
        {
            // iSeqOK is the return value and only rises (0, then 1, then 2). iSeq is passed
            // unchanged to every detection call.
            int iSeqOK = 0; int iSeq = 0;
            // SerialPort throws if PortName is set while the port is open, so the name from sPort
            // is applied only when it is closed.
            if (!mySerialPort.IsOpen) mySerialPort.PortName = sPort;
            // The receive table is rebuilt and its flag cleared before polling, so rows and success
            // from an earlier read never mix with this one.
            Make_DataTable_C000();
            // Only flag 0 is cleared here. Flags 1 and 6 to 9 keep the values left by earlier
            // calls until their commands answer again.
            bVerifyPack[0] = false;
            try
            {
                // index counts passes. The chained commands reset it to 0 and then add 1, so each
                // next command in the chain gets the passes at index 1 and 2.
                int index = 0; int indexMax = 3;
                while (index < indexMax)
                {

                    // Only a return of 1 leads to reading a reply. Any other value falls through
                    // to index++ as a failed try.
                    if (cm.DetectaIDProdutoComRetorno(mySerialPort, iTimeOut, iCommand, iSeq) == 1)
                    {
                        // The wait gives the device time to answer before BytesToRead is sampled.
                        // Bytes that arrive after this wait are not part of this pass.
                        Thread.Sleep(iTimeOut);

                        int bytesToRead = 0; //Total de bytes recebidos

                        // If BytesToRead throws, the error is logged, the port is closed and the
                        // method returns whatever iSeqOK has reached so far.
                        try { bytesToRead = mySerialPort.BytesToRead; }
                        catch (Exception e)
                        {
                            sMsg = "Error: ".PadRight(100, '-') + Environment.NewLine;
                            sMsg += e.StackTrace;
                            cm.Make_Exception_Log_Save(sMsg); mySerialPort.Close(); return iSeqOK;
                        }

                        byte[] bufferRead = new byte[bytesToRead];

                        mySerialPort.Read(bufferRead, 0, bytesToRead);

                        // The reply is cut at the first 128, the byte that also ends frames built
                        // by makesAssemblyGlobalProtocol. For example, a 128 at index 11 sets
                        // bytesToRead to 12, so later bytes are not checked. With no 128, the full
                        // length stays.
                        for (int x = 0; x < bufferRead.Length; x++)
                        {
                            if (bufferRead[x] == 128) { bytesToRead = x + 1; break; }
                        }

                        // Only a result of 1 is processed. Any other result goes straight to the
                        // break below and ends the call.
                        int iResult = VerificaPacote(bufferRead, 210, bytesToRead, EQUIPMENT);

                        if (iResult == 1)
                        {
                            // An identification reply counts only when cm.IEquipamento is 131 or
                            // 132 (EQUIPMENTS). Otherwise no command branch matches and the loop
                            // breaks with iSeqOK still 0.
                            if (iCommand == 0)
                            {
                                if (EQUIPMENTS.Contains(cm.IEquipamento))
                                {
                                    dCalibragem = cm.DCalibragem;
                                    sHardwareVersion = cm.SHardwareVersion;
                                    sFirmwareVersion = cm.SFirmwareVersion;
                                    sSoftwareVersion = cm.SSoftwareVersion;

                                    // The versions are parsed with the invariant culture so that
                                    // "3.5" reads as 3.5 on any locale. A string that is not a
                                    // number throws and is logged by the outer catch.
                                    ftHardwareVersion = float.Parse(sHardwareVersion, CultureInfo.InvariantCulture);
                                    ftFirmwareVersion = float.Parse(sFirmwareVersion, CultureInfo.InvariantCulture);
                                    ftSoftwareVersion = float.Parse(sSoftwareVersion, CultureInfo.InvariantCulture);
                                    cm.FTSoftwareVersion = ftSoftwareVersion;

                                    // Only a software version of exactly 4.0 disables btnPage03.
                                    // Any other value leaves its state as it was.
                                    if(ftSoftwareVersion == 4.0f)
                                    {
                                        btnPage03.Enabled = false; 
                                    }

                                    iNumeroSerie = cm.INumeroSerie;
                                    sPasswordReminder = cm.SPassword;

                                    txtPassword.Text = sPasswordReminder;
                                    sProductCode = cm.SProductCode;
                                    iArrayOpcoes = cm.IArrayOpcoes;

                                    // Identification succeeded, so the next pass asks for packet 0
                                    // (command 2) without leaving the loop.
                                    iSeqOK = 1;
                                    iCommand = 2;

                                    index++; continue;
                                }
                            }


                            if (iCommand == 2 || iCommand == 21 || iCommand == 22 || iCommand == 23 || iCommand == 24 || 
                                iCommand == 25 || iCommand == 26 || iCommand == 27 || iCommand == 28 || iCommand == 29)
                            {
                                // Command 21 extracts two bytes per value. Every other listed
                                // command extracts one.
                                if (iCommand == 2) iLineBytesForExtraction = 1;
                                if (iCommand == 21) iLineBytesForExtraction = 2;
                                if (iCommand == 22) iLineBytesForExtraction = 1;
                                if (iCommand == 23) iLineBytesForExtraction = 1;
                                if (iCommand == 24) iLineBytesForExtraction = 1;
                                if (iCommand == 25) iLineBytesForExtraction = 1;
                                if (iCommand == 26) iLineBytesForExtraction = 1;
                                if (iCommand == 27) iLineBytesForExtraction = 1;
                                if (iCommand == 28) iLineBytesForExtraction = 1;
                                if (iCommand == 29) iLineBytesForExtraction = 1;

                                List<string> lExtractedData = ExtracaoDosDados_VariosEquipamentos_ExtracaoDeNLinhas(bufferRead, iLineBytesForExtraction);

                                if (iCommand == 2 && lExtractedData.Count != 0)
                                {
                                    iIndex = 0;
                                    // Each extracted value becomes a row tagged with command 2,
                                    // numbered from 0 by iIndex. btnRX_Click filters on MP = 2 and
                                    // reads the rows by position. Convert.ToInt64 throws on a
                                    // non-numeric value, and the outer catch handles that.
                                    foreach (string bt in lExtractedData) ds.Tables["dtCMD01_02"].Rows.Add(iIndex++, iCommand, Convert.ToInt64(bt), 0);
                                    bVerifyPack[0] = true; index = 0;
                                }

                                if (iCommand == 21 && lExtractedData.Count != 0)
                                {
                                    listDataToRead02.Clear();
                                    foreach (string bt in lExtractedData) listDataToRead02.Add(bt);
                                    // The reply to command 21 goes to listDataToRead02, and the
                                    // loop moves on to command 26. Commands 26 to 29 follow the
                                    // same pattern, each with its own list and flag.
                                    bVerifyPack[1] = true; index = 0; iCommand = 26; index++; continue;
                                }

                                if (iCommand == 26 && lExtractedData.Count != 0)
                                {
                                    listDataToRead07.Clear();
                                    foreach (string bt in lExtractedData) listDataToRead07.Add(bt);
                                    bVerifyPack[6] = true; index = 0; iCommand = 27; index++; continue;
                                }

                                if (iCommand == 27 && lExtractedData.Count != 0)
                                {
                                    listDataToRead08.Clear();
                                    foreach (string bt in lExtractedData) listDataToRead08.Add(bt);
                                    bVerifyPack[7] = true; index = 0; iCommand = 28; index++; continue;
                                }

                                if (iCommand == 28 && lExtractedData.Count != 0)
                                {
                                    listDataToRead09.Clear();
                                    foreach (string bt in lExtractedData) listDataToRead09.Add(bt);
                                    bVerifyPack[8] = true; index = 0; iCommand = 29; index++; continue;
                                }

                                if (iCommand == 29 && lExtractedData.Count != 0)
                                {
                                    listDataToRead10.Clear();
                                    foreach (string bt in lExtractedData) listDataToRead10.Add(bt);
                                    bVerifyPack[9] = true;
                                }


                                // Both buffers are dropped before the result is judged, so nothing
                                // from this reply carries into a later pass.
                                bufferRead = new byte[0];
                                lExtractedData.Clear();


                                // iSeqOK reaches 2 only when this call added packet 0 rows,
                                // because bVerifyPack[0] was cleared at the start.
                                if (ftSoftwareVersion < 4.0)
                                {
                                    if (bVerifyPack[0])
                                    {
                                        iSeqOK = 2;
                                    }
                                }

                                if (ftSoftwareVersion >= 4.0)
                                {
                                    if (bVerifyPack[0])
                                    {
                                        iSeqOK = 2;
                                    }
                                }
                            }
                        }



                        // Any processed reply that did not continue ends the polling, so a reply
                        // that fails verification is not retried.
                        break;
                    }

                    // Reached only when detection did not return 1, which uses up one of the three
                    // passes.
                    index++;
                }

                if (mySerialPort.IsOpen) { mySerialPort.Close(); }
            }
            catch (Exception ex)
            {
                sMsg = "Error: ".PadRight(100, '-') + Environment.NewLine;
                sMsg += ex.StackTrace + Environment.NewLine;
                // This catch logs with the sender, unlike the BytesToRead catch above, and closes
                // the port if the exception left it open.
                cm.Make_Exception_Log_Save(sender, sMsg);
                if (mySerialPort.IsOpen) { mySerialPort.Close(); }
            }
            return iSeqOK;
        }

        /// <summary>
        /// From btnRX, the method first polls the device and stops if makeConnectionTX returns 0.
        /// From miFileOpen, it only marks the source as a file. Any other sender, such as the
        /// string passed by FormRBM_Shown, matches neither test. In every case the controls are
        /// then filled from whatever dtCMD01_02 and bVerifyPack[0] hold at that point.
        /// </summary>
        private void btnRX_Click(object sender, EventArgs e)
        {

            Cursor.Current = Cursors.WaitCursor;
            // The exact runtime type is compared, so the button check matches only a
            // ToolStripButton named btnRX.
            if (sender.GetType() == typeof(ToolStripButton) && ((ToolStripButton)sender).Name == "btnRX")
            {
                // Polling starts at packet 0 (command 2), so makeConnectionTX skips the
                // identification branch on this path.
                iCommand = 2; 
                iLineNumbersForExtraction = 1;
                if (makeConnectionTX(sender) == 0) return;
                iTransmissionOrFile = 1;
            }
            if (sender.GetType() == typeof(ToolStripMenuItem) && ((ToolStripMenuItem)sender).Name == "miFileOpen")
            {
                iTransmissionOrFile = 2;
            }

            bool OK = false;

            // The two branches split the versions as makeConnectionTX does, below 4.0 and from
            // 4.0 on, so every version (3.5 too) is accepted on packet 0.
            if (ftSoftwareVersion < 4.0)
            {
                if (bVerifyPack[0])
                {
                    OK = true;
                }
            }

            if (ftSoftwareVersion >= 4.0)
            {
                if (bVerifyPack[0])
                {
                    OK = true;
                }
            }


            if (OK)
            {

                // A software version of 0 means no identification has set it, so the method
                // returns quietly without filling the controls or showing a message.
                if (ftSoftwareVersion == 0)
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }

                // The rows are read by position, so dv[0] to dv[8] must stay in the order
                // ColherDados_RBM writes them: relay bits, ERS, protocol, parity, VCS, protection,
                // password high byte, password low byte, fault.
                rowFilter = string.Format("MP = {0}", 2);
                DataView dv = new DataView(ds.Tables["dtCMD01_02"], rowFilter, "", DataViewRowState.CurrentRows);

                // Bit 0 of the first value drives relay 1 and bit 1 drives relay 2. For example,
                // VL 2 becomes "00000010", so Substring(7,1) is "0" (RL1 off) and Substring(6,1)
                // is "1" (RL2 on).
                rdbOnRL1.Checked = Convert.ToString(Convert.ToInt64(dv[0]["VL"]), 2).PadLeft(8, '0').Substring(7, 1) == "1";
                rdbOffRL1.Checked = !rdbOnRL1.Checked;
                rdbOnRL2.Checked = Convert.ToString(Convert.ToInt64(dv[0]["VL"]), 2).PadLeft(8, '0').Substring(6, 1) == "1";
                rdbOffRL2.Checked = !rdbOnRL2.Checked;

                // The address goes through chk with the same 0 to 254 range as nudERS. The handler
                // is then called directly, because setting Value raises ValueChanged only when the
                // value actually changes.
                nudERS.Value = chk.CheckTheValuesOfTheVariables(nudERS, 0, 254, 0, 1, 0, Convert.ToInt64(dv[1]["VL"]), 1);
                nudERS_ValueChanged(sender, e);

                // A value of 1 selects MODBUS and anything else selects DNP3.0, which matches the
                // b00 values ColherDados_RBM writes.
                rdbMDB.Checked = Convert.ToInt64(dv[2]["VL"]) == 1;
                rdbDNP.Checked = !rdbMDB.Checked;
                cmbParidade.SelectedIndex = Convert.ToInt32(dv[3]["VL"]);
                cmbVCS.SelectedIndex = Convert.ToInt32(dv[4]["VL"]);

                rdbPCAPOn.Checked = Convert.ToInt64(dv[5]["VL"]) == 1;
                rdbPCAPOff.Checked = !rdbPCAPOn.Checked;

                // The two bytes are joined high byte first. For example, dv[6]=4 and dv[7]=210
                // give "00000100"+"11010010", which is 1234, and that becomes both the saved
                // password and the shown text.
                sValue = Convert.ToInt32(Convert.ToString(Convert.ToInt32(dv[6]["VL"]), 2).PadLeft(8, '0') +
                                         Convert.ToString(Convert.ToInt32(dv[7]["VL"]), 2).PadLeft(8, '0'), 2).ToString();

                sPasswordSave = sValue;
                txtPassword.Text = sValue;

                // The fault flag row exists only for software 3.0 and later. A 1 means signaling
                // is disabled, the same whether the data came from the device or from a file.
                if (ftSoftwareVersion >= 3.0)
                {
                    if (iTransmissionOrFile == 1)
                    {
                        if (Convert.ToInt32(dv[8]["VL"]) == 1) rdbFalhaDesabilitada.Checked = true; else rdbFalhaHabilitada.Checked = true;
                    }

                    if (iTransmissionOrFile == 2)
                    {
                        if (Convert.ToInt32(dv[8]["VL"]) == 1) rdbFalhaDesabilitada.Checked = true; else rdbFalhaHabilitada.Checked = true;
                    }
                }



                Opacity = 1;
                // bDataLoaded records that the controls now hold received values.
                bDataLoaded = true;
                spSucess.Play();
                string sMsg = ClassLanguages.RetornaMensagem("TransmissaoSucessoRecebida");
                MessageBox.Show("     " + sMsg, ClassLanguages.RetornaMensagem("Informacao"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                string sMsg = ClassLanguages.RetornaMensagem("NenhumSucesso");
                MessageBox.Show("     " + sMsg, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Rebuilds text from a list of character codes. iUP 0 reads entries 0 to 39, and any other
        /// value reads entries 40 to 80 (41 entries). Spaces (code 32) are skipped, so
        /// "65","32","66" gives "AB". The list must hold at least iEnd entries.
        /// </summary>
        private string MakeTheDataJoin_Login(int iUP, List<string> listData)
        {
            string sRet = string.Empty; int iStart = 0, iEnd = 0;

            if (iUP == 0) { iStart = 0; iEnd = 40; }
            else { iStart = 40; iEnd = 81; }


            char cChar;
            for (int i = iStart; i < iEnd; i++)
            {
                cChar = Convert.ToChar(Convert.ToInt16(listData[i]));

                if (cChar == 32) { }
                else sRet += cChar.ToString();
            }

            return sRet;
        }

        private string MakeTheDataJoin_GPS(int iLL, List<string> listData)
        {
            string sRet = string.Empty; int iStart = 0, iEnd = 0;

            if (iLL == 0) { iStart = 0; iEnd = 4; }
            else { iStart = 4; iEnd = 8; }

            for (int i = iStart; i < iEnd; i++)
            {
                sRet += listData[i] + (i + 1 == iEnd ? "" : ".");
            }

            return sRet;
        }


        /// <summary>
        /// Builds a float from four byte entries, with the first entry taken as the most
        /// significant byte. The array is reversed for BitConverter, which on a little-endian
        /// machine reads bytes[0] as least significant. For example, 63,128,0,0 gives {0,0,128,63},
        /// which is 1.0f. An iLL other than 0 or 1 leaves all bytes at zero and returns 0.
        /// </summary>
        private float MakeTheDataJoin2_GPS(int iLL, List<string> listData)
        {
            byte b3 = 0;
            byte b2 = 0;
            byte b1 = 0;
            byte b0 = 0;

            if (iLL == 0) 
            { 
                b0 = Convert.ToByte(listData[0]);
                b1 = Convert.ToByte(listData[1]);
                b2 = Convert.ToByte(listData[2]);
                b3 = Convert.ToByte(listData[3]);
            }

            if (iLL == 1)
            {
                b0 = Convert.ToByte(listData[4]);
                b1 = Convert.ToByte(listData[5]);
                b2 = Convert.ToByte(listData[6]);
                b3 = Convert.ToByte(listData[7]);
            }

            byte[] bytes = { b3, b2, b1, b0 };

            float ftRet = BitConverter.ToSingle(bytes, 0);

            return ftRet;
        }

        /// <summary>
        /// First copies the entries into sMACAddress, then turns each pair of character codes into
        /// two characters. A colon is added after each of the first five pairs. Twelve entries give
        /// "xx:xx:xx:xx:xx:xx", and "65","66" as the first pair gives "AB".
        /// </summary>
        private string MakeTheDataJoin_MAC(List<string> listData)
        {
            int jx = 0; for (; jx < listData.Count; jx++) sMACAddress[jx] = listData[jx];

            string sRet = string.Empty; int i = 0, iMax = 0, j = 0;
            iMax = listData.Count;

            while (i < iMax)
            {
                sRet += Convert.ToChar(Convert.ToInt16(listData[i++])).ToString() + Convert.ToChar(Convert.ToInt16(listData[i++])).ToString() + (j++ < 5 ? ":" : "");
            }

            return sRet;
        }

        /// <summary>
        /// Does the reverse of MakeTheDataJoin_Login: each character becomes its code as a string,
        /// and the list is padded with "0" up to 40 entries (iUP 0) or 41 entries (iUP 1). Any
        /// other iUP returns an empty list. Text longer than the limit is cut. A character above
        /// 255 makes Convert.ToByte throw. For example, "ab" with iUP 0 gives "97","98" followed by
        /// 38 "0" entries.
        /// </summary>
        private List<string> MakeTheDataSplit_Login(int iUP, string listData)
        {
            List<string> sRet = new List<string>();

            int iStartEnd = 0;

            if (iUP == 0) iStartEnd = 40;
            if (iUP == 1) iStartEnd = 41;

            int iLenFilled = listData.Length;

            byte bData = 0;

            for (int i = 0; i < iStartEnd; i++)
            {
                bData = 0;

                if (i < iLenFilled)
                    bData = Convert.ToByte(Convert.ToChar(listData.Substring(i, 1)));

                sRet.Add(bData.ToString());
            }
            return sRet;
        }

        /// <summary>
        /// Asks for the 4-character password first and does nothing unless the dialog returns OK.
        /// It then gathers the controls into dtValues, logs them to RBMTxView.txt, and sends the
        /// frame up to three times until a reply verifies. The port is closed and the cursor is
        /// reset in the finally block on every path.
        /// </summary>
        private void btnTX_Click(object sender, EventArgs e)
        {
            FormPassword formPassword = new FormPassword();
            formPassword.SSenha = sPasswordSave;
            formPassword.SLembreteSenha = sPasswordSave;
            formPassword.IPasswordSize = 4;
            formPassword.ShowDialog();

            if (formPassword.DialogResult == DialogResult.OK) spSucess.Play();
            else return;

            Cursor.Current = Cursors.WaitCursor;

            TextWriter csvWriter = null;

            try
            {
                // Only one part exists, so the loop body runs once, with startIndex 1.
                int iPartTotal = 1;

                if (!Directory.Exists(readRegistry("Path") + "\\RBM"))
                    Directory.CreateDirectory(readRegistry("Path") + "\\RBM");

                // Montar o arquivo de registro
                string sLocaleFilePath = readRegistry("Path") + "\\RBM\\RBMTxView.txt";
                // The file is emptied before the appending writer opens it, so each send starts a
                // fresh log.
                File.WriteAllText(sLocaleFilePath, String.Empty);
                csvWriter = new StreamWriter(sLocaleFilePath, true);

                int iRegistro = 1;

                listDataToRead01.Clear();
                int startIndex = 1;
                int inBytes = 0;
                bVerifyPack[0] = false;

                for (int i = 0; i < iPartTotal; i++)
                {
                    switch (i)
                    {
                        case 0:
                            startIndex = 1;
                            iLineNumbersForExtraction = 1;
                            break;
                        default:
                            break;
                    }

                    iTransmissionOrFile = 2;
                    // ColherDados_RBM replaces the rows of dtValues, so the log and the frame
                    // below both describe the current control states.
                    ColherDados_RBM(startIndex);

                    csvWriter.WriteLine(DateTime.Now.ToString() + " - Report Package #" + iRegistro.ToString());
                    csvWriter.WriteLine("ID  ValueShow  Plus1000  DecimalPlaces  TXValue    BinaryValue");

                    for (int iRow = 0; iRow < dtValues.Rows.Count; iRow++)
                    {
                        string sLine = string.Format("{0, 2}", dtValues.Rows[iRow]["ID"].ToString());
                        sLine += " | " + string.Format("{0, 8}", dtValues.Rows[iRow]["ValueShow"].ToString());
                        sLine += " | " + string.Format("{0, 7}", dtValues.Rows[iRow]["Plus1000"].ToString());
                        sLine += " | " + string.Format("{0, 12}", dtValues.Rows[iRow]["DecimalPlaces"].ToString());
                        sLine += " | " + string.Format("{0, 8}", dtValues.Rows[iRow]["TXValue"].ToString());
                        sLine += " | " + string.Format("{0, -32}", dtValues.Rows[iRow]["BinaryValue"].ToString());
                        csvWriter.WriteLine(sLine);
                    }

                    csvWriter.WriteLine("\r\n");

                    iRegistro += 1;

                    // The field is overwritten, so later receive polls also wait 600 ms instead of
                    // the initial 400.
                    iTimeOut = 600;

                    for (int j = 0; j < 3; j++)
                    {
                        iModoTransmissao = 0;
                        
                        // The whole frame is rebuilt and resent on each try, and each try waits
                        // iTimeOut before checking for a reply.
                        makesAssemblyGlobalProtocol(iModoTransmissao, startIndex, dtValues);
                        Thread.Sleep(iTimeOut);
                        inBytes = mySerialPort.BytesToRead;

                        if (inBytes != 0)
                        {
                            byte[] bufferRead = new byte[inBytes]; mySerialPort.Read(bufferRead, 0, inBytes);

                            for (int jj = 0; jj < bufferRead.Length; jj++)
                            {
                                // As in makeConnectionTX, the reply is cut just after its first
                                // 128 before it is verified.
                                if (bufferRead[jj] == 128) { inBytes = jj + 1; break; }
                            }

                            int iResult = VerificaPacote(bufferRead, 210, inBytes);

                            if (iResult == 1)
                            {
                                // Only a verified reply to part 1 sets the success flag and stops
                                // the retries. A reply that fails verification leads to another
                                // try.
                                if (startIndex == 1)
                                {
                                    bVerifyPack[0] = true; break;
                                }
                            }
                        }
                    }

                    // If no try was confirmed, no further parts are sent, and the warning below is
                    // shown.
                    if (!bVerifyPack[0]) break;
                }

                if (bVerifyPack[0])
                {
                    spSucess.Play();
                    string sMSG = ClassLanguages.RetornaMensagem("TransmissaoSucesso");
                    MessageBox.Show(sMSG, ClassLanguages.RetornaMensagem("Informacao"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    string sMSG = ClassLanguages.RetornaMensagem("NenhumSucesso");
                    MessageBox.Show(sMSG, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // The writer is closed only after the result message is shown, so the log stays
                // open while the message box is up.
                csvWriter.Close();
            }
            catch (Exception ex)
            {
                sMsg = "Error: ".PadRight(100, '-') + Environment.NewLine;
                sMsg += ex.StackTrace;
                cm.Make_Exception_Log_Save(sender, sMsg);
                if (csvWriter != null) csvWriter.Close();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                if (mySerialPort.IsOpen) mySerialPort.Close();
            }
        }

        /// <summary>
        /// Writes the rows of dtValues to the relay as one frame: 200, the write command of the
        /// part (startIndex, 1 for dtCMD01_02, whose read is command 2), the number of data bytes,
        /// the data, CRC and 128. An 8-bit row is one byte; a 16-bit row is laid out low byte
        /// first by Save8Bits. Mode 0 writes the frame byte by byte, as ClassModule does, and any
        /// other mode writes it in a single call.
        /// </summary>
        private void makesAssemblyGlobalProtocol(int iModoTransmissao, int startIndex, DataTable dtValues)
        {
            // Rows whose binary text is longer than 8 characters are split by Save8Bits. Shorter
            // rows go in as one byte each.
            listDadosBinario.Clear();
            foreach (DataRow dr in dtValues.Rows)
            {
                string sBinary = dr["BinaryValue"].ToString();
                if (sBinary.Length > 8) Save8Bits(sBinary); else listDadosBinario.Add(sBinary);
            }

            // The whole buffer is zeroed, so nothing from a longer earlier frame remains after the
            // new 128.
            Array.Clear(byteTX, 0, byteTX.Length);
            byteTX[0] = 200;
            byteTX[1] = startIndex;
            byteTX[2] = listDadosBinario.Count;
            for (int i = 0; i < listDadosBinario.Count; i++) byteTX[3 + i] = Convert.ToInt32(listDadosBinario[i], 2);
            // The CRC goes right after the data. For example, 9 entries give byteTX[2]=9, data in
            // slots 3 to 11, CRC in 12, 128 in 13 and a 14-byte frame.
            int iCRC = 3 + listDadosBinario.Count;
            byteTX[iCRC] = cm.CalcCRC(byteTX, iCRC);
            byteTX[iCRC + 1] = 128;

            // The port is opened with whatever PortName it already has, which makeConnectionTX
            // assigns from sPort.
            if (!mySerialPort.IsOpen) mySerialPort.Open();

            byte[] bFrame = new byte[iCRC + 2];
            // Each int is narrowed to a byte, and Convert.ToByte throws for any value outside 0 to
            // 255.
            for (int i = 0; i < bFrame.Length; i++) bFrame[i] = Convert.ToByte(byteTX[i]);

            if (iModoTransmissao == 0)
            {
                for (int i = 0; i < bFrame.Length; i++) mySerialPort.Write(bFrame, i, 1);
            }
            else
            {
                mySerialPort.Write(bFrame, 0, bFrame.Length);
            }
        }

        /// <summary>
        /// Fills dtValues from the controls, in the row order btnRX_Click reads back. The order is
        /// relay bits, address, protocol, parity, speed, protection, password, and for 3.0 and
        /// later the fault flag. Only part 1 adds rows, and any other iPart leaves the table empty.
        /// </summary>
        private void ColherDados_RBM(int iPart)
        {
            // The first call copies only the schema of DoValuesTable. Later calls keep the columns
            // and drop the old rows.
            if (dtValues.Columns.Count == 0) dtValues = DoValuesTable().Clone();
            else if (dtValues.Rows.Count > 0) dtValues.Rows.Clear();
            if (iPart == 1)
            {
                ResetVariavel();
                if (rdbOnRL1.Checked) b00 = "1";
                if (rdbOnRL2.Checked) b01 = "1";
                // The eight bit strings are joined b07 first, so b00 is the least significant bit.
                // For example, both relays on give "00000011", which is 3.
                uniByte = b07 + b06 + b05 + b04 + b03 + b02 + b01 + b00; dtValues.Rows.Add(DoValuesRow08(Convert.ToInt16(uniByte, 2), 0, 0, dtValues));

                dtValues.Rows.Add(DoValuesRow08(nudERS.Value, nudERS.DecimalPlaces, 0, dtValues));

                ResetVariavel();
                if (rdbDNP.Checked) b00 = "0";
                if (rdbMDB.Checked) b00 = "1";
                uniByte = b07 + b06 + b05 + b04 + b03 + b02 + b01 + b00; dtValues.Rows.Add(DoValuesRow08(Convert.ToInt16(uniByte, 2), 0, 0, dtValues));
                dtValues.Rows.Add(DoValuesRow08(cmbParidade.SelectedIndex, 0, 0, dtValues));
                dtValues.Rows.Add(DoValuesRow08(cmbVCS.SelectedIndex, 0, 0, dtValues));


                ResetVariavel();
                if (rdbPCAPOn.Checked) b00 = "1";
                if (rdbPCAPOff.Checked) b00 = "0";
                uniByte = b07 + b06 + b05 + b04 + b03 + b02 + b01 + b00; dtValues.Rows.Add(DoValuesRow08(Convert.ToInt16(uniByte, 2), 0, 0, dtValues));

                // The password text must parse as a decimal, or Convert.ToDecimal throws and
                // btnTX_Click logs it. It is the only 16-bit row and is later split into two
                // bytes.
                dtValues.Rows.Add(DoValuesRow16(Convert.ToDecimal(txtPassword.Text), 0, 0, dtValues));

                if (ftSoftwareVersion >= 3.0)
                {
                    ResetVariavel();
                    if (rdbFalhaHabilitada.Checked) b00 = "0";
                    if (rdbFalhaDesabilitada.Checked) b00 = "1";
                    uniByte = b07 + b06 + b05 + b04 + b03 + b02 + b01 + b00; dtValues.Rows.Add(DoValuesRow08(Convert.ToInt16(uniByte, 2), 0, 0, dtValues));
                }
            }
        }

        /// <summary>
        /// Builds a detached row; the caller must add it to dt. The value is scaled by
        /// 10^iDecimalPlaces, rounded by Convert.ToInt32 and offset by iPlus1000. For example, 12.5
        /// with 1 decimal place and 1000 added gives 1125, padded at width 2 to "0000010001100101".
        /// A width other than 1 to 4 leaves the binary text empty, and PadLeft never cuts a longer
        /// value.
        /// </summary>
        public DataRow makeLogRecordToTX(decimal dValue, int iDecimalPlaces, int iPlus1000, int iLineNumbersForExtraction, DataTable dt)
        {
            string sBinary = string.Empty;
            DataRow rec = dt.NewRow();

            //Handle a conversao para numero inteiro com os decimais e o incremento de 1000
            int intValue = Convert.ToInt32(Convert.ToDouble(dValue) * Math.Pow(10, iDecimalPlaces)) + iPlus1000;

            if (iLineNumbersForExtraction == 1) sBinary = Convert.ToString(intValue, 2).PadLeft(8, '0');
            if (iLineNumbersForExtraction == 2) sBinary = Convert.ToString(intValue, 2).PadLeft(16, '0');
            if (iLineNumbersForExtraction == 3) sBinary = Convert.ToString(intValue, 2).PadLeft(24, '0');
            if (iLineNumbersForExtraction == 4) sBinary = Convert.ToString(intValue, 2).PadLeft(32, '0');

            // The ID is one more than the rows already in dt, so IDs follow the order in which
            // rows are added.
            rec[0] = dt.Rows.Count + 1;
            rec[1] = dValue.ToString();
            rec[2] = iPlus1000;
            rec[3] = iDecimalPlaces;
            rec[4] = intValue.ToString();
            rec[5] = sBinary;

            return rec;
        }

        /// <summary>
        /// The range check runs only while isValidateRun is true, so value changes made before that
        /// flag is set do nothing here.
        /// </summary>
        private void nudMCPOInicial_ValueChanged(object sender, EventArgs e)
        {
            if (isValidateRun) ValidateRange(sender, e);
        }

        private void nudMCPOFinal_ValueChanged(object sender, EventArgs e)
        {
            if (isValidateRun) ValidateRange(sender, e);
        }

        private void ValidateRange(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the summary table from the current control states using translated labels from
        /// mTR. IDs 1 to 4 form the activation group, 10 is a blank spacer, and 11 to 17 form the
        /// RS-485 group. Row 4 is added only for software 3.0 and later, and the default view is
        /// sorted by ID.
        /// </summary>
        private DataTable GetParameterization_Portugues()
        {
            DataTable dtPara = new DataTable();
            dtPara.Columns.Add("ID", typeof(int));
            dtPara.Columns.Add("Parametro", typeof(string));
            dtPara.Columns.Add("Subparametro", typeof(string));
            dtPara.Columns.Add("Descricao", typeof(string));
            dtPara.Columns.Add("Valor", typeof(string));

            dtPara.Rows.Add(1, "", "", mTR("ConfiguracaoAcionamento"), "");
            dtPara.Rows.Add(2, "", "", "   " + mTR("ReleDeDeteccaoDeLiquido"), rdbOnRL1.Checked ? mTR("Inversa") : mTR("Normal"));
            dtPara.Rows.Add(3, "", "", "   " + mTR("ReleFalha"), rdbOnRL2.Checked ? mTR("Inversa") : mTR("Normal"));

            if (ftSoftwareVersion >= 3.0) dtPara.Rows.Add(4, "", "", "   " + mTR("SinalizacaoFalha"), rdbFalhaHabilitada.Checked ? mTR("Habilitada") : mTR("Desabilitada"));

            dtPara.Rows.Add(10, "", "", "", "");

            dtPara.Rows.Add(11, "", "", mTR("ConfiguracaoRS485"), "");
            dtPara.Rows.Add(12, "", "", "   " + mTR("ProtocoloComunicacao"), rdbDNP.Checked ? "DNP3.0" : "MODBUS");


            string sVelocidadeComunicacaoSerial = "";
            // Speed indexes 0 to 6 map to automatic and 2400 to 57600 bps. An index outside that
            // range leaves the value empty.
            if (cmbVCS.SelectedIndex == 0) sVelocidadeComunicacaoSerial = mTR("Automatico");
            if (cmbVCS.SelectedIndex == 1) sVelocidadeComunicacaoSerial = "2400 bps";
            if (cmbVCS.SelectedIndex == 2) sVelocidadeComunicacaoSerial = "4800 bps";
            if (cmbVCS.SelectedIndex == 3) sVelocidadeComunicacaoSerial = "9600 bps";
            if (cmbVCS.SelectedIndex == 4) sVelocidadeComunicacaoSerial = "19200 bps";
            if (cmbVCS.SelectedIndex == 5) sVelocidadeComunicacaoSerial = "38400 bps";
            if (cmbVCS.SelectedIndex == 6) sVelocidadeComunicacaoSerial = "57600 bps";

            dtPara.Rows.Add(13, "", "", "   " + mTR("VelocidadeComunicacaoSerial"), sVelocidadeComunicacaoSerial);
            dtPara.Rows.Add(14, "", "", "   " + mTR("ProtecaoContraAlteracaoParametros"), rdbPCAPOn.Checked ? mTR("Habilitado") : mTR("Desabilitado"));
            // An address of 0 is shown as the Desligado message rather than as a number.
            dtPara.Rows.Add(15, "", "", "   " + mTR("EnderecoRedeSerial"), nudERS.Value == 0 ? mTR("Desligado") : nudERS.Value.ToString());

            string sParidadeProtocoloComunicacao = "";
            // Parity indexes 0, 1 and 2 select the Nenhuma, Par and Impar messages. Any other
            // index leaves the value empty.
            if (cmbParidade.SelectedIndex == 0) sParidadeProtocoloComunicacao = mTR("Nenhuma");
            if (cmbParidade.SelectedIndex == 1) sParidadeProtocoloComunicacao = mTR("Par");
            if (cmbParidade.SelectedIndex == 2) sParidadeProtocoloComunicacao = mTR("Impar");

            dtPara.Rows.Add(16, "", "", "   " + mTR("ParidadeProtocoloComunicacao"), sParidadeProtocoloComunicacao);
            dtPara.Rows.Add(17, "", "", "   " + mTR("LembreteSenha"), txtPassword.Text);

            dtPara.DefaultView.Sort = "ID";
            dtPara.TableName = "ParameterizationTable";

            return dtPara;
        }

        /// <summary>
        /// Builds a shorter table that fills Parametro with codes such as VCS and ERS. Its speed
        /// labels run from 1200 bps at index 1 to 57600 bps at index 7, the same order as dicSP. It
        /// has no activation rows, protection row or ID 15.
        /// </summary>
        private DataTable GetParameterization_Espanhol()
        {
            DataTable dtPara = new DataTable();
            dtPara.Columns.Add("ID", typeof(int));
            dtPara.Columns.Add("Parametro", typeof(string));
            dtPara.Columns.Add("Subparametro", typeof(string));
            dtPara.Columns.Add("Descricao", typeof(string));
            dtPara.Columns.Add("Valor", typeof(string));


            string sVelocidadeComunicacaoSerial = "";
            if (cmbVCS.SelectedIndex == 0) sVelocidadeComunicacaoSerial = ClassLanguages.RetornaMensagem("Automatico");
            if (cmbVCS.SelectedIndex == 1) sVelocidadeComunicacaoSerial = "1200 bps";
            if (cmbVCS.SelectedIndex == 2) sVelocidadeComunicacaoSerial = "2400 bps"; 
            if (cmbVCS.SelectedIndex == 3) sVelocidadeComunicacaoSerial = "4800 bps";
            if (cmbVCS.SelectedIndex == 4) sVelocidadeComunicacaoSerial = "9600 bps";
            if (cmbVCS.SelectedIndex == 5) sVelocidadeComunicacaoSerial = "19200 bps";
            if (cmbVCS.SelectedIndex == 6) sVelocidadeComunicacaoSerial = "38400 bps";
            if (cmbVCS.SelectedIndex == 7) sVelocidadeComunicacaoSerial = "57600 bps";

            dtPara.Rows.Add(11, "VCS", "---", "Velocidade da Comunicação Serial", sVelocidadeComunicacaoSerial);
            dtPara.Rows.Add(12, "ERS", "---", "Endereço de Rede Serial.", nudERS.Value.ToString());
            dtPara.Rows.Add(13, "PROT", "---", "Protocolo de comunicação", rdbDNP.Checked ? "DNP3.0" : "MODBUS");

            string sParidadeProtocoloComunicacao = "";
            if (cmbParidade.SelectedIndex == 0) sParidadeProtocoloComunicacao = ClassLanguages.RetornaMensagem("Nenhuma");
            if (cmbParidade.SelectedIndex == 1) sParidadeProtocoloComunicacao = ClassLanguages.RetornaMensagem("Par");
            if (cmbParidade.SelectedIndex == 2) sParidadeProtocoloComunicacao = ClassLanguages.RetornaMensagem("Impar");

            dtPara.Rows.Add(14, "PARI", "---", "Paridade no protocolo de comunicação", sParidadeProtocoloComunicacao);
        
            dtPara.Rows.Add(16, "PASS", "---", "Lembrete de senha", txtPassword.Text);

            dtPara.TableName = "ParameterizationTable";

            return dtPara;
        }

        /// <summary>
        /// Builds the activation and RS-485 groups with fixed English descriptions and the same IDs
        /// and version gate as the Portuguese table. An address of 0 reads "Off", and no sort is
        /// set on the default view.
        /// </summary>
        private DataTable GetParameterization_Ingles()
        {
            DataTable dtPara = new DataTable();
            dtPara.Columns.Add("ID", typeof(int));
            dtPara.Columns.Add("Parametro", typeof(string));
            dtPara.Columns.Add("Subparametro", typeof(string));
            dtPara.Columns.Add("Descricao", typeof(string));
            dtPara.Columns.Add("Valor", typeof(string));

            dtPara.Rows.Add(1, "", "", "Activation settings", "");
            dtPara.Rows.Add(2, "", "", "   Liquid detection relay", rdbOnRL1.Checked ? ClassLanguages.RetornaMensagem("Inversa") : ClassLanguages.RetornaMensagem("Normal"));
            dtPara.Rows.Add(3, "", "", "   Fault relay", rdbOnRL2.Checked ? ClassLanguages.RetornaMensagem("Inversa") : ClassLanguages.RetornaMensagem("Normal"));

            if (ftSoftwareVersion >= 3.0) dtPara.Rows.Add(4, "", "", "   Fault signaling", rdbFalhaHabilitada.Checked ? ClassLanguages.RetornaMensagem("Enabled") : ClassLanguages.RetornaMensagem("Disabled"));

            dtPara.Rows.Add(10, "", "", "", "");

            dtPara.Rows.Add(11, "", "", "RS-485 settings", "");
            dtPara.Rows.Add(12, "", "", "   Communication Protocol", rdbDNP.Checked ? "DNP3.0" : "MODBUS");


            string sVelocidadeComunicacaoSerial = "";
            if (cmbVCS.SelectedIndex == 0) sVelocidadeComunicacaoSerial = ClassLanguages.RetornaMensagem("Automatico");
            if (cmbVCS.SelectedIndex == 1) sVelocidadeComunicacaoSerial = "2400 bps"; 
            if (cmbVCS.SelectedIndex == 2) sVelocidadeComunicacaoSerial = "4800 bps"; 
            if (cmbVCS.SelectedIndex == 3) sVelocidadeComunicacaoSerial = "9600 bps";
            if (cmbVCS.SelectedIndex == 4) sVelocidadeComunicacaoSerial = "19200 bps";
            if (cmbVCS.SelectedIndex == 5) sVelocidadeComunicacaoSerial = "38400 bps";
            if (cmbVCS.SelectedIndex == 6) sVelocidadeComunicacaoSerial = "57600 bps";

            dtPara.Rows.Add(13, "", "---", "   Communication Speed Serial", sVelocidadeComunicacaoSerial);
            
            dtPara.Rows.Add(14, "", "---", "   Protection against changing parameters", rdbPCAPOn.Checked ? ClassLanguages.RetornaMensagem("Habilitado") : ClassLanguages.RetornaMensagem("Desabilitado"));
            dtPara.Rows.Add(15, "", "---", "   Serial Network Address", nudERS.Value == 0 ? "Off" : nudERS.Value.ToString());

            string sParidadeProtocoloComunicacao = "";
            if (cmbParidade.SelectedIndex == 0) sParidadeProtocoloComunicacao = ClassLanguages.RetornaMensagem("Nenhuma");
            if (cmbParidade.SelectedIndex == 1) sParidadeProtocoloComunicacao = ClassLanguages.RetornaMensagem("Par");
            if (cmbParidade.SelectedIndex == 2) sParidadeProtocoloComunicacao = ClassLanguages.RetornaMensagem("Impar");

            dtPara.Rows.Add(16, "", "---", "   Parity in the communication protocol", sParidadeProtocoloComunicacao);
            dtPara.Rows.Add(17, "", "---", "   Password reminder", txtPassword.Text);

            dtPara.TableName = "ParameterizationTable";

            return dtPara;
        }
    }
}
