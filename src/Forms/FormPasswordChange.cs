using System;
using System.Globalization;
using System.Windows.Forms;

namespace pelveRel.Forms
{
    /// <summary>
    /// Asks for the relay's current password and the new one. It closes with OK, the new password
    /// in SPasswordOut, only when the current one equals SPassword and the new one is a number of
    /// up to four digits, the size of the relay's password field; otherwise it says why and stays.
    /// </summary>
    public partial class FormPasswordChange : Form
    {
        private string sPassword;
        private string sPasswordOut;

        public string SPassword { get { return sPassword; } set { sPassword = value; } }

        public string SPasswordOut { get { return sPasswordOut; } set { sPasswordOut = value; } }

        public FormPasswordChange()
        {
            InitializeComponent();
        }

        private void FormPasswordChange_Load(object sender, EventArgs e)
        {
            Text = ClassLanguages.RetornaMensagem("AlterarSenha");
            lblSenhaAtual.Text = ClassLanguages.RetornaMensagem("SenhaAtual") + ":";
            lblNovaSenha.Text = ClassLanguages.RetornaMensagem("NovaSenha") + ":";
            btnOK.Text = ClassLanguages.RetornaMensagem("Confirmar");
            btnCancel.Text = ClassLanguages.RetornaMensagem("Cancelar");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            short iNew;
            string sMensagem = null;
            TextBox txtWrong = txtSenhaAtual;
            if (txtSenhaAtual.Text == string.Empty)
                sMensagem = ClassLanguages.RetornaMensagem("InformeASenha");
            else if (txtSenhaAtual.Text != sPassword)
                sMensagem = ClassLanguages.RetornaMensagem("SenhaIncorreta");
            else if (txtNovaSenha.Text.Length > 4 || !short.TryParse(txtNovaSenha.Text, NumberStyles.None, CultureInfo.InvariantCulture, out iNew))
            {
                sMensagem = ClassLanguages.RetornaMensagem("NovaSenhaInvalida");
                txtWrong = txtNovaSenha;
            }

            if (sMensagem != null)
            {
                MessageBox.Show("     " + sMensagem, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtWrong.Focus();
                txtWrong.SelectAll();
                return;
            }
            sPasswordOut = txtNovaSenha.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
