/*
 * Prints from the File menu and checks the lines the report viewer shows: the heading, the
 * identity block and one row per parameter. It runs in Portuguese, in English for model 132, and
 * with a blank identity when no relay was found.
 */
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace pelveRel.Tests
{
    public class ReportTests
    {
        /// <summary>Prints from the File menu and returns the lines the report window shows.</summary>
        private static string[] Print(FormRBM form, Dialogs dialogs)
        {
            string[] asShown = null;
            dialogs.Answer(f =>
            {
                // The text is split on '\n' only, so lines may keep a trailing '\r' and spaces.
                // The tests trim them before comparing.
                asShown = Ui.Get<ReportViewer>(f, "rvParametrization01").Controls["txtPage"].Text.Split('\n');
                // Setting DialogResult on a modal form closes it, so the print click below returns
                // to the test.
                f.DialogResult = DialogResult.Cancel;
            });
            Ui.Get<ToolStripMenuItem>(form, "miFilePrint").PerformClick();
            // A null here means the report window never opened.
            Assert.NotNull(asShown);
            return asShown;
        }

        [Fact]
        public void Print_ShowsTheRelaysIdentityAndEveryParameterWithItsValue()
        {
            using (new Relay("address=42", "firmware=2.05"))
            using (Dialogs dialogs = new Dialogs())
            using (FormRBM form = Ui.StartFormWithRelay())
            {
                string[] asShown = Print(form, dialogs);
                Assert.Equal("Parametrização do equipamento", asShown[0].Trim());
                Assert.Equal("RBM", asShown[1].Trim());
                // The calibration date is printed day first.
                Assert.Equal("Data da calibragem: 15/03/2024", asShown[2].Trim());
                Assert.Equal("Versão do firmware: 2.05", asShown[3].Trim());
                Assert.Equal("Número de série: 123456", asShown[4].Trim());
                Assert.Contains(asShown, l => l.Contains("Endereço na rede serial") && l.Trim().EndsWith("42"));
                Assert.Contains(asShown, l => l.Contains("Lembrete de senha") && l.Trim().EndsWith("1234"));
                // Five header lines, the column titles, the table's twelve rows and the page footer.
                Assert.Equal(5 + 1 + 12 + 1, asShown.Length);
            }
        }

        [Fact]
        public void Print_OfTheIoTModelInEnglishShowsTheSerialNumberInHexadecimal()
        {
            using (new Relay("equipment=132", "software=4.00"))
            using (Dialogs dialogs = new Dialogs())
            using (FormRBM form = Ui.StartFormWithRelay())
            {
                Ui.Get<ToolStripMenuItem>(form, "miIngles").PerformClick();
                string[] asShown = Print(form, dialogs);
                Assert.Equal("Equipment parameterization", asShown[0].Trim());
                Assert.Equal("Serial number: 1E240", asShown[4].Trim());
                Assert.Contains(asShown, l => l.Contains("Serial network address"));
            }
        }

        [Fact]
        public void Print_WithoutARelayListsThePagesWithBlankIdentity()
        {
            using (Dialogs dialogs = new Dialogs())
            using (FormRBM form = Ui.StartForm())
            {
                // An address of 0 is printed as "Desligado" in the table.
                Ui.Get<NumericUpDown>(form, "nudERS").Value = 0;
                string[] asShown = Print(form, dialogs);
                // Without a relay, the serial-number line keeps its label with nothing after it.
                Assert.Equal("Número de série:", asShown[4].Trim());
                Assert.Contains(asShown, l => l.Contains("Endereço na rede serial") && l.Trim().EndsWith("Desligado"));
            }
        }
    }
}
