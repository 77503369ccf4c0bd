/*
 * Drives the main window against the relay reached on Relay.Port. It covers identifying the relay,
 * loading its parameters into the pages, losing and finding it again, receiving, reading and
 * resetting status registers, and saving the status text. The last two tests call VerificaPacote
 * on a bare FormRBM with frames built by ClassesTests.Frame. They check identification, the CRC,
 * and which equipment's status is taken.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace pelveRel.Tests
{
    public class RelayTests
    {
        [Fact]
        public void FindAndLoad_IdentifiesTheRelayAndFillsThePagesWithItsParameters()
        {
            using (Relay relay = new Relay("relays=3", "address=42", "protocol=0", "parity=2", "speed=4", "protection=1", "password=4321", "fault=0"))
            using (Dialogs dialogs = new Dialogs())
            using (FormRBM form = Ui.StartFormWithRelay())
            {
                // The Replace lets the check pass whether the hardware label is in Portuguese or
                // English.
                Assert.Contains("Relay", Ui.Get<Label>(form, "lblHardware").Text.Replace("Relé", "Relay"));
                Assert.Equal("123456", Ui.Get<Label>(form, "lblNumeroSerie").Text);
                Assert.Equal("3.00", Ui.Get<Label>(form, "lblVersaoSoftware").Text);
                Assert.Equal("1234", Ui.Get<Label>(form, "lblCodigoProduto").Text);
                Assert.Equal("|  " + Relay.Port, Ui.Get<ToolStripStatusLabel>(form, "tsslblCOM").Text);
                Ui.Get<ToolStripMenuItem>(form, "miIngles").PerformClick();
                // The port text must survive the switch to English, so the same text is checked
                // again after miIngles.
                Assert.Equal("|  " + Relay.Port, Ui.Get<ToolStripStatusLabel>(form, "tsslblCOM").Text);

                // relays=3 shows as both RL1 and RL2 on.
                Assert.True(Ui.Get<RadioButton>(form, "rdbOnRL1").Checked);
                Assert.True(Ui.Get<RadioButton>(form, "rdbOnRL2").Checked);
                Assert.Equal(42, Ui.Get<NumericUpDown>(form, "nudERS").Value);
                // protocol=0 shows as rdbDNP and protection=1 as rdbPCAPOn; the Send and File
                // tests rely on the same protocol mapping.
                Assert.True(Ui.Get<RadioButton>(form, "rdbDNP").Checked);
                Assert.Equal(2, Ui.Get<ComboBox>(form, "cmbParidade").SelectedIndex);
                Assert.Equal(4, Ui.Get<ComboBox>(form, "cmbVCS").SelectedIndex);
                Assert.True(Ui.Get<RadioButton>(form, "rdbPCAPOn").Checked);
                Assert.Equal("4321", Ui.Get<TextBox>(form, "txtPassword").Text);
                Assert.True(Ui.Get<RadioButton>(form, "rdbFalhaHabilitada").Checked);
                // Loading ends with exactly one message. The Receive test expects a second one for
                // its own receive.
                Assert.Equal(1, dialogs.Messages.Count);
            }
        }

        [Theory]
        [InlineData("131", "3.50", "123456")]
        [InlineData("132", "4.00", "1E240")]
        public void FindAndLoad_AcceptsEverySoftwareVersionAndTheIoTModel(string sEquipment, string sSoftware, string sSerial)
        {
            using (Relay relay = new Relay("equipment=" + sEquipment, "software=" + sSoftware, "address=7"))
            using (new Dialogs())
            using (FormRBM form = Ui.StartFormWithRelay())
            {
                Assert.Equal(sSerial, Ui.Get<Label>(form, "lblNumeroSerie").Text);
                Assert.Equal(7, Ui.Get<NumericUpDown>(form, "nudERS").Value);
            }
        }

        [Fact]
        public void Unplug_EmptiesThePanelAndTheRelayIsFoundAgainWhenItReturns()
        {
            using (Relay relay = new Relay())
            using (new Dialogs())
            using (FormRBM form = Ui.StartFormWithRelay())
            {
                relay.Stop();
                // Stopping the relay must clear the identified flag within the ticks allowed. The
                // panel's serial number and the status bar's port text are then emptied.
                Assert.True(Ui.TickUntil(form, () => !Ui.Get<bool>(form, "bAlreadyIdentified")));
                Assert.Equal(string.Empty, Ui.Get<Label>(form, "lblNumeroSerie").Text);
                Assert.Equal("|  . . .", Ui.Get<ToolStripStatusLabel>(form, "tsslblCOM").Text);

                relay.Start();
                // After Start the relay is found again with no click from the user. This is shown
                // by bDataLoaded and by the serial number coming back.
                Assert.True(Ui.TickUntil(form, () => Ui.Get<bool>(form, "bDataLoaded")));
                Assert.Equal("123456", Ui.Get<Label>(form, "lblNumeroSerie").Text);
            }
        }

        [Fact]
        public void Receive_BringsTheRelaysChangedParametersIntoThePages()
        {
            using (Relay relay = new Relay())
            using (Dialogs dialogs = new Dialogs())
            using (FormRBM form = Ui.StartFormWithRelay())
            {
                relay["address"] = "99";
                relay["parity"] = "1";
                Ui.Get<ToolStripButton>(form, "btnRX").PerformClick();
                Assert.Equal(99, Ui.Get<NumericUpDown>(form, "nudERS").Value);
                Assert.Equal(1, Ui.Get<ComboBox>(form, "cmbParidade").SelectedIndex);
                // There is one message from the load at start and one from this receive.
                Assert.Equal(2, dialogs.Messages.Count);
            }
        }

        [Fact]
        public void ReadAndResetStatus_ShowTheLatchedRegistersAndClearThem()
        {
            using (Relay relay = new Relay("liquid=1", "sensorfault=128", "firmware=2.05"))
            using (new Dialogs())
            using (FormRBM form = Ui.StartFormWithRelay())
            {
                TextBox txtResult = Ui.Get<TextBox>(form, "txtResult");
                Ui.Get<Button>(form, "btnStatusRun").PerformClick();
                Assert.Contains(": Líquido detectado", txtResult.Text);
                Assert.Contains(": Sensor com falha", txtResult.Text);
                // firmware=2.05 appears as "2.5" in the status text.
                Assert.Contains(": 2.5", txtResult.Text);

                Ui.Get<Button>(form, "btnStatusTReset").PerformClick();
                // The reset writes to the relay itself, shown by its liquid register reading 0,
                // and the text is refreshed to the cleared state.
                Assert.Equal("0", relay["liquid"]);
                Assert.Contains(": Líquido não detectado", txtResult.Text);
                Assert.Contains(": Sensor sem falha", txtResult.Text);
            }
        }

        [Fact]
        public void SaveStatus_WritesTheStatusTextToTheChosenFile()
        {
            string sFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".RBM");
            using (Relay relay = new Relay())
            using (Dialogs dialogs = new Dialogs().Answer(f => Dialogs.ChooseFile(f, sFile)))
            using (FormRBM form = Ui.StartFormWithRelay())
            {
                Ui.Get<Button>(form, "btnStatusRun").PerformClick();
                Ui.Get<Button>(form, "btnStatusFSave").PerformClick();
                string[] asLines = Ui.Get<TextBox>(form, "txtResult").Lines;
                Assert.Contains(": Líquido detectado", asLines[5]);
                // Each line is followed by CRLF, the last one included, so the file equals the
                // text box lines with a line break after every one.
                Assert.Equal(string.Concat(asLines.Select(l => l + "\r\n")), File.ReadAllText(sFile));
            }
        }

        [Fact]
        public void ReadStatus_WithoutARelayStopsAndLogsTheClosedPort()
        {
            using (Dialogs dialogs = new Dialogs())
            using (FormRBM form = Ui.StartForm())
            {
                // No device sits behind this port name, so the read cannot reach a relay.
                Ui.Get<System.IO.Ports.SerialPort>(form, "mySerialPort").PortName = "/dev/ttyUSB91";
                Ui.Get<Button>(form, "btnStatusRun").PerformClick();
                Assert.Equal(string.Empty, Ui.Get<TextBox>(form, "txtResult").Text);
                // The failure ends in exactly one exception message, and no partial text is left
                // in txtResult.
                Assert.Contains("Ocorreu uma exceção.", dialogs.Messages.Single());
            }
        }

        [Fact]
        public void VerificaPacote_ReadsTheIdentificationFormsDayFirstAndRefusesABadCrc()
        {
            CultureInfo ciBefore = Thread.CurrentThread.CurrentCulture;
            using (FormRBM form = new FormRBM())
            {
                byte[] frame = ClassesTests.Frame(0, ClassesTests.Identification(131, 31));
                // 1 means the frame was accepted. The fourth argument carries the equipment
                // number: 131 for the 31-byte form and 132 for the 37-byte one.
                Assert.Equal(1, form.VerificaPacote(frame, 210, frame.Length, 131));
                Assert.Equal("3.50", Ui.Get<string>(form, "sSoftwareVersion"));
                Assert.Equal("1234", Ui.Get<string>(form, "sPassword"));

                frame = ClassesTests.Frame(0, ClassesTests.Identification(132, 37));
                Assert.Equal(1, form.VerificaPacote(frame, 210, frame.Length, 132));
                Assert.Equal(0x010203040506, Ui.Get<long>(form, "iNumeroSerie"));

                // The second-to-last byte is the CRC, just before the closing 128. One flipped bit
                // makes the result 0.
                frame[frame.Length - 2] ^= 1;
                Assert.Equal(0, form.VerificaPacote(frame, 210, frame.Length, 132));

                try
                {
                    // Under a month-first culture the date must still come out as 15 March, so the
                    // day is taken first whatever the current culture.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                    frame = ClassesTests.Frame(0, 131, 1, 226, 64, 15, 3, 24, 2, 5);
                    Assert.Equal(1, form.VerificaPacote(frame, 210, frame.Length));
                    Assert.Equal(new DateTime(2024, 3, 15), Ui.Get<DateTime>(form, "dCalibragem"));
                }
                finally
                {
                    // CurrentCulture belongs to the thread, so it is restored even if an assert
                    // fails. Otherwise later tests on this thread would run in en-US.
                    Thread.CurrentThread.CurrentCulture = ciBefore;
                }
            }
        }

        [Fact]
        public void VerificaPacote_TakesTheStatusOfTheConnectedEquipmentOnly()
        {
            using (FormRBM form = new FormRBM())
            {
                form.EQUIPMENT = 131;
                byte[] other = ClassesTests.Frame(104, 132, 2, 5, 1, 1);
                Assert.Equal(1, form.VerificaPacote(other, 210, other.Length));
                // The status frame names equipment 132 while EQUIPMENT is 131. It is still
                // accepted as a frame, but nothing is stored in SBufferIn.
                Assert.Null(form.SBufferIn[0]);

                byte[] own = ClassesTests.Frame(104, 131, 2, 5, 1, 0);
                Assert.Equal(1, form.VerificaPacote(own, 210, own.Length));
                // From the connected equipment's own frame, the first two status values land as
                // strings and the firmware text is set.
                Assert.Equal(new[] { "1", "0" }, form.SBufferIn.Take(2));
                Assert.Equal("2.5", Ui.Get<string>(form, "sFirmwareVersion"));
            }
        }
    }
}
