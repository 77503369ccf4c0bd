/*
 * Shows a local report that lists equipment parameters. The caller sets DT and the device fields
 * (serial number, calibration date, firmware version, equipment code) before the form loads. On
 * Load, the form fetches localized captions and formats the device data. It then binds the table
 * to the designer's binding source, passes thirteen named parameters and renders the report. If
 * the table has no rows, a warning is shown and the report is never rendered.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace pelveRel
{
    public partial class FormReportParametrizationRBM_01 : Form
    {
        /// <summary>
        /// Must be assigned through DT before the form loads, because the Load handler reads its
        /// row count straight away.
        /// </summary>
        private DataTable dt;
        private int iLanguage;

        //Especifico do Report RBM que mostra as informações de versão, data da calibragem e numero de serie do hardware que o tablet está conectado
        private Int64 iNumeroSerie;
        private DateTime dCalibragem;
        /// <summary>
        /// A value of exactly one space works as a marker for "no device data". The calibration
        /// date and serial number are then printed as a single space as well.
        /// </summary>
        private string sVersaoFirmware;
        /// <summary>
        /// Chooses how the serial number is formatted in the Load handler. Only the codes 131 and
        /// 132 produce a serial number.
        /// </summary>
        private int iEquipamento;

        public DataTable DT { set { dt = value; } }
        public Int32 ILanguage { set { iLanguage = value; } }

        /////////////////////////////////////////////////////////////////////////////////////////////

        public Int64 INumeroSerie { get { return iNumeroSerie; } set { iNumeroSerie = value; } }
        public DateTime DCalibragem { get { return dCalibragem; } set { dCalibragem = value; } }
        public string SVersaoFirmware { get { return sVersaoFirmware; } set { sVersaoFirmware = value; } }
        public Int32 IEquipamento { get { return iEquipamento; } set { iEquipamento = value; } }

        /////////////////////////////////////////////////////////////////////////////////////////////

        public FormReportParametrizationRBM_01()
        {
            InitializeComponent();
        }

        private void FormReportParametrizationRBM_01_Load(object sender, EventArgs e)
        {
            string sMensagem;
            string rpTitulo;            
            string rpParametros;
            string rpSubParametros;
            string rpDescricao;
            string rpValor;
            string rpPagina;
            string rpDataCalibragem;
            string rpVersaoFirmware;
            string rpNumeroSerie;
            string rpDadosCalibragem;
            string rpDadosVersao;
            string rpDadosSerie = "";
            string rpSubTitulo;

            /////////////////////////////////////////////////////////////////////////////////////

            Text = ClassLanguages.RetornaMensagem("ListagemParametrosCB") + "...";

            // Counting happens before any report setup, so an empty table skips all of the binding
            // and parameter work below.
            int iTotalReg = dt.Rows.Count;

            ////////////////////////////////////////////////////////////////////////////////////

            if (iTotalReg <= 0)
            {
                //Mensagem indicando não achou nenhum dado (0003)
                sMensagem = ClassLanguages.RetornaMensagem("NaoAchouNenhumInformacaoParaImprimir");
                // After the warning, the form stays open with an empty, unrendered viewer.
                MessageBox.Show(sMensagem, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {

                /////////////////////////////////////////////////////////////////////////////////////////////

                rpTitulo = ClassLanguages.RetornaMensagem("ParametrizacaoEquipamentoCA");
                rpParametros = ClassLanguages.RetornaMensagem("Parametro");
                rpSubParametros = ClassLanguages.RetornaMensagem("Subparametro");
                rpDescricao = ClassLanguages.RetornaMensagem("Descricao");
                rpValor = ClassLanguages.RetornaMensagem("Valor");
                rpPagina = ClassLanguages.RetornaMensagem("pagina");            
                rpDataCalibragem = ClassLanguages.RetornaMensagem("DataCalibragem") + ":";
                rpVersaoFirmware = ClassLanguages.RetornaMensagem("VersaoFirmware") + ":";                            
                rpNumeroSerie = ClassLanguages.RetornaMensagem("NumeroSerie") + ":";
                // The check is on the firmware string, not on the date. A default DateTime is
                // still printed unless the firmware version is a single space.
                rpDadosCalibragem = sVersaoFirmware == " " ? " " : dCalibragem.ToShortDateString();
                rpDadosVersao = sVersaoFirmware;

                // With serial 255, code 131 gives "255" and code 132 gives "FF". Any other code
                // leaves the empty string set when the variable was declared.
                if(iEquipamento == 131)
                    rpDadosSerie = sVersaoFirmware == " " ? " " : iNumeroSerie.ToString();
                if (iEquipamento == 132)
                    rpDadosSerie = sVersaoFirmware == " " ? " " : iNumeroSerie.ToString("X");

                // Fixed text that is not localized, unlike the other captions.
                rpSubTitulo = "RBM";

                /////////////////////////////////////////////////////////////////////////////////////////////

                ClassReportDataTable_Columns_DVR_01BindingSource.DataSource = dt;
                // Each name has to match a parameter declared in the embedded report definition.
                // The array length of 13 matches the number of slots filled below.
                ReportParameter[] reportParameters = new ReportParameter[13];
                reportParameters[0] = new ReportParameter("rpTitulo", rpTitulo);
                reportParameters[1] = new ReportParameter("rpParametros", rpParametros);
                reportParameters[2] = new ReportParameter("rpSubParametros", rpSubParametros);
                reportParameters[3] = new ReportParameter("rpDescricao", rpDescricao);
                reportParameters[4] = new ReportParameter("rpValor", rpValor);
                reportParameters[5] = new ReportParameter("rpPagina", rpPagina);
                reportParameters[6] = new ReportParameter("rpDataCalibragem", rpDataCalibragem);
                reportParameters[7] = new ReportParameter("rpVersaoFirmware", rpVersaoFirmware);
                reportParameters[8] = new ReportParameter("rpNumeroSerie", rpNumeroSerie);
                reportParameters[9] = new ReportParameter("rpDadosCalibragem", rpDadosCalibragem);
                reportParameters[10] = new ReportParameter("rpDadosVersao", rpDadosVersao);
                reportParameters[11] = new ReportParameter("rpDadosSerie", rpDadosSerie);
                reportParameters[12] = new ReportParameter("rpSubTitulo", rpSubTitulo);
                rvParametrization01.LocalReport.SetParameters(reportParameters);
                
                rvParametrization01.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
                rvParametrization01.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
                WindowState = FormWindowState.Maximized;
                Cursor.Current = Cursors.Default;

                // Runs last, so the report renders with the data source, parameters and display
                // settings already in place.
                rvParametrization01.RefreshReport();
            }
        }
    }
}
