/*
 * The caller fills SSenha, SLembreteSenha and IPasswordSize before showing the dialog.
 * FormPassword_Load then sets the captions in the current language and limits the box to
 * IPasswordSize characters. The reminder stays hidden until its button copies it into the label.
 */
using System;
using System.Windows.Forms;

namespace pelveRel.Forms
{
    /// <summary>
    /// Asks for the relay's password before parameters are sent. It closes with OK only when the
    /// typed password equals SSenha; an empty or wrong password is refused and the dialog stays.
    /// </summary>
    public partial class FormPassword : Form
    {
        private string sSenha;
        private string sLembreteSenha;
        private int iPasswordSize;

        public string SSenha { get { return sSenha; } set { sSenha = value; } }

        public string SLembreteSenha { get { return sLembreteSenha; } set { sLembreteSenha = value; } }

        public int IPasswordSize { get { return iPasswordSize; } set { iPasswordSize = value; } }

        public FormPassword()
        {
            InitializeComponent();
        }

        private void FormPassword_Load(object sender, EventArgs e)
        {
            Text = ClassLanguages.RetornaMensagem("SenhaDoRele");
            lblSenha.Text = ClassLanguages.RetornaMensagem("Senha") + ":";
            btnLembrete.Text = ClassLanguages.RetornaMensagem("LembreteSenha");
            btnOK.Text = ClassLanguages.RetornaMensagem("Confirmar");
            btnCancel.Text = ClassLanguages.RetornaMensagem("Cancelar");
            // A value of 0, the default for an int, leaves the box at the largest length Windows
            // Forms allows.
            txtSenha.MaxLength = iPasswordSize;
        }

        private void btnLembrete_Click(object sender, EventArgs e)
        {
            lblLembrete.Text = sLembreteSenha;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string sMensagem = null;
            // The empty check comes first, so an empty entry always gets the prompt to type a
            // password and never the wrong-password message.
            if (txtSenha.Text == string.Empty)
                sMensagem = ClassLanguages.RetornaMensagem("InformeASenha");
            else if (txtSenha.Text != sSenha)
                sMensagem = ClassLanguages.RetornaMensagem("SenhaIncorreta");

            if (sMensagem != null)
            {
                MessageBox.Show("     " + sMensagem, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // After the warning, focus returns to the box with the entry selected, so new
                // typing replaces it.
                txtSenha.Focus();
                txtSenha.SelectAll();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
