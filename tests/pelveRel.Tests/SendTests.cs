/*
 * Covers sending the pages to the relay behind the password dialog, receiving them back, changing
 * the password, and the two password forms on their own. The dialog answers type into the password
 * boxes by control name and press OK or Cancel. The relay's settings and its request log show what
 * actually reached the relay.
 */
using System.Linq;
using System.Windows.Forms;
using pelveRel.Forms;
using Xunit;

namespace pelveRel.Tests
{
    public class SendTests
    {
        /// <summary>
        /// f.Controls[name] searches only the form's direct children, so the boxes and buttons must
        /// sit on the form itself, not inside a panel.
        /// </summary>
        private static void Type(Form f, string sBox, string sText)
        {
            ((TextBox)f.Controls[sBox]).Text = sText;
        }

        private static void Click(Form f, string sButton)
        {
            ((Button)f.Controls[sButton]).PerformClick();
        }

        [Fact]
        public void Send_WritesThePagesToTheRelayBehindThePasswordAndReceiveBringsThemBack()
        {
            using (Relay relay = new Relay("password=1234"))
            using (Dialogs dialogs = new Dialogs().Answer(f => { Type(f, "txtSenha", "1234"); Click(f, "btnOK"); }))
            using (FormRBM form = Ui.StartFormWithRelay())
            {
                NumericUpDown nudERS = Ui.Get<NumericUpDown>(form, "nudERS");
                ComboBox cmbParidade = Ui.Get<ComboBox>(form, "cmbParidade");
                nudERS.Value = 17;
                cmbParidade.SelectedIndex = 2;
                Ui.Get<RadioButton>(form, "rdbDNP").Checked = true;
                Ui.Get<RadioButton>(form, "rdbOnRL1").Checked = true;
                // The password dialog opened by this send is answered with 1234, the relay's
                // password.
                Ui.Get<ToolStripButton>(form, "btnTX").PerformClick();

                Assert.Equal("Transmissão realizada com sucesso.", dialogs.Messages.Last());
                // protocol "0" is the DNP choice and relays "1" is RL1, as set on the page above.
                Assert.Equal(new[] { "17", "2", "0", "1", "1234" }, new[] { relay["address"], relay["parity"], relay["protocol"], relay["relays"], relay["password"] });

                nudERS.Value = 5;
                cmbParidade.SelectedIndex = 0;
                Ui.Get<RadioButton>(form, "rdbMDB").Checked = true;
                // The page is changed to other values first. Getting 17, parity 2, DNP and RL1
                // back proves the receive read what the send wrote.
                Ui.Get<ToolStripButton>(form, "btnRX").PerformClick();
                Assert.Equal(17, nudERS.Value);
                Assert.Equal(2, cmbParidade.SelectedIndex);
                Assert.True(Ui.Get<RadioButton>(form, "rdbDNP").Checked);
                Assert.True(Ui.Get<RadioButton>(form, "rdbOnRL1").Checked);
            }
        }

        [Fact]
        public void Send_WithAnEmptyOrWrongPasswordSendsNothing()
        {
            bool bStayed = false;
            using (Relay relay = new Relay("password=1234"))
            using (Dialogs dialogs = new Dialogs().Answer(f =>
            {
                Type(f, "txtSenha", "");
                Click(f, "btnOK");
                Type(f, "txtSenha", "9999");
                Click(f, "btnOK");
                // This is checked after both refusals: the dialog is still open and not OK, and
                // then Cancel ends it.
                bStayed = f.Visible && f.DialogResult != DialogResult.OK;
                Click(f, "btnCancel");
            }))
            using (FormRBM form = Ui.StartFormWithRelay())
            {
                Ui.Get<ToolStripButton>(form, "btnTX").PerformClick();
                Assert.True(bStayed);
                // The first message comes from loading at start. The empty password and the wrong
                // one then give one message each.
                Assert.Equal(new[] { "Informe a senha.", "Senha incorreta." }, dialogs.Messages.Skip(1));
                // No request with this prefix reached the relay, so nothing was written.
                Assert.DoesNotContain(relay.Requests, r => r.StartsWith("request 200 1 "));
            }
        }

