/*
 * Exercises the helper classes of pelveRel.Classes directly, without the main window. It covers
 * the password values, range checking of a NumericUpDown, the frame CRC, reading identification
 * frames, finding the relay on a serial port and writing the exception log. Frame and
 * Identification build byte frames that RelayTests also uses, so changing their layout changes
 * both test classes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using pelveRel.Classes;
using Xunit;

namespace pelveRel.Tests
{
    public class ClassesTests
    {
        /// <summary>A relay frame, ID 210, command, N, data, CRC and 128, as the relay sends it.</summary>
        internal static byte[] Frame(int iCommand, params int[] data)
        {
            // The header holds three values and the data follows it. The CRC covers all of these,
            // so for 26 data bytes it is computed over 29 values, and the finished frame is 29 +
            // CRC + 128 = 31 bytes.
            int[] frame = new[] { 210, iCommand, data.Length }.Concat(data).ToArray();
            return frame.Concat(new[] { new ClassModule().CalcCRC(frame, frame.Length), 128 }).Select(b => (byte)b).ToArray();
        }

        /// <summary>The identification data: 26 bytes in the 31-byte form, 32 in the 37-byte one.</summary>
        internal static int[] Identification(int iEquipment, int iLength)
        {
            int[] data = { iEquipment, 1, 226, 64, 15, 3, 24, 0, 0, 1, 5, 2, 1, 0, 2, 0, 3, 0, 4, 0, 0, 0, 210, 4, 50, 3 };
            // Only a length of 31 selects the short form. Any other length appends six bytes,
            // which gives 32 data bytes and a 37-byte frame.
            return iLength == 31 ? data : data.Concat(new[] { 6, 5, 4, 3, 2, 1 }).ToArray();
        }

        [Fact]
        public void GetPass_InvertsTheBitsItDoesNotKeep()
        {
            ClassPassword password = new ClassPassword();
            // The same first argument gives 1807 for length 4 and 783 for length 3, so the length
            // alone changes the result.
            Assert.Equal(1807, password.GetPass(0, 4));
            Assert.Equal(783, password.GetPass(0, 3));
        }

        [Fact]
        public void CheckTheValues_FallsBackToTheDefaultOutsideTheRangeAndScalesAfterTheOffset()
        {
            ClassCheckTheValuesOfTheVariables chk = new ClassCheckTheValuesOfTheVariables();
            NumericUpDown nud = new NumericUpDown();
            // Worked example: (1234 − 200) × 0.01 = 10.34 once the offset 200 is subtracted. The
            // limits 0 and 5000 become (0 − 200) × 0.01 = −2 and (5000 − 200) × 0.01 = 48 on the
            // control.
            Assert.Equal(10.34m, chk.CheckTheValuesOfTheVariables(nud, 0, 5000, 2, 0.01m, 200, 1234L, 300));
            Assert.Equal(-2m, nud.Minimum);
            Assert.Equal(48m, nud.Maximum);
            // 9999 lies outside 0..5000, so the default 300 is used instead: (300 − 200) × 0.01 =
            // 1.
            Assert.Equal(1m, chk.CheckTheValuesOfTheVariables(nud, 0, 5000, 2, 0.01m, 200, 9999L, 300));
            Assert.Equal(7m, chk.CheckTheValuesOfTheVariables(nud, 0, 254, 0, 1, 0, "7", 1));
            // A string that does not parse as a number gives 0, and so does a control that is not
            // a NumericUpDown, on the next line.
            Assert.Equal(0m, chk.CheckTheValuesOfTheVariables(nud, 0, 254, 0, 1, 0, "x", 1));
            Assert.Equal(0m, chk.CheckTheValuesOfTheVariables(new TextBox(), 0, 254, 0, 1, 0, 7L, 1));
        }

        [Fact]
        public void CalcCRC_IsTheReflectedCrc8OfTheRelayFrames()
        {
            Assert.Equal(225, new ClassModule().CalcCRC(new[] { 200, 0, 1, 0 }, 4));
            Assert.Equal(174, new ClassModule().CalcCRC(new[] { 200, 2, 1, 0 }, 4));
        }

        [Fact]
        public void VerificaPacoteEQuemQueEh_ReadsBothIdentificationFormsAndRefusesABadCrc()
        {
            ClassModule cm = new ClassModule();
            Assert.Equal(131, cm.VerificaPacoteEQuemQueEh(Frame(0, Identification(131, 31))));
            Assert.Equal(123456, cm.INumeroSerie);
            Assert.Equal(new DateTime(2024, 3, 15), cm.DCalibragem);
            Assert.Equal("2.05", cm.SFirmwareVersion);
            Assert.Equal("3.50", cm.SSoftwareVersion);
            Assert.Equal("1234", cm.SProductCode);
            Assert.Equal("1234", cm.SPassword);

            Assert.Equal(132, cm.VerificaPacoteEQuemQueEh(Frame(0, Identification(132, 37))));
            Assert.Equal(0x010203040506, cm.INumeroSerie);

            byte[] bad = Frame(0, Identification(131, 31));
            // Index 29 is the CRC byte of the 31-byte frame, after 3 header bytes and 26 data
            // bytes. One flipped bit makes the check fail, and the method returns 0.
            bad[29] ^= 1;
            Assert.Equal(0, cm.VerificaPacoteEQuemQueEh(bad));
        }

        [Fact]
        public void CheckTheSerialPorts_DetectsTheRelayOnItsPort()
        {
            using (new Relay("equipment=132"))
            {
                ClassModule cm = new ClassModule();
                Assert.Equal(132, cm.CheckTheSerialPorts(Relay.Port, 57600, 400, 0, 0, 1, 0));
                Assert.Equal("1234", cm.SProductCode);
            }
        }

        [Fact]
        public void ExceptionLog_IsWrittenToTheEquipmentsFolder()
        {
            string sFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/Electron/RBM_IoT/Exception";
            ClassModule cm = new ClassModule { IEquipamento = 132 };
            cm.Make_Exception_Log_Save_NoShow(this, "trace of the fault");
            Assert.Contains(Directory.GetFiles(sFolder, "*.exp"), f => File.ReadAllText(f) == "trace of the fault");
        }
    }
}
