/*
 * Checks the File menu of the main window. Parameters saved to a JSON (.RBM) or text file come
 * back into the pages when the file is opened, and files that are empty or belong to another
 * equipment are refused without touching the pages. SaveChangeOpen holds the shared sequence:
 * save, overwrite the pages from the relay with different values, then open. A passing open
 * therefore proves the values came from the file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace pelveRel.Tests
{
    public class FileTests
    {
        private static string NewFile(string sExtension)
        {
            // Each call gets a fresh name in the temp folder, so two tests do not share a file.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + sExtension);
        }

        /// <summary>
        /// Saves the pages to sFile with the chosen filter, receives other values from the relay
        /// into the pages, and opens the file again.
        /// </summary>
        private static void SaveChangeOpen(string sFile, int iFilter, Relay relay, Dialogs dialogs, FormRBM form)
        {
            // In these tests, filter 1 produces a JSON file and filter 2 a text file.
            dialogs.Answer(f => Dialogs.ChooseFile(f, sFile, iFilter));
            Ui.Get<ToolStripMenuItem>(form, "miFileSave").PerformClick();
            Assert.StartsWith("O arquivo '", dialogs.Messages.Last());

            relay["address"] = "5";
            relay["parity"] = "0";
            relay["protocol"] = "1";
            relay["relays"] = "0";
            relay["password"] = "1111";
            // The receive makes the pages show address 5, so the later open has to replace a value
            // the pages really hold.
            Ui.Get<ToolStripButton>(form, "btnRX").PerformClick();
            Assert.Equal(5, Ui.Get<NumericUpDown>(form, "nudERS").Value);

            dialogs.Answer(f => Dialogs.ChooseFile(f, sFile));
            Ui.Get<ToolStripMenuItem>(form, "miFileOpen").PerformClick();
            Assert.Equal("Parâmetros recebidos com sucesso.", dialogs.Messages.Last());
            // 42, parity 2, DNP, RL2 and 4321 are the relay's first settings, which were saved.
            // They are not the 5, 0, 1, 0 and 1111 the relay holds now.
            Assert.Equal(42, Ui.Get<NumericUpDown>(form, "nudERS").Value);
            Assert.Equal(2, Ui.Get<ComboBox>(form, "cmbParidade").SelectedIndex);
            Assert.True(Ui.Get<RadioButton>(form, "rdbDNP").Checked);
            Assert.True(Ui.Get<RadioButton>(form, "rdbOnRL2").Checked);
            Assert.Equal("4321", Ui.Get<TextBox>(form, "txtPassword").Text);
        }

        [Fact]
        public void SaveAndOpenJson_BringsTheSavedValuesBack()
        {
            string sFile = NewFile(".RBM");
            using (Relay relay = new Relay("address=42", "parity=2", "protocol=0", "relays=2", "password=4321"))
            using (Dialogs dialogs = new Dialogs())
            using (FormRBM form = Ui.StartFormWithRelay())
            {
                SaveChangeOpen(sFile, 1, relay, dialogs, form);
                Assert.StartsWith("{", File.ReadAllText(sFile));
            }
        }

        [Fact]
        public void SaveAndOpenTxt_WritesTheHeaderAndOneValueAParameterAndBringsThemBack()
        {
            string sFile = NewFile(".TXT");
            using (Relay relay = new Relay("address=42", "parity=2", "protocol=0", "relays=2", "password=4321", "fault=0"))
            using (Dialogs dialogs = new Dialogs())
            using (FormRBM form = Ui.StartFormWithRelay())
            {
                SaveChangeOpen(sFile, 2, relay, dialogs, form);
                string[] asLines = File.ReadAllLines(sFile);
                Assert.Equal("131", asLines[0]);
                Assert.Equal(new[] { "2", "42", "0", "2", "0", "0", "4321", "0" }, asLines.Skip(10));
            }
        }

        [Fact]
        public void Open_RefusesAnEmptyFileAndAnotherEquipmentsFile()
        {
            string sEmpty = NewFile(".RBM"), sOther = NewFile(".RBM");
            File.WriteAllText(sEmpty, string.Empty);
            // This is valid JSON but carries equipment number 41, so it must be refused as another
            // equipment's file rather than as an empty one.
            File.WriteAllText(sOther, "{ \"Identity\": { \"EquipmentNumber\": 41, \"ProductCode\": \"UNI\" }, \"dtCMD01_02\": [] }");
            using (Dialogs dialogs = new Dialogs().Answer(f => Dialogs.ChooseFile(f, sEmpty)).Answer(f => Dialogs.ChooseFile(f, sOther)))
            using (FormRBM form = Ui.StartForm())
            {
                Ui.Get<NumericUpDown>(form, "nudERS").Value = 9;
                Ui.Get<ToolStripMenuItem>(form, "miFileOpen").PerformClick();
                Ui.Get<ToolStripMenuItem>(form, "miFileOpen").PerformClick();
                Assert.StartsWith("O arquivo está vazio.", dialogs.Messages[0]);
                Assert.StartsWith("O arquivo de parâmetros que você está lendo é incompatível", dialogs.Messages[1]);
                Assert.Equal(2, dialogs.Messages.Count);
                // The 9 set before both opens is still there, so neither refused file loaded
                // anything into the pages.
                Assert.Equal(9, Ui.Get<NumericUpDown>(form, "nudERS").Value);
            }
        }
    }
}
