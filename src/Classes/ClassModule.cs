/*
 * Talks to serial-attached equipment through a framed byte protocol and records failures.
 * CheckTheSerialPorts or DetectaIDProdutoComRetorno builds a request frame in byteTX, with a CRC-8
 * from CalcCRC, and writes it to the port. VerificaPacoteEQuemQueEh or VerificaPacote then walks
 * the reply bytes, checks their CRC and copies identity fields (serial number, dates, versions,
 * product code, options, password) into this instance's properties. The send and parse methods
 * share byteTX, bNumber, dadosCRC and the CRC fields, so calls on one instance must not overlap.
 * Exceptions are written as timestamped .exp files under a folder built by Make_Directory, and a
 * localized message box from mTR is shown.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using pelveRel.Classes;

namespace pelveRel.Classes
{
    public class ClassModule
    {
        //BYTES PARA TRANSMISSÃO E RECEPÇÃO >> MAX 14 - TAMANHO VARIÁVEL
        int[] byteTX = new int[250];
        /// <summary>
        /// Byte count from the reply header. The parsers count it down to zero while skipping
        /// payload bytes, and each parse starts with the value left by the previous one.
        /// </summary>
        int iNBytes = 0;
        private int iComando, iID, iEquipamento;
        private long iNumeroSerie;
        private DateTime dCalibragem;
        private DateTime dFabricacao;
        private int iModoTransmissao;
        private string sPassword;
        private string sProductCode;
        /// <summary>
        /// Option bytes decoded from an identity reply; the parsers here write only indexes 0, 2,
        /// 4, 6, 7, 8 and 9.
        /// </summary>
        private int[] iArrayOpcoes = new int[16];
        private string sHardwareVersion;
        private string sFirmwareVersion;
        private string sSoftwareVersion;
        private float ftSoftwareVersion;
        /// <summary>
        /// One-byte write buffer for sending byte by byte. The iTypeRX 1 path of
        /// CheckTheSerialPorts replaces it with a 6-byte array, and index 0 is still used
        /// afterwards.
        /// </summary>
        byte[] bNumber = new byte[1];
        /// <summary>
        /// CRC found in the last parsed reply (-1 when none was found), and the CRC computed over
        /// the bytes before it.
        /// </summary>
        int iCRCRecebido = 0, iCRCCalculado = 0;
        /// <summary>
        /// Copy of the reply bytes up to the CRC position, fed to CalcCRC; a reply must fit in its
        /// 250 entries.
        /// </summary>
        int[] dadosCRC = new int[250];
        /// <summary>
        /// Exception log folders under the user's Documents folder. The logging methods write to
        /// sPath131, replacing it with sPath132 when iEquipamento is 132.
        /// </summary>
        string sPath131 = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Electron\\RBM\\Exception";
        string sPath132 = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Electron\\RBM_IoT\\Exception";
        private int iGetPort;

        public ClassModule()
        {
        }

        public int[] ByteTX { get => byteTX; set => byteTX = value; }
        public int IComando { get => iComando; set => iComando = value; }
        public int INBytes { get => iNBytes; set => iNBytes = value; }
        public int IID { get => iID; set => iID = value; }
        public int IEquipamento { get => iEquipamento; set => iEquipamento = value; }
        public long INumeroSerie { get => iNumeroSerie; set => iNumeroSerie = value; }
        public DateTime DCalibragem { get => dCalibragem; set => dCalibragem = value; }
        public DateTime DFabricacao { get => dFabricacao; set => dFabricacao = value; }
        public int IModoTransmissao { get => iModoTransmissao; set => iModoTransmissao = value; }
        public string SPassword { get => sPassword; set => sPassword = value; }
        public string SProductCode { get => sProductCode; set => sProductCode = value; }
        public int[] IArrayOpcoes { get => iArrayOpcoes; set => iArrayOpcoes = value; }
        public string SHardwareVersion { get => sHardwareVersion; set => sHardwareVersion = value; }
        public string SFirmwareVersion { get => sFirmwareVersion; set => sFirmwareVersion = value; }
        public string SSoftwareVersion { get => sSoftwareVersion; set => sSoftwareVersion = value; }
        public float FTSoftwareVersion { get => ftSoftwareVersion; set => ftSoftwareVersion = value; }
        public int IGetPort { get => iGetPort; private set => iGetPort = value; }

        /// <summary>
        /// Writes sMsg to the log folder as a file named by the seconds since 1970 UTC plus .exp,
        /// then shows a localized exception notice. If the folder cannot be made, only a localized
        /// path-error box appears and nothing is written. Two logs in the same second share one
        /// file name, and File.WriteAllText replaces the older one.
        /// </summary>
        public void Make_Exception_Log_Save(string sMsg)
        {
            TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1);
            int secondsSinceEpoch = (int)t.TotalSeconds;

            // The assignment stays in the field, so once equipment 132 is seen, later logs on this
            // instance keep using the 132 folder.
            if (this.iEquipamento == 132)
                sPath131 = sPath132;

            if (!this.Make_Directory(sPath131))
            {
                string sMsg1 = "   " + mTR("OCaminhoDesejadoNaoFoiCriado") + "\n\r";
                MessageBox.Show(sMsg1, mTR("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                File.WriteAllText(sPath131 + "\\" + secondsSinceEpoch.ToString() + ".exp", sMsg);

                sMsg = "    " + mTR("OcorreuUmaExcecao") + Environment.NewLine;
                sMsg += Environment.NewLine;
                sMsg += "    " + mTR("ContacteOAdministradorDoAplicativo") + Environment.NewLine;

                MessageBox.Show(sMsg, mTR("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Same steps as the one-argument overload; sender is not read.
        /// </summary>
        public void Make_Exception_Log_Save(object sender, string sMsg)
        {
            TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1);
            int secondsSinceEpoch = (int)t.TotalSeconds;

            if (this.iEquipamento == 132)
                sPath131 = sPath132;

            if (!this.Make_Directory(sPath131))
            {
                string sMsg1 = "   " + mTR("OCaminhoDesejadoNaoFoiCriado") + "\n\r";
                MessageBox.Show(sMsg1, mTR("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                File.WriteAllText(sPath131 + "\\" + secondsSinceEpoch.ToString() + ".exp", sMsg);

                sMsg = "    " + mTR("OcorreuUmaExcecao") + Environment.NewLine;
                sMsg += Environment.NewLine;
                sMsg += "    " + mTR("ContacteOAdministradorDoAplicativo") + Environment.NewLine;

                MessageBox.Show(sMsg, mTR("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Writes the log file like the other overloads but shows no exception notice; a box still
        /// appears when the folder cannot be made.
        /// </summary>
        public void Make_Exception_Log_Save_NoShow(object sender, string sMsg)
        {
            TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1);
            int secondsSinceEpoch = (int)t.TotalSeconds;

            if (this.iEquipamento == 132)
                sPath131 = sPath132;

            if (!this.Make_Directory(sPath131))
            {
                string sMsg1 = "   " + mTR("OCaminhoDesejadoNaoFoiCriado") + "\n\r";
                MessageBox.Show(sMsg1, mTR("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
                File.WriteAllText(sPath131 + "\\" + secondsSinceEpoch.ToString() + ".exp", sMsg);
        }

        /// <summary>
        /// Creates each folder of an absolute path in turn and returns whether the full path exists
        /// at the end. An empty string returns false without touching the disk; null throws at
        /// Split. The process current directory changes as it goes and is left at the deepest
        /// folder.
        /// </summary>
        public bool Make_Directory(string sDir)
        {
            bool bRes = false;

            if (sDir != string.Empty)
            {
                string sDiretorio = string.Empty;

                string[] sArray = sDir.Split(new char[] { '\\' });

                for (int i = 0; i < sArray.Length; i++)
                {
                    // The first two pieces form the root step, so for C:\A\B\C the first two
                    // passes both handle C:\A, and later passes handle B and then C relative to
                    // the current directory.
                    if (i == 0 || i == 1)
                        sDiretorio = sArray[0] + "\\" + sArray[1];
                    else
                        sDiretorio = sArray[i];

                    if (!System.IO.Directory.Exists(sDiretorio))
                        System.IO.Directory.CreateDirectory(sDiretorio);

                    // Needed because later pieces are bare relative names; each step moves into
                    // the folder it just made.
                    Directory.SetCurrentDirectory(sDiretorio);
                }

                if (System.IO.Directory.Exists(sDir))
                    bRes = true;
            }

            return bRes;
        }

        /// <summary>
        /// Localized text lookup: passes the key to ClassLanguages.RetornaMensagem and returns its
        /// result.
        /// </summary>
        private string mTR(string sStr)
        {
            return ClassLanguages.RetornaMensagem(sStr);
        }

        #region DETECÇÃO

        /// <summary>
        /// Sends one request frame on port sSP (8N1 at iSpeed baud) and parses whatever reply has
        /// arrived after iTimeOut ms. Returns the value from VerificaPacoteEQuemQueEh (the
        /// equipment code when the CRC matches, else 0), -2 when BytesToRead throws, or -1 after
        /// logging any other exception. iTypeRX 0 writes the frame one byte at a time and 1 writes
        /// it as one 6-byte block; other values send nothing but still wait and read.
        /// </summary>
        public int CheckTheSerialPorts(string sSP, int iSpeed, int iTimeOut, int iCommand, int iPosition, int iTypeRX, int iTargetEquipment)
        {
            var ser = new SerialPort(sSP, iSpeed, Parity.None, 8, StopBits.One);
            // Both limits apply to each single write or read call, separately from the iTimeOut
            // wait.
            ser.WriteTimeout = 500;
            ser.ReadTimeout = 500;
            int iRetorno = -1;
            try
            {
                if (ser.IsOpen)
                    ser.Open();

                // At most three send-read-parse passes. A result above 10 is taken as an equipment
                // code and ends the loop, while 0 from a bad or empty reply goes on to the next
                // pass.
                for (int iLoops = 0; iLoops < 3; iLoops++)
                {
                    // Request frame: 200, command, length 1, position, CRC-8 of those four bytes,
                    // then 128 as end marker. Clearing first leaves zeros after the marker.
                    Array.Clear(byteTX, 0, byteTX.Length);
                    byteTX[0] = 200;
                    byteTX[1] = iCommand;
                    byteTX[2] = 1;
                    byteTX[3] = iPosition;
                    // CalcCRC returns 0..255, so the byte conversion cannot overflow.
                    byteTX[4] = Convert.ToByte(CalcCRC(byteTX, 4));
                    byteTX[5] = 128;

                    if (iTypeRX == 0)
                    {
                        if (!ser.IsOpen)
                            ser.Open();

                        // Stops at the first 128, which is the end marker at index 5 as long as
                        // none of the first five bytes is 128.
                        for (int i = 0; i < byteTX.Length; i++)
                        {
                            bNumber[0] = Convert.ToByte(byteTX[i]);
                            ser.Write(bNumber, 0, 1);

                            if (byteTX[i] == 128)
                            {
                                iRetorno = 1;
                                break;
                            }
                        }
                    }

                    if (iTypeRX == 1)
                    {
                        // The array length matches the six-byte frame; a 128 before index 5 stops
                        // filling early and leaves zeros in the remaining slots.
                        bNumber = new byte[6];

                        if (!ser.IsOpen)
                            ser.Open();

                        for (int i = 0; i < byteTX.Length; i++)
                        {
                            bNumber[i] = Convert.ToByte(byteTX[i]);

                            if (byteTX[i] == 128)
                            {
                                iRetorno = 1;
                                break;
                            }
                        }

                        ser.Write(bNumber, 0, bNumber.Length);
                    }
                    // No read timeout is used to wait for the reply; whatever has arrived after
                    // iTimeOut ms is taken as the whole reply.
                    System.Threading.Thread.Sleep(iTimeOut);
                    int iQuantidade = 0;
                    try
                    {
                        iQuantidade = ser.BytesToRead;
                    }
                    catch
                    {
                        ser.Close();
                        return -2;
                    }

                    // An empty reply gives an empty buffer, which the parser turns into 0.
                    byte[] buffer = new byte[iQuantidade];
                    // Reads exactly the count taken a moment before; bytes arriving after that
                    // count are not read.
                    ser.Read(buffer, 0, iQuantidade);

                    ser.Dispose();
                    ser.Close();
                    for (int j = 0; j < buffer.Length; j++)
                    {
                        if (buffer[j] == 128)
                        {
                            iQuantidade = j + 1; //Cálcuo do CRC
                            break;
                        }
                    }

                    iRetorno = VerificaPacoteEQuemQueEh(buffer);

                    if (iRetorno > 10)
                    {
                        break;
                    }
                }
                return iRetorno;

            }
            catch (Exception ex)
            {
                // Any failure in opening, writing, reading or parsing lands here; the stack trace,
                // not the message text, is what gets logged.
                iRetorno = -1;
                ser.Close();

                string sMsg = string.Empty;
                sMsg += "Error: ".PadRight(100, '-') + Environment.NewLine;
                sMsg += ex.StackTrace;
                this.Make_Exception_Log_Save(sMsg);
            }

            return -1;
        }

        /// <summary>
        /// Parses a reply laid out as ID, command, byte count N, N payload bytes (the first is the
        /// equipment code), CRC, 128. Returns the equipment code when the CRC over the first 3+N
        /// bytes matches, otherwise 0; an empty buffer, N of 0 or a missing CRC also give 0. For
        /// command 0 it also decodes identity fields, but only when the buffer is exactly 31 or 37
        /// bytes long. Header fields are stored even when the CRC check fails.
        /// </summary>
        public int VerificaPacoteEQuemQueEh(byte[] buffer)
        {
            int iRetorno = 0; //0 NADA; 130 CAB; 24 PTAB; 23 PTAB4-20; END 25 PTAB 4-20MA 0-10v
            int iPosicaoCRC = 0; //PEGAR O ÍNDICE PARA CALCULAR O CRC PARA PEGAR O BYTE
            iCRCRecebido = -1;
            bool bInicioLeituraCRC = false;

            //Procura e verifica equipamento 130
            for (int i = 0; i < buffer.Length; i++)
            {
                if (!bInicioLeituraCRC)
                    dadosCRC[i] = buffer[i];

                if (i == 0)
                    this.iID = buffer[i];

                if (i == 1)
                    this.iComando = buffer[i];

                if (i == 2)
                    this.iNBytes = buffer[i];

                // With N=2 the layout is 0 ID, 1 command, 2 count, 3-4 payload, 5 CRC, 6 marker;
                // dadosCRC receives bytes 0-4, and CalcCRC runs over those 5 entries.
                if (this.iNBytes == 0 && bInicioLeituraCRC && iCRCRecebido == -1)
                {
                    iCRCRecebido = buffer[i];
                    iPosicaoCRC = i;
                    bInicioLeituraCRC = false;
                }

                // Payload bytes are consumed here by counting iNBytes down. The continue skips the
                // end-marker test, so a 128 inside the payload is not taken as the end.
                if (i >= 3 && this.iNBytes > 0)
                {
                    if (i == 3)
                        this.iEquipamento = buffer[i];

                    this.iNBytes--;
                    if (this.iNBytes == 0)
                        bInicioLeituraCRC = true;

                    continue;
                }

                // The first 128 after the payload ends the walk; if the CRC byte itself is 128,
                // the walk ends there, after the CRC has been captured.
                if (buffer[i] == 128 && this.iNBytes == 0)
                {
                    if (this.iComando == 0)
                    {
                        if (buffer.Length == 31)
                        {
                            // Serial number in the 31-byte form is bytes 4, 5 and 6 read
                            // big-endian, so 0x01 0x02 0x03 gives 66051.
                            string sBinario = Convert.ToString(buffer[4], 2).PadLeft(8, '0');
                            sBinario += Convert.ToString(buffer[5], 2).PadLeft(8, '0');
                            sBinario += Convert.ToString(buffer[6], 2).PadLeft(8, '0');
                            this.iNumeroSerie = Convert.ToInt64(sBinario, 2);

                            // The year is the text "20" followed by the decimal value of byte 9;
                            // month is byte 8 and day is byte 7, and both dates get the same
                            // value. Out-of-range values make DateTime throw, which
                            // CheckTheSerialPorts catches and logs.
                            int iAno = Convert.ToInt16("20" + Convert.ToString(buffer[9]));
                            this.dCalibragem = new DateTime(iAno, buffer[8], buffer[7], 0, 0, 0);
                            this.dFabricacao = new DateTime(iAno, buffer[8], buffer[7], 0, 0, 0);
                            this.iModoTransmissao = buffer[10];
                            // Version text is major.minor with the minor padded to two digits:
                            // byte 12 = 1 and byte 11 = 5 give 1.05.
                            this.sHardwareVersion = buffer[12].ToString() + "." + buffer[11].ToString("D2");
                            this.sFirmwareVersion = buffer[14].ToString() + "." + buffer[13].ToString("D2");

                            if (iEquipamento == 131 || iEquipamento == 132)
                            {
                                // Product code is the decimal text of bytes 15, 17, 19 and 21
                                // joined without a separator, so 1, 12, 3, 0 gives 11230.
                                this.sProductCode = buffer[15].ToString();
                                this.sProductCode += buffer[17].ToString();
                                this.sProductCode += buffer[19].ToString();
                                this.sProductCode += buffer[21].ToString();

                                this.iArrayOpcoes[0] = buffer[15];
                                this.iArrayOpcoes[2] = buffer[17];
                                this.iArrayOpcoes[4] = buffer[19];
                                this.iArrayOpcoes[6] = buffer[21];
                                this.iArrayOpcoes[7] = buffer[22];
                                this.iArrayOpcoes[8] = buffer[23];
                                this.iArrayOpcoes[9] = buffer[24];

                                // Password is the 16-bit value with byte 26 high and byte 25 low,
                                // kept as decimal text: 0x34 and 0x12 give 0x3412, stored as
                                // 13330.
                                this.sPassword = Convert.ToInt32(Convert.ToString(buffer[26], 2).PadLeft(8, '0') + Convert.ToString(buffer[25], 2).PadLeft(8, '0'), 2).ToString();
                                this.sSoftwareVersion = buffer[28].ToString() + "." + buffer[27].ToString("D2");
                            }

                        }

                        //VERSÃO QUE VEM AS 6 BYTES DO SERIAL
                        if (buffer.Length == 37)
                        {
                            int iAno = Convert.ToInt16("20" + Convert.ToString(buffer[9]));
                            this.dCalibragem = new DateTime(iAno, buffer[8], buffer[7], 0, 0, 0);
                            this.dFabricacao = new DateTime(iAno, buffer[8], buffer[7], 0, 0, 0);
                            this.iModoTransmissao = buffer[10];
                            this.sHardwareVersion = buffer[12].ToString() + "." + buffer[11].ToString("D2");
                            this.sFirmwareVersion = buffer[14].ToString() + "." + buffer[13].ToString("D2");

                            if (iEquipamento == 131 || iEquipamento == 132)
                            {
                                this.sProductCode = buffer[15].ToString();
                                this.sProductCode += buffer[17].ToString();
                                this.sProductCode += buffer[19].ToString();
                                this.sProductCode += buffer[21].ToString();

                                this.iArrayOpcoes[0] = buffer[15];
                                this.iArrayOpcoes[2] = buffer[17];
                                this.iArrayOpcoes[4] = buffer[19];
                                this.iArrayOpcoes[6] = buffer[21];
                                this.iArrayOpcoes[7] = buffer[22];
                                this.iArrayOpcoes[8] = buffer[23];
                                this.iArrayOpcoes[9] = buffer[24];

                                this.sPassword = Convert.ToInt32(Convert.ToString(buffer[26], 2).PadLeft(8, '0') + Convert.ToString(buffer[25], 2).PadLeft(8, '0'), 2).ToString();

                                this.sSoftwareVersion = buffer[28].ToString() + "." + buffer[27].ToString("D2");
                            }

                            // Serial number in the 37-byte form is six bytes read little-endian,
                            // from byte 34 (most significant) down to byte 29. The resulting
                            // 48-bit value fits in a long.
                            string sBinario = string.Empty;
                            sBinario += Convert.ToString(buffer[34], 2).PadLeft(8, '0');
                            sBinario += Convert.ToString(buffer[33], 2).PadLeft(8, '0');
                            sBinario += Convert.ToString(buffer[32], 2).PadLeft(8, '0');
                            sBinario += Convert.ToString(buffer[31], 2).PadLeft(8, '0');
                            sBinario += Convert.ToString(buffer[30], 2).PadLeft(8, '0');
                            sBinario += Convert.ToString(buffer[29], 2).PadLeft(8, '0');
                            this.iNumeroSerie = Convert.ToInt64(sBinario, 2);
                        }
                    }
                    break;
                }
            }
            // The CRC is compared only when one was captured. The check covers dadosCRC from index
            // 0 up to iPosicaoCRC-1, which is the header and payload.
            if (iCRCRecebido != -1)
            {
                iCRCCalculado = CalcCRC(dadosCRC, iPosicaoCRC);
                if (iCRCCalculado == iCRCRecebido)
                {
                    iRetorno = this.iEquipamento;
                }
            }

            return iRetorno;
        }

        /// <summary>
        /// Bitwise CRC-8 over the low 8 bits of the first iQuantidade entries, least significant
        /// bit first, starting from 0. It uses 0x8C, the bit-reversed form of polynomial 0x31 (the
        /// Dallas/Maxim CRC-8). The result is 0..255, and iQuantidade 0 returns 0. Example: the
        /// single byte 0x01 gives 0x5E.
        /// </summary>
        public int CalcCRC(int[] iDados, int iQuantidade)
        {
            int iresCRC = 0x00;
            int iBit2Test, iBit1Res, MODBit;

            for (int i = 0; i < iQuantidade; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    iBit2Test = (iDados[i] >> j) & 0x01;
                    iBit1Res = iresCRC & 0x01;
                    // When the data bit differs from the CRC low bit, the polynomial is folded in
                    // after the shift.
                    MODBit = (iBit2Test ^ iBit1Res) & 0x01;
                    iresCRC = iresCRC >> 0x01;
                    if (MODBit == 0x01)
                    {
                        iresCRC = iresCRC ^ 0x8C;
                    }
                }
            }

            return iresCRC;
        }

        /// <summary>
        /// Sets the caller's port to 57600 baud, opens it if needed, writes the same request frame
        /// as CheckTheSerialPorts one byte at a time, then sleeps iTimeOut ms. It does not read the
        /// reply and leaves the port open. It returns 1 once the 128 marker has been written,
        /// otherwise 0.
        /// </summary>
        public int DetectaIDProdutoComRetorno(SerialPort sp, int iTimeOut, int iComando, int iPosicao)
        {
            int iRetorno = 0; //0 NADA; 130 CAB; 24 PTAB;END 25 PTAB 4-20MA 0-10v
            sp.BaudRate = 57600;
            Array.Clear(byteTX, 0, byteTX.Length);
            byteTX[0] = 200;
            byteTX[1] = iComando;
            byteTX[2] = 1;
            byteTX[3] = iPosicao;
            byteTX[4] = Convert.ToByte(CalcCRC(byteTX, 4));
            byteTX[5] = 128;

            if (!sp.IsOpen)
                sp.Open();

            for (int i = 0; i < byteTX.Length; i++)
            {
                bNumber[0] = Convert.ToByte(byteTX[i]);
                sp.Write(bNumber, 0, 1);

                if (byteTX[i] == 128)
                {
                    iRetorno = 1;
                    break;
                }
            }
            System.Threading.Thread.Sleep(iTimeOut);
            return iRetorno;
        }

        /// <summary>
        /// Same frame walk and CRC check as VerificaPacoteEQuemQueEh, but returns 1 for a matching
        /// CRC instead of the equipment code. Identity fields are decoded for commands 0, 9 and 10,
        /// and only in the 31-byte form. Product code, options, password and software version are
        /// set only when the equipment byte equals iEquipmentNumber.
        /// </summary>
        public int VerificaPacote(byte[] buffer, int iIDProduto, int iBytes, int iEquipmentNumber)
        {
            int iRetorno = 0; //0 NADA; 130 CAB; 24 PTAB; 23 PTAB4-20; END 25 PTAB 4-20MA 0-10v
            int iPosicaoCRC = 0; //PEGAR O ÍNDICE PARA CALCULAR O CRC PARA PEGAR O BYTE
            iCRCRecebido = -1;
            bool bInicioLeituraCRC = false;

            //Procura e verifica equipamento 130
            for (int i = 0; i < buffer.Length; i++)
            {
                if (!bInicioLeituraCRC)
                    dadosCRC[i] = buffer[i];

                if (i == 0)
                    this.iID = buffer[i];

                if (i == 1)
                    this.iComando = buffer[i];

                if (i == 2)
                    this.iNBytes = buffer[i];

                if (this.iNBytes == 0 && bInicioLeituraCRC && iCRCRecebido == -1)
                {
                    iCRCRecebido = buffer[i];
                    iPosicaoCRC = i;
                    bInicioLeituraCRC = false;
                }

                if (i >= 3 && this.iNBytes > 0)
                {
                    if (i == 3)
                        this.iEquipamento = buffer[i];

                    this.iNBytes--;
                    if (this.iNBytes == 0)
                        bInicioLeituraCRC = true;

                    continue;
                }

                if (buffer[i] == 128 && this.iNBytes == 0)
                {
                    if (this.iComando == 0 || this.iComando == 9 || this.iComando == 10)
                    {
                        if (buffer.Length == 31)
                        {
                            string sBinario = Convert.ToString(buffer[4], 2).PadLeft(8, '0');
                            sBinario += Convert.ToString(buffer[5], 2).PadLeft(8, '0');
                            sBinario += Convert.ToString(buffer[6], 2).PadLeft(8, '0');
                            this.iNumeroSerie = Convert.ToInt64(sBinario, 2);

                            int iAno = Convert.ToInt16("20" + Convert.ToString(buffer[9]));
                            this.dCalibragem = new DateTime(iAno, buffer[8], buffer[7], 0, 0, 0);
                            this.dFabricacao = new DateTime(iAno, buffer[8], buffer[7], 0, 0, 0);
                            this.iModoTransmissao = buffer[10];
                            this.sHardwareVersion = buffer[12].ToString() + "." + buffer[11].ToString("D2");
                            this.sFirmwareVersion = buffer[14].ToString() + "." + buffer[13].ToString("D2");

                            if (this.iEquipamento == iEquipmentNumber)
                            {
                                this.sProductCode = buffer[15].ToString();
                                this.sProductCode += buffer[17].ToString();
                                this.sProductCode += buffer[19].ToString();
                                this.sProductCode += buffer[21].ToString();

                                this.iArrayOpcoes[0] = buffer[15];
                                this.iArrayOpcoes[2] = buffer[17];
                                this.iArrayOpcoes[4] = buffer[19];
                                this.iArrayOpcoes[6] = buffer[21];
                                this.iArrayOpcoes[7] = buffer[22];
                                this.iArrayOpcoes[8] = buffer[23];
                                this.iArrayOpcoes[9] = buffer[24];

                                this.sPassword = Convert.ToInt32(Convert.ToString(buffer[26], 2).PadLeft(8, '0') + Convert.ToString(buffer[25], 2).PadLeft(8, '0'), 2).ToString();
                                this.sSoftwareVersion = buffer[28].ToString() + "." + buffer[27].ToString("D2");
                            }
                        }
                    }
                    break;
                }
            }
            if (iCRCRecebido != -1)
            {
                iCRCCalculado = CalcCRC(dadosCRC, iPosicaoCRC);
                if (iCRCCalculado == iCRCRecebido)
                {
                    iRetorno = 1;
                }
            }

            return iRetorno;
        }
        #endregion
    }
}