        [Fact]
        public void ChangePassword_StoresTheNewPasswordAndTheNextSendAsksForIt()
        {
            string sAskedFor = null;
            using (Relay relay = new Relay("password=1234"))
            using (Dialogs dialogs = new Dialogs()
                .Answer(f => { Type(f, "txtSenhaAtual", "1234"); Type(f, "txtNovaSenha", "4321"); Click(f, "btnOK"); })
                .Answer(f => { sAskedFor = ((FormPassword)f).SSenha; Click(f, "btnCancel"); }))
            using (FormRBM form = Ui.StartFormWithRelay())
            {
                Ui.Get<ToolStripButton>(form, "btnPassword").PerformClick();
                Assert.Equal("4321", relay["password"]);
                // A request with this prefix reached the relay. The page's password box and the
                // next send's dialog both follow the new password.
                Assert.Contains(relay.Requests, r => r.StartsWith("request 200 107 3 131 "));
                Assert.Equal("4321", Ui.Get<TextBox>(form, "txtPassword").Text);
                Assert.Equal("Transmissão realizada com sucesso.", dialogs.Messages.Last());

                Ui.Get<ToolStripButton>(form, "btnTX").PerformClick();
                // The next send's password dialog receives 4321 in SSenha and is cancelled, so
                // nothing is sent.
                Assert.Equal("4321", sAskedFor);
            }
        }

        [Fact]
        public void FormPassword_ClosesWithOkOnlyOnTheRightPasswordAndShowsTheReminder()
        {
            using (Dialogs dialogs = new Dialogs())
            using (FormPassword f = new FormPassword { SSenha = "1234", SLembreteSenha = "1234", IPasswordSize = 4 })
            {
                f.Show();
                // IPasswordSize sets the MaxLength of the password box.
                Assert.Equal(4, ((TextBox)f.Controls["txtSenha"]).MaxLength);
                Click(f, "btnLembrete");
                Assert.Equal("1234", f.Controls["lblLembrete"].Text);
                Type(f, "txtSenha", "123");
                Click(f, "btnOK");
                // "123" is refused with one message, and the dialog stays open.
                Assert.NotEqual(DialogResult.OK, f.DialogResult);
                Type(f, "txtSenha", "1234");
                Click(f, "btnOK");
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal(new[] { "Senha incorreta." }, dialogs.Messages);
            }
        }

        [Fact]
        public void FormPasswordChange_RefusesAWrongCurrentPasswordAndANewOneThatIsNotAFourDigitNumber()
        {
            using (Dialogs dialogs = new Dialogs())
            using (FormPasswordChange f = new FormPasswordChange { SPassword = "1234" })
            {
                f.Show();
                // There are five refusals in turn: an empty current password, a wrong current
                // password, a new one with a letter, a five-digit one, and an empty one.
                foreach (string[] asTry in new[] { new[] { "", "4321" }, new[] { "1111", "4321" }, new[] { "1234", "43a1" }, new[] { "1234", "43210" }, new[] { "1234", "" } })
                {
                    Type(f, "txtSenhaAtual", asTry[0]);
                    Type(f, "txtNovaSenha", asTry[1]);
                    Click(f, "btnOK");
                    Assert.NotEqual(DialogResult.OK, f.DialogResult);
                }
                // The current box still holds 1234 from the last try, so only the new password
                // changes here.
                Type(f, "txtNovaSenha", "0042");
                Click(f, "btnOK");
                Assert.Equal(DialogResult.OK, f.DialogResult);
                // Leading zeros are kept: the new password comes back as typed, not as the number
                // 42.
                Assert.Equal("0042", f.SPasswordOut);
                Assert.Equal(new[] { "Informe a senha.", "Senha incorreta.", "A nova senha deve ser um número de 1 a 4 dígitos." },
                             dialogs.Messages.Distinct());
                // There is one message for each refused try, five in all, using three different
                // texts.
                Assert.Equal(5, dialogs.Messages.Count);
            }
        }
    }
}
