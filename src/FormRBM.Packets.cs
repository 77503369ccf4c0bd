/*
 * Decodes framed replies from a serial device, builds outgoing frames and value rows, and drives a
 * few form actions: a password change, the publish-version text and switching languages. Both
 * VerificaPacote overloads walk a frame made of id, command, payload length, payload, CRC and a
 * 128 terminator. They write what they decode into form fields such as iCommand, iEquipamento,
 * ftSoftwareVersion and iArrayOpcoes, and return 1 only when the CRC matches. btnPassword_Click
 * sends a command-107 frame, then reads the reply back through VerificaPacote and
 * ExtracaoDosDados_VariosEquipamentos_ExtracaoDeNLinhas. The byte order it uses depends on the
 * ftSoftwareVersion stored by an earlier identification reply. DoValuesTable defines the column
 * layout that DoValuesRow08 and DoValuesRow16 fill by index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using pelveRel.Forms;

namespace pelveRel
{
    public partial class FormRBM : Form
    {
        #region Validação de Pacotes
        /// <summary>
        /// Frame layout: byte 0 id, byte 1 command, byte 2 payload length N, payload at 3..N+2, CRC
        /// at N+3, terminator 128 after it. For example N=9 gives a 14-byte frame. Decoded values
        /// go straight into form fields, so they change even when the CRC check at the end fails
        /// and 0 is returned.
        /// </summary>
        public int VerificaPacote(byte[] buffer, int iIDProduto, int iBytes)
        {
            int iReturn = 0;
            int icrcPosition = 0;
            // -1 means no CRC byte located yet; the check after the loop uses it to return 0 for
            // frames that never reach a CRC position.
            iCRCRecebido = -1;
            bool blnCalculaCRCrecebido = false;

            for (int x = 0; x < buffer.Length; x++)
            {
                // dadosCRC receives the header and payload bytes; the flag is true only while the
                // CRC byte itself is read, so that byte is left out.
                if (blnCalculaCRCrecebido == false)
                    dadosCRC[x] = buffer[x];
                if (x == 0)
                    iID = buffer[x];
                if (x == 1)
                    iCommand = buffer[x];
                if (x == 2)
                    iNBytes = buffer[x];
                // Once the payload countdown has reached zero, the next byte is the received CRC.
                // Clearing the flag lets the following byte go on to the terminator test below.
                if (iNBytes == 0 & blnCalculaCRCrecebido == true & iCRCRecebido == -1)
                {
                    iCRCRecebido = buffer[x];
                    icrcPosition = x;
                    blnCalculaCRCrecebido = false;
                }
                if (x >= 3 & iNBytes > 0)
                {
                    // The equipment code is captured only from command-0 replies; other commands
                    // leave iEquipamento as an earlier call set it, and the equipment checks
                    // further down rely on that value.
                    if (x == 3 & iCommand == 0)
                        iEquipamento = buffer[x];
                    iNBytes--;
                    if (iNBytes == 0)
                    {
                        blnCalculaCRCrecebido = true;
                        // Skipping the rest of the loop here keeps a last payload byte equal to
                        // 128 from being read as the terminator, since iNBytes has just become
                        // zero.
                        continue;
                    }
                }
                // Inside the payload iNBytes is still above zero after the decrement, so a 128
                // there is data; only after the countdown does 128 end the frame.
                if (buffer[x] == 128 & iNBytes == 0)
                {//end of buffer
                    if (iCommand == 0 | iCommand == 9 | iCommand == 10)
                    {
                        // 14- and 25-byte frames carry payloads of 9 and 20 bytes.
                        if (buffer.Length == 14 | buffer.Length == 25)
                        {
                            // Bytes 4..6 form a 24-bit serial number, most significant first:
                            // 0x00, 0x30, 0x39 gives 12345.
                            string sBit = Convert.ToString(buffer[4], 2).PadLeft(8, '0');
                            sBit += Convert.ToString(buffer[5], 2).PadLeft(8, '0');
                            sBit += Convert.ToString(buffer[6], 2).PadLeft(8, '0');
                            iNumeroSerie = Convert.ToInt32(sBit, 2);

                            // The date text is built as byte7/byte8/byte9 (day, month, year) and
                            // parsed day first, whatever the form's language.
                            dCalibragem = Convert.ToDateTime(buffer[7] + "/" + buffer[8] + "/" + buffer[9], CultureInfo.GetCultureInfo("pt-BR"));

                            if (buffer.Length == 14)
                            {
                                if (iCommand == 0)
                                    sFirmwareVersion = buffer[10] + "." + buffer[11];
                                if (iCommand == 9)
                                    sFirmwareVersion = buffer[10] + "." + buffer[11];
                            }

                            // In 25-byte replies the firmware and mode bytes are read only for
                            // equipment codes 41, 42, 51, 91 and 92. For command 0 the firmware
                            // sits at 12/13, for command 9 at 10/11.
                            if (buffer.Length == 25 & (iEquipamento == 41 || iEquipamento == 42 || iEquipamento == 51 || iEquipamento == 91 || iEquipamento == 92))
                            {
                                if (iCommand == 0)
                                    sFirmwareVersion = buffer[12] + "." + buffer[13];
                                if (iCommand == 9)
                                    sFirmwareVersion = buffer[10] + "." + buffer[11];

                                iModoTransmissao = buffer[14];
                            }
                        }
                        if (buffer.Length == 31)
                        {
                            string sBit = Convert.ToString(buffer[4], 2).PadLeft(8, '0');
                            sBit += Convert.ToString(buffer[5], 2).PadLeft(8, '0');
                            sBit += Convert.ToString(buffer[6], 2).PadLeft(8, '0');
                            iNumeroSerie = Convert.ToInt32(sBit, 2);

                            dCalibragem = Convert.ToDateTime(buffer[7] + "/" + buffer[8] + "/" + buffer[9], CultureInfo.GetCultureInfo("pt-BR"));
                            // The fabrication date is parsed from the same three bytes as the
                            // calibration date, so both always hold the same value here.
                            dFabricacao = Convert.ToDateTime(buffer[7] + "/" + buffer[8] + "/" + buffer[9], CultureInfo.GetCultureInfo("pt-BR"));

                            iModoTransmissao = buffer[10];
                            // Each byte is written in hex, so 0x01 and 0x12 give "1.12", which the
                            // parse at the end of this block reads as 1.12.
                            sHardwareVersion = buffer[11].ToString("X") + "." + buffer[12].ToString("X");
                            sFirmwareVersion = buffer[13].ToString("X") + "." + buffer[14].ToString("X");

                            // Options 0..13 come from bytes 15..28 only for equipment 131; for any
                            // other code iArrayOpcoes keeps earlier contents, and the software
                            // version below is still built from them.
                            if (iEquipamento == 131)
                            {
                                iArrayOpcoes[0] = buffer[15];
                                iArrayOpcoes[1] = buffer[16];
                                iArrayOpcoes[2] = buffer[17];
                                iArrayOpcoes[3] = buffer[18];
                                iArrayOpcoes[4] = buffer[19];
                                iArrayOpcoes[5] = buffer[20];
                                iArrayOpcoes[6] = buffer[21];
                                iArrayOpcoes[7] = buffer[22];
                                iArrayOpcoes[8] = buffer[23];
                                iArrayOpcoes[9] = buffer[24];
                                iArrayOpcoes[10] = buffer[25];
                                iArrayOpcoes[11] = buffer[26];
                                iArrayOpcoes[12] = buffer[27];
                                iArrayOpcoes[13] = buffer[28];
                            }
                            sSoftwareVersion = iArrayOpcoes[12] + "." + iArrayOpcoes[13];
                        }

                        if (buffer.Length == 37)
                        {
                            string sBit = Convert.ToString(buffer[4], 2).PadLeft(8, '0');
                            sBit += Convert.ToString(buffer[5], 2).PadLeft(8, '0');
                            sBit += Convert.ToString(buffer[6], 2).PadLeft(8, '0');
                            iNumeroSerie = Convert.ToInt32(sBit, 2);

                            dCalibragem = Convert.ToDateTime(buffer[7] + "/" + buffer[8] + "/" + buffer[9], CultureInfo.GetCultureInfo("pt-BR"));
                            dFabricacao = Convert.ToDateTime(buffer[7] + "/" + buffer[8] + "/" + buffer[9], CultureInfo.GetCultureInfo("pt-BR"));
                            iModoTransmissao = buffer[10];
                            // In 37-byte replies each version is stored minor byte first:
                            // buffer[11]=0x05 and buffer[12]=0x02 give "2.5".
                            sHardwareVersion = buffer[12].ToString("X") + "." + buffer[11].ToString("X");
                            sFirmwareVersion = buffer[14].ToString("X") + "." + buffer[13].ToString("X");

                            // Options are copied only when the equipment code is in EQUIPMENTS;
                            // otherwise the software version below uses whatever iArrayOpcoes
                            // already held.
                            if (EQUIPMENTS.Contains(iEquipamento))
                            {
                                iArrayOpcoes[0] = buffer[15];
                                iArrayOpcoes[1] = buffer[16];
                                iArrayOpcoes[2] = buffer[17];
                                iArrayOpcoes[3] = buffer[18];
                                iArrayOpcoes[4] = buffer[19];
                                iArrayOpcoes[5] = buffer[20];
                                iArrayOpcoes[6] = buffer[21];
                                iArrayOpcoes[7] = buffer[22];
                                iArrayOpcoes[8] = buffer[23];
                                iArrayOpcoes[9] = buffer[24];
                                iArrayOpcoes[10] = buffer[25];
                                iArrayOpcoes[11] = buffer[26];
                                iArrayOpcoes[12] = buffer[27];
                                iArrayOpcoes[13] = buffer[28];
                            }
                            // Options 13 and 12 are swapped here compared with the 31-byte layout.
                            sSoftwareVersion = iArrayOpcoes[13] + "." + iArrayOpcoes[12];
                        }
                        // InvariantCulture keeps '.' as the decimal separator whatever language
                        // the form uses. For 14- and 25-byte replies sHardwareVersion and
                        // sSoftwareVersion are not assigned in this call, so these parses read
                        // values left by an earlier call.
                        ftHardwareVersion = float.Parse(sHardwareVersion, CultureInfo.InvariantCulture);
                        ftFirmwareVersion = float.Parse(sFirmwareVersion, CultureInfo.InvariantCulture);
                        ftSoftwareVersion = float.Parse(sSoftwareVersion, CultureInfo.InvariantCulture);
                        // The parsed software version is also handed to cm.
                        cm.FTSoftwareVersion = ftSoftwareVersion;
                    }
                    if (iCommand == 104)
                    {
                        Array.Clear(sBufferIn, 0, sBufferIn.Length);
                        // Leaving the loop here skips the firmware and status bytes, but the CRC
                        // check below still runs on the CRC already captured, so the method can
                        // return 1 with only sBufferIn cleared.
                        if (EQUIPMENT != buffer[3])
                        {
                            break;
                        }
                        // The byte order follows ftSoftwareVersion from an earlier identification
                        // reply: below 4 byte 4 is the major part, from 4 on byte 5 is.
                        if (ftSoftwareVersion < 4)
                            sFirmwareVersion = buffer[4] + "." + buffer[5];
                        if (ftSoftwareVersion >= 4)
                            sFirmwareVersion = buffer[5] + "." + buffer[4];

                        // The binary round trip yields the byte's decimal text, for example 0x2A
                        // gives "42". sBuffer is left holding the binary text of byte 7.
                        sBuffer = Convert.ToString(buffer[6], 2).PadLeft(8, '0');
                        sBufferIn[0] = Convert.ToInt16(sBuffer, 2).ToString();

                        sBuffer = Convert.ToString(buffer[7], 2).PadLeft(8, '0');
                        sBufferIn[1] = Convert.ToInt16(sBuffer, 2).ToString();
                    }
                    // Decoding stops at the first terminator after the payload, and any bytes
                    // after it are ignored.
                    break;
                }
            }
            if (iCRCRecebido != -1)
            {
                // The CRC position goes in with the data, the same way btnPassword_Click passes 6
                // and stores the result at index 6.
                iCRCCalculado = cm.CalcCRC(dadosCRC, icrcPosition);
                if (iCRCCalculado == iCRCRecebido)
                {
                    iReturn = 1;
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Uses the same framing and CRC rules as the first overload, for 31- and 37-byte
        /// identification replies with decimal versions, a built DateTime, a product code and a
        /// password. It does not compute the float versions or handle command 104. The option block
        /// is decoded only when the captured equipment code equals iEquipmentNumber.
        /// </summary>
        public int VerificaPacote(byte[] buffer, int iIDProduto, int iBytes, int iEquipmentNumber)
        {
            int iReturn = 0;
            int icrcPosition = 0;
            iCRCRecebido = -1;

            bool blnCalculaCRCrecebido = false;
            for (int x = 0; x < buffer.Length; x++)
            {
                if (blnCalculaCRCrecebido == false)
                    dadosCRC[x] = buffer[x];
                if (x == 0)
                    iID = buffer[x];
                if (x == 1)
                    iCommand = buffer[x];
                if (x == 2)
                    iNBytes = buffer[x];
                if (iNBytes == 0 & blnCalculaCRCrecebido == true & iCRCRecebido == -1)
                {
                    iCRCRecebido = buffer[x];
                    icrcPosition = x;
                    blnCalculaCRCrecebido = false;
                }
                if (x >= 3 & iNBytes > 0)
                {
                    if (x == 3 & iCommand == 0)
                        iEquipamento = buffer[x];
                    iNBytes--;
                    if (iNBytes == 0)
                    {
                        blnCalculaCRCrecebido = true;
                        continue;
                    }
                }

                if (buffer[x] == 128 & iNBytes == 0)
                {//end of buffer
                    if (iCommand == 0 | iCommand == 9 | iCommand == 10)
                    {
                        if (buffer.Length == 31)
                        {
                            string sBit = Convert.ToString(buffer[4], 2).PadLeft(8, '0');
                            sBit += Convert.ToString(buffer[5], 2).PadLeft(8, '0');
                            sBit += Convert.ToString(buffer[6], 2).PadLeft(8, '0');
                            iNumeroSerie = Convert.ToInt64(sBit, 2);

                            // The year byte is read as two digits after "20": 24 gives "2024",
                            // which becomes 2024.
                            int year = Convert.ToInt16("20" + Convert.ToString(buffer[9]));

                            // Month is byte 8 and day is byte 7. An impossible date makes the
                            // DateTime constructor throw ArgumentOutOfRangeException, and nothing
                            // here catches it.
                            dCalibragem = new DateTime(year, buffer[8], buffer[7]);
                            dFabricacao = new DateTime(year, buffer[8], buffer[7]);

                            iModoTransmissao = buffer[10];
                            // "D2" pads the minor part, so major 1 and minor 5 give "1.05" while
                            // minor 50 gives "1.50".
                            sHardwareVersion = buffer[12] + "." + buffer[11].ToString("D2");
                            sFirmwareVersion = buffer[14] + "." + buffer[13].ToString("D2");

                            if (iEquipamento == iEquipmentNumber)
                            {
                                // The product code joins the decimal text of bytes 15, 17, 19 and
                                // 21 with no separator, so 1, 0, 2, 3 give "1023". Bytes 16, 18
                                // and 20 are not read, and option slots 1, 3 and 5 keep earlier
                                // values.
                                sProductCode = buffer[15].ToString();
                                sProductCode += buffer[17].ToString();
                                sProductCode += buffer[19].ToString();
                                sProductCode += buffer[21].ToString();

                                iArrayOpcoes[0] = buffer[15];
                                iArrayOpcoes[2] = buffer[17];
                                iArrayOpcoes[4] = buffer[19];
                                iArrayOpcoes[6] = buffer[21];
                                iArrayOpcoes[7] = buffer[22];
                                iArrayOpcoes[8] = buffer[23];
                                iArrayOpcoes[9] = buffer[24];

                                // The password is a 16-bit value with byte 26 as the high part:
                                // 0x04 and 0xD2 give "1234".
                                sPassword = Convert.ToInt32(Convert.ToString(buffer[26], 2).PadLeft(8, '0') + Convert.ToString(buffer[25], 2).PadLeft(8, '0'), 2).ToString();

                                sSoftwareVersion = buffer[28] + "." + buffer[27].ToString("D2");
                            }
                        }
                        if (buffer.Length == 37)
                        {
                            string sBit = string.Empty;
                            // In 37-byte replies the serial number is 48 bits taken from bytes
                            // 29..34 with byte 29 least significant: 29=0x39, 30=0x30 and the rest
                            // 0 give 12345. Bytes 4..6 are not used for it here.
                            sBit += Convert.ToString(buffer[34], 2).PadLeft(8, '0');
                            sBit += Convert.ToString(buffer[33], 2).PadLeft(8, '0');
                            sBit += Convert.ToString(buffer[32], 2).PadLeft(8, '0');
                            sBit += Convert.ToString(buffer[31], 2).PadLeft(8, '0');
                            sBit += Convert.ToString(buffer[30], 2).PadLeft(8, '0');
                            sBit += Convert.ToString(buffer[29], 2).PadLeft(8, '0');

                            iNumeroSerie = Convert.ToInt64(sBit, 2);

                            int year = Convert.ToInt16("20" + Convert.ToString(buffer[9]));

                            dCalibragem = new DateTime(year, buffer[8], buffer[7]);
                            dFabricacao = new DateTime(year, buffer[8], buffer[7]);
                            iModoTransmissao = buffer[10];
                            sHardwareVersion = buffer[12] + "." + buffer[11].ToString("D2");
                            sFirmwareVersion = buffer[14] + "." + buffer[13].ToString("D2");

                            if (iEquipamento == iEquipmentNumber)
                            {
                                sProductCode = buffer[15].ToString();
                                sProductCode += buffer[17].ToString();
                                sProductCode += buffer[19].ToString();
                                sProductCode += buffer[21].ToString();

                                iArrayOpcoes[0] = buffer[15];
                                iArrayOpcoes[2] = buffer[17];
                                iArrayOpcoes[4] = buffer[19];
                                iArrayOpcoes[6] = buffer[21];
                                iArrayOpcoes[7] = buffer[22];
                                iArrayOpcoes[8] = buffer[23];
                                iArrayOpcoes[9] = buffer[24];

                                sPassword = Convert.ToInt32(Convert.ToString(buffer[26], 2).PadLeft(8, '0') + Convert.ToString(buffer[25], 2).PadLeft(8, '0'), 2).ToString();

                                sSoftwareVersion = buffer[28] + "." + buffer[27].ToString("D2");
                            }
                        }
                    }
                    break;
                }
            }
            if (iCRCRecebido != -1)
            {
                iCRCCalculado = cm.CalcCRC(dadosCRC, icrcPosition);
                if (iCRCCalculado == iCRCRecebido)
                {
                    iReturn = 1;
                }
            }
            return iReturn;
        }
        #endregion

        #region Recuperar os dados do pacote
        /// <summary>
        /// Splits the payload into values of iNLines bytes each, least significant byte first, and
        /// returns them as decimal strings. Any iNLines other than 1 to 4 returns an empty list.
        /// </summary>
        public List<string> ExtracaoDosDados_VariosEquipamentos_ExtracaoDeNLinhas(byte[] buffer, int iNLines)
        {
            List<string> lstReturn = new List<string>();
            List<int> lstListDados = new List<int>();

            // The payload runs from index 3 to buffer[2]+2: buffer[2]=3 takes bytes 3, 4 and 5. A
            // buffer shorter than buffer[2]+3 throws IndexOutOfRangeException.
            for (int iDefValBaixo = 3; iDefValBaixo < buffer[2] + 3; iDefValBaixo++)
            {
                lstListDados.Add(buffer[iDefValBaixo]);
            }
            // With one byte per value the binary round trip returns each byte unchanged.
            if (iNLines == 1)
            {
                for (int i = 0; i < lstListDados.Count; i++)
                {
                    string strInTheValuePlusBin = Convert.ToString(lstListDados[i], 2).PadLeft(8, '0');
                    lstReturn.Add(Convert.ToInt32(strInTheValuePlusBin, 2).ToString());
                }
            }
            // Pairs are read low byte first: 0xD2, 0x04 give 0x04D2 = 1234. A payload length that
            // is not a multiple of the group size makes the list indexer throw
            // ArgumentOutOfRangeException.
            if (iNLines == 2)
            {
                for (int i = 0; i < lstListDados.Count; i += 2)
                {
                    string strInTheValuePlusBin = Convert.ToString(lstListDados[i + 1], 2).PadLeft(8, '0');
                    strInTheValuePlusBin += Convert.ToString(lstListDados[i], 2).PadLeft(8, '0');
                    lstReturn.Add(Convert.ToInt32(strInTheValuePlusBin, 2).ToString());
                }
            }
            if (iNLines == 3)
            {
                for (int i = 0; i < lstListDados.Count; i += 3)
                {
                    string strInTheValuePlusBin = Convert.ToString(lstListDados[i + 2], 2).PadLeft(8, '0');
                    strInTheValuePlusBin += Convert.ToString(lstListDados[i + 1], 2).PadLeft(8, '0');
                    strInTheValuePlusBin += Convert.ToString(lstListDados[i], 2).PadLeft(8, '0');
                    lstReturn.Add(Convert.ToInt32(strInTheValuePlusBin, 2).ToString());
                }
            }
            // A 32-digit binary string whose top byte is 0x80 or more is read by Convert.ToInt32
            // as two's complement, so that value comes out negative.
            if (iNLines == 4)
            {
                for (int i = 0; i < lstListDados.Count; i += 4)
                {
                    string strInTheValuePlusBin = Convert.ToString(lstListDados[i + 3], 2).PadLeft(8, '0');
                    strInTheValuePlusBin += Convert.ToString(lstListDados[i + 2], 2).PadLeft(8, '0');
                    strInTheValuePlusBin += Convert.ToString(lstListDados[i + 1], 2).PadLeft(8, '0');
                    strInTheValuePlusBin += Convert.ToString(lstListDados[i], 2).PadLeft(8, '0');

                    lstReturn.Add(Convert.ToInt32(strInTheValuePlusBin, 2).ToString());
                }
            }
            return lstReturn;
        }
        #endregion

        #region Montagem do C000 com 08 Bits
        /// <summary>
        /// Builds, without adding it, a row for the DoValuesTable layout. The row holds the value,
        /// its offset, its decimal places, the scaled integer and its binary text padded to 8
        /// digits.
        /// </summary>
        public DataRow DoValuesRow08(decimal dbValue, int iDecimalPlaces, int iPlus1000, DataTable dtValues)
        {
            DataRow dtrReturn = dtValues.NewRow();
            // The value is scaled by 10^iDecimalPlaces, rounded to the nearest integer with halves
            // going to even, and then offset. For example, 12.5 with 1 place and offset 0 gives
            // 125, while 0.25 with 1 place gives 2.5, which rounds to 2.
            int iInTheValuePlus = Convert.ToInt32(Convert.ToDouble(dbValue) * Math.Pow(10, iDecimalPlaces)) + iPlus1000;
            // The padding only lengthens the text: 300 still gives 9 binary digits, and a negative
            // result gives 32.
            string strInTheValuePlusBin = Convert.ToString(iInTheValuePlus, 2).PadLeft(8, '0');
            // The ID is the current row count plus one. The row is not added here, so the caller
            // must add it before building the next row, or the IDs repeat.
            dtrReturn[0] = dtValues.Rows.Count + 1;
            dtrReturn[1] = dbValue.ToString();
            dtrReturn[2] = iPlus1000;
            dtrReturn[3] = iDecimalPlaces;
            dtrReturn[4] = iInTheValuePlus.ToString();
            dtrReturn[5] = strInTheValuePlusBin;
            return dtrReturn;
        }
        #endregion

        #region Montagem do C000 com 16 Bits
        /// <summary>
        /// Same scaling as DoValuesRow08, but the binary text is forced to exactly 16 digits.
        /// </summary>
        public DataRow DoValuesRow16(decimal dbValue, int iDecimalPlaces, int iPlus1000, DataTable dtValues)
        {
            DataRow dtrReturn = dtValues.NewRow();

            int iInTheValuePlus = Convert.ToInt32(Convert.ToDouble(dbValue) * Math.Pow(10, iDecimalPlaces)) + iPlus1000;
            string strInTheValuePlusBin = Convert.ToString(iInTheValuePlus, 2).PadLeft(16, '0');
            // Only the low 16 bits are kept: 70000 has 17 binary digits, and dropping the leading
            // one leaves 4464. A value of -1 keeps sixteen ones.
            if (strInTheValuePlusBin.Length > 16)
                strInTheValuePlusBin = strInTheValuePlusBin.Substring(strInTheValuePlusBin.Length - 16, 16);
            dtrReturn[0] = dtValues.Rows.Count + 1;
            dtrReturn[1] = dbValue.ToString();
            dtrReturn[2] = iPlus1000;
            dtrReturn[3] = iDecimalPlaces;
            dtrReturn[4] = iInTheValuePlus.ToString();
            dtrReturn[5] = strInTheValuePlusBin;
            return dtrReturn;
        }
        #endregion

        #region Montagem dos dados para C000
      
        /// <summary>
        /// The column order must match the index positions 0..5 that DoValuesRow08 and
        /// DoValuesRow16 write to.
        /// </summary>
        public DataTable DoValuesTable()
        {
            DataTable dtReturn = new DataTable();
            dtReturn.Columns.Add("ID", typeof(int));
            dtReturn.Columns.Add("ValueShow", typeof(string));
            dtReturn.Columns.Add("Plus1000", typeof(int));
            dtReturn.Columns.Add("DecimalPlaces", typeof(int));
            dtReturn.Columns.Add("TXValue", typeof(string));
            dtReturn.Columns.Add("BinaryValue", typeof(string));
            dtReturn.TableName = "valuesTable";
            return dtReturn;
        }
        #endregion


        #region Montagem dos DataTables
        /// <summary>
        /// Columns are added to the shared dtMP. Running this twice on the same table throws
        /// DuplicateNameException for the repeated column names.
        /// </summary>
        private DataTable Make_DataTable_Module_Package()
        {
            dtMP.Columns.Add("ID", typeof(int));
            dtMP.Columns.Add("MP", typeof(int));
            dtMP.Columns.Add("VL", typeof(decimal));
            dtMP.Columns.Add("UD", typeof(int));
            dtMP.TableName = "ModulePackage";
            return dtMP;
        }

        private void Make_DataTable_C000()
        {
            // Clone copies dtMP's columns but not its rows, so Make_DataTable_Module_Package has
            // to run first to give dtCMD01_02 its four columns. Afterwards ds holds this table
            // alone.
            dtCMD01_02 = dtMP.Clone();
            dtCMD01_02.TableName = "dtCMD01_02";
            ds.Tables.Clear();
            ds.Tables.Add(dtCMD01_02);
        }

        #endregion

        #region -- Tela de Verificação de Alteração de Senha --
        /// <summary>
        /// Shows the password dialog and, on OK, sends the new password to the device up to three
        /// times until a command-107 reply echoes it back. The echoed value then becomes the saved
        /// and displayed password.
        /// </summary>
        private void btnPassword_Click(object sender, EventArgs e)
        {
            FormPasswordChange frmPasswordChange = new FormPasswordChange();
            frmPasswordChange.StartPosition = FormStartPosition.CenterScreen;
            frmPasswordChange.SPassword = sPasswordSave; frmPasswordChange.ShowDialog();
            if (frmPasswordChange.DialogResult == DialogResult.OK)
            {
                string sPassword = frmPasswordChange.SPasswordOut;
                // The typed password becomes a 16-bit value split into high and low bytes: "1234"
                // is 0x04D2, giving iMS 4 and iLS 210. Text that is not a number, or a value above
                // 32767, makes Convert.ToInt16 throw outside the try block.
                int iMS = Convert.ToInt16(Convert.ToString(Convert.ToInt16(sPassword), 2).PadLeft(16, '0').Substring(0, 8), 2);
                int iLS = Convert.ToInt16(Convert.ToString(Convert.ToInt16(sPassword), 2).PadLeft(16, '0').Substring(8, 8), 2);
                // Each attempt rebuilds and resends the frame; the loop ends early only on a
                // confirmed echo.
                for (int i = 0; i < 3; i++)
                {
                    Array.Clear(byteTX, 0, byteTX.Length);
                    // The frame is id 200, command 107, a 3-byte payload (equipment and the two
                    // password bytes), the CRC at index 6 and the terminator 128 at index 7. This
                    // matches the layout VerificaPacote reads.
                    byteTX[0] = 200;
                    byteTX[1] = 107;
                    byteTX[2] = 3;
                    byteTX[3] = iEquipamento;
                    // The byte order depends on ftSoftwareVersion from the last identification
                    // reply: below 3 the high byte goes first, from 3 on the low byte does.
                    if (ftSoftwareVersion < 3)
                    {
                        byteTX[4] = (byte)iMS;
                        byteTX[5] = (byte)iLS;
                    }
                    if (ftSoftwareVersion >= 3)
                    {
                        byteTX[4] = (byte)iLS;
                        byteTX[5] = (byte)iMS;
                    }

                    // CalcCRC is given the frame and position 6, and its result is stored at that
                    // position.
                    byteTX[6] = Convert.ToByte(cm.CalcCRC(byteTX, 6));
                    byteTX[7] = 128;
                    try
                    {
                        if (!mySerialPort.IsOpen)
                            mySerialPort.Open();
                        // Every byte of byteTX is written one at a time through bNumber, so any
                        // slots past index 7 go out as the zeros left by Array.Clear.
                        for (int x = 0; x < byteTX.Length; x++)
                        {
                            bNumber[0] = Convert.ToByte(byteTX[x]);
                            mySerialPort.Write(bNumber, 0, 1);
                        }
                    }
                    catch (Exception err)
                    {
                        // An open or write failure is logged with its stack trace and ends the
                        // whole handler, with no further attempts and the port left as it is.
                        sMsg = "Error: ".PadRight(100, '-') + Environment.NewLine;
                        sMsg += err.StackTrace;
                        cm.Make_Exception_Log_Save(sender, sMsg);
                        return;
                    }
                    // After a fixed wait the handler reads only what has already arrived; with
                    // nothing received it moves on to the next attempt.
                    Thread.Sleep(iTimeOut);
                    bytes = mySerialPort.BytesToRead;
                    if (bytes != 0)
                    {
                        var bufferRX = new byte[bytes];
                        mySerialPort.Read(bufferRX, 0, bytes);
                        // bytes is cut to end at the first 128. VerificaPacote still receives the
                        // whole bufferRX and stops at its own terminator.
                        for (int i2 = 0; i2 < bufferRX.Length; i2++)
                        {
                            if (bufferRX[i2] == 128)
                            {
                                bytes = i2 + 1;
                                break;
                            }
                        }
                        int iStatus = VerificaPacote(bufferRX, 210, bytes);
                        if (iStatus == 1)
                        {
                            List<string> lstDadosRX = ExtracaoDosDados_VariosEquipamentos_ExtracaoDeNLinhas(bufferRX, iLineNumbersForExtraction);
                            // iCommand here is the value VerificaPacote just decoded from the
                            // reply. With one byte per value, a 3-byte payload gives the three
                            // entries: equipment and the two password bytes.
                            if (iCommand == 107 && lstDadosRX.Count == 3)
                            {
                                // The password is rebuilt in the same byte order used for sending:
                                // entries 4 and 210 give 1234 when the software version is below
                                // 3.
                                if (ftSoftwareVersion < 3)
                                    txtPassword.Text = Convert.ToInt32(Convert.ToString(Convert.ToInt16(lstDadosRX[1]), 2).PadLeft(8, '0') + Convert.ToString(Convert.ToInt16(lstDadosRX[2]), 2).PadLeft(8, '0'), 2).ToString();
                                if (ftSoftwareVersion >= 3)
                                    txtPassword.Text = Convert.ToInt32(Convert.ToString(Convert.ToInt16(lstDadosRX[2]), 2).PadLeft(8, '0') + Convert.ToString(Convert.ToInt16(lstDadosRX[1]), 2).PadLeft(8, '0'), 2).ToString();

                                // The saved password comes from the device's echo, and the next
                                // time the dialog opens it receives this value.
                                sPasswordSave = txtPassword.Text;

                                // The port is closed only on this success path; failed attempts
                                // leave it open.
                                if (mySerialPort.IsOpen)
                                    mySerialPort.Close();
                                bufferRX = new byte[0];
                                lstDadosRX.Clear();
                                spSucess.Play();
                                string sCaption = ClassLanguages.RetornaMensagem("TransmissaoSucesso");
                                MessageBox.Show("     " + sCaption, ClassLanguages.RetornaMensagem("Informacao"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion
    
        #region -- Gerar dataPublish --
        /// <summary>
        /// Returns the ClickOnce deployment version when the application is network deployed.
        /// Otherwise it returns a localized "not published" text followed by the operating system's
        /// bitness.
        /// </summary>
        public string PublishVersion
        {
            get
            {
                // This reports the operating system's bitness, not that of the running process.
                string bit = Environment.Is64BitOperatingSystem ? "64bit" : "32bit";

                if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
                {
                    Version v = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CurrentVersion;
                    // The format always gives four dot-separated parts, for example 1.0.3.12.
                    return string.Format("{0}.{1}.{2}.{3}", v.Major, v.Minor, v.Build, v.Revision);
                }
                return ClassLanguages.RetornaMensagem("NaoPublicado") + " [ "+bit+" ]";
            }
        }
        #endregion

        #region -- Alteração de Idiomas --
        private void miPortugues_Click(object sender, EventArgs e)
        {
            try
            {
                // The window is minimized while ChangeCulture runs on the form, then restored and
                // repainted before the other updates.
                WindowState = FormWindowState.Minimized;
                ClassLanguages.ChangeCulture(this, "pt-BR");
                WindowState = FormWindowState.Normal;
                Refresh();
                // The three language handlers store codes 1, 2 and 3 for pt-BR, es-ES and en-US
                // under this same registry name.
                saveRegistry("LanguageNumberRBM", "1");
                // Only the active language's flag panel gets a border, and only its menu item is
                // bold italic.
                pnlFlagBrazil.BorderStyle = BorderStyle.FixedSingle;
                pnlFlagSpain.BorderStyle = BorderStyle.None;
                pnlFlagUSA.BorderStyle = BorderStyle.None;
                miPortugues.Font = new Font("Segoe UI", 9, FontStyle.Bold | FontStyle.Italic);
                miEspanhol.Font = new Font("Segoe UI", 9, FontStyle.Regular);
                miIngles.Font = new Font("Segoe UI", 9, FontStyle.Regular);
                // These helpers run after the culture change and the registry save, in the same
                // order in all three handlers.
                makeTheLanguage();
                makeUpdateMultiPanel(sender, null);
                makeUpdateTranslations();
                SeveralTranslations();
                makeIdentificationPanel();
            }
            catch (Exception err)
            {
                // Steps that ran before an exception keep their effect; the failure is only logged
                // with its stack trace.
                sMsg = "Error: ".PadRight(100, '-') + Environment.NewLine;
                sMsg += err.StackTrace;
                cm.Make_Exception_Log_Save(sender, sMsg);
            }
        }

        /// <summary>
        /// Mirrors the Portuguese handler with es-ES and registry code 2.
        /// </summary>
        private void miEspanhol_Click(object sender, EventArgs e)
        {
            try
            {
                WindowState = FormWindowState.Minimized;
                ClassLanguages.ChangeCulture(this, "es-ES");
                WindowState = FormWindowState.Normal;
                Refresh();
                saveRegistry("LanguageNumberRBM", "2");
                pnlFlagBrazil.BorderStyle = BorderStyle.None;
                pnlFlagSpain.BorderStyle = BorderStyle.FixedSingle;
                pnlFlagUSA.BorderStyle = BorderStyle.None;
                miPortugues.Font = new Font("Segoe UI", 9, FontStyle.Regular);
                miEspanhol.Font = new Font("Segoe UI", 9, FontStyle.Bold | FontStyle.Italic);
                miIngles.Font = new Font("Segoe UI", 9, FontStyle.Regular);
                makeTheLanguage();
                makeUpdateMultiPanel(sender, null);
                makeUpdateTranslations();
                SeveralTranslations();
                makeIdentificationPanel();
            }
            catch (Exception err)
            {
                sMsg = "Error: ".PadRight(100, '-') + Environment.NewLine;
                sMsg += err.StackTrace;
                cm.Make_Exception_Log_Save(sender, sMsg);
            }
        }

        /// <summary>
        /// Mirrors the Portuguese handler with en-US and registry code 3.
        /// </summary>
        private void miIngles_Click(object sender, EventArgs e)
        {
            try
            {
                WindowState = FormWindowState.Minimized;
                ClassLanguages.ChangeCulture(this, "en-US");
                WindowState = FormWindowState.Normal;
                Refresh();
                saveRegistry("LanguageNumberRBM", "3");
                pnlFlagBrazil.BorderStyle = BorderStyle.None;
                pnlFlagSpain.BorderStyle = BorderStyle.None;
                pnlFlagUSA.BorderStyle = BorderStyle.FixedSingle;
                miPortugues.Font = new Font("Segoe UI", 9, FontStyle.Regular);
                miEspanhol.Font = new Font("Segoe UI", 9, FontStyle.Regular);
                miIngles.Font = new Font("Segoe UI", 9, FontStyle.Bold | FontStyle.Italic);
                makeTheLanguage();
                makeUpdateMultiPanel(sender, null);
                makeUpdateTranslations();
                SeveralTranslations();
                makeIdentificationPanel();
            }
            catch (Exception err)
            {
                sMsg = "Error: ".PadRight(100, '-') + Environment.NewLine;
                sMsg += err.StackTrace;
                cm.Make_Exception_Log_Save(sender, sMsg);
            }
        }

        /// <summary>
        /// Re-fills the culture-dependent combo box texts and help tooltips while keeping each
        /// combo's current selection.
        /// </summary>
        private void makeUpdateTranslations()
        {
            int index = cmbVCS.SelectedIndex;
            // Only entry 0 is replaced, so the other entries and their indices stay the same.
            // RemoveAt(0) throws ArgumentOutOfRangeException if the list is empty.
            cmbVCS.Items.RemoveAt(0);
            cmbVCS.Items.Insert(0, ClassLanguages.RetornaMensagem("Automatico"));
            cmbVCS.SelectedIndex = index;

            //Comunication Parameter
            index = cmbParidade.SelectedIndex;
            // The parity list is rebuilt with three entries in a fixed order. A saved index
            // outside -1..2 would make the restore below throw ArgumentOutOfRangeException.
            cmbParidade.Items.Clear();
            cmbParidade.Items.Add(ClassLanguages.RetornaMensagem("Nenhuma"));
            cmbParidade.Items.Add(ClassLanguages.RetornaMensagem("Par"));
            cmbParidade.Items.Add(ClassLanguages.RetornaMensagem("Impar"));
            cmbParidade.SelectedIndex = index;

            //Mensagem Help configuração 
            //RLA
            myToolTip.SetToolTip(pbxRLA, ClassLanguages.RetornaMensagem("HelpRLA"));
            //PTC
            myToolTip.SetToolTip(pbxPTC, ClassLanguages.RetornaMensagem("HelpPTC"));
            //VCS
            myToolTip.SetToolTip(pbxVCS, ClassLanguages.RetornaMensagem("HelpVCS"));
            //PCP
            myToolTip.SetToolTip(pbxPCP, ClassLanguages.RetornaMensagem("HelpPCP"));
            //ERS
            myToolTip.SetToolTip(pbxERS, ClassLanguages.RetornaMensagem("HelpERS"));
            //PDD
            myToolTip.SetToolTip(pbxPDD, ClassLanguages.RetornaMensagem("HelpPDD"));
            //PSS
            myToolTip.SetToolTip(pbxPSS, ClassLanguages.RetornaMensagem("HelpPSS"));
            //STT
            myToolTip.SetToolTip(pbxSTT, ClassLanguages.RetornaMensagem("HelpSTT"));

        }
        #endregion

    }
}
