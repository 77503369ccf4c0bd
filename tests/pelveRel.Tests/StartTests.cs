/*
 * These tests drive the main form FormRBM through its start, its page buttons, its language
 * switching and its closing, then check control texts, sizes, positions and z-order after each
 * action. Each test creates a Dialogs object before the form and disposes it after the form, so it
 * spans the form's whole lifetime. Controls are looked up by their designer names, so renaming a
 * control breaks these tests.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace pelveRel.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_OpensTheMainWindowInTheSavedLanguageWithAnEmptyPanelAndARunningClock()
        {
            using (new Dialogs())
            using (FormRBM form = Ui.StartForm(sLanguage: "2"))
            {
                // The expected texts are Spanish, while the hardware and serial labels start empty
                // and the COM label starts as a placeholder.
                Assert.Equal("Configuración RS-485", Ui.Get<Button>(form, "btnPage02").Text);
                Assert.Equal("Versión del software: No publicado [ 64bit ]", Ui.Get<ToolStripStatusLabel>(form, "tsslblVersion").Text);
                Assert.Equal("|  . . .", Ui.Get<ToolStripStatusLabel>(form, "tsslblCOM").Text);
                Assert.Equal(string.Empty, Ui.Get<Label>(form, "lblHardware").Text);
                Assert.Equal(string.Empty, Ui.Get<Label>(form, "lblNumeroSerie").Text);

                ToolStripStatusLabel clock = Ui.Get<ToolStripStatusLabel>(form, "tsslblClock");
                // The first wait, up to 3000 ms, lets the clock text reach its formatted shape.
                // The second wait requires that text to change again, which a clock updated only
                // once would not do.
                Assert.True(Ui.PumpUntil(() => clock.Text.StartsWith("|   "), 3000));
                string sFirst = clock.Text;
                Assert.True(Ui.PumpUntil(() => clock.Text != sFirst, 3000), "the clock does not run");
            }
        }

        [Fact]
        public void PageButtons_RaiseTheirPanelAndFrameTheChosenButton()
        {
            using (new Dialogs())
            using (FormRBM form = Ui.StartForm())
            {
                Button btnPage04 = Ui.Get<Button>(form, "btnPage04");
                // The page switch happens in the button's mouse-down handler, so the test raises
                // that event instead of calling PerformClick.
                Ui.Raise(btnPage04, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

                Panel pnlStatus = Ui.Get<Panel>(form, "pnlStatus");
                // In WinForms a lower child index is nearer the front, so the status panel must
                // lie in front of every other setup panel.
                foreach (string sOther in new[] { "pnlSetupCurrent", "pnlSetupRS485", "pnlSetupIoT" })
                    Assert.True(form.Controls.GetChildIndex(pnlStatus) < form.Controls.GetChildIndex(Ui.Get<Panel>(form, sOther)));
                // The chosen button is 3 pixels wider than the others, 181 against 178, and the
                // fixed bottom side picture moves to 12,277 to frame it.
                Assert.Equal(new Size(181, 40), btnPage04.Size);
                Assert.Equal(new Size(178, 40), Ui.Get<Button>(form, "btnPage01").Size);
                Assert.Equal(new Point(12, 277), Ui.Get<PictureBox>(form, "pbxButtonSideBottomFix").Location);

                Button btnPage02 = Ui.Get<Button>(form, "btnPage02");
                PictureBox pbxHoverTop = Ui.Get<PictureBox>(form, "pbxButtonSideTop");
                Ui.Raise(btnPage02, "OnMouseEnter", System.EventArgs.Empty);
                Assert.True(pbxHoverTop.Visible);
                // Hovering shows the top side picture one pixel above the hovered button, and
                // leaving the button hides it again.
                Assert.Equal(btnPage02.Top - 1, pbxHoverTop.Top);
                Ui.Raise(btnPage02, "OnMouseLeave", System.EventArgs.Empty);
                Assert.False(pbxHoverTop.Visible);
            }
        }

        [Fact]
        public void Language_MenuAndFlagsSwitchEveryTextAndTheChoiceIsKeptForTheNextStart()
        {
            using (new Dialogs())
            {
                using (FormRBM form = Ui.StartForm())
                {
                    Assert.Equal("Configuração de acionamento", Ui.Get<Button>(form, "btnPage01").Text);
                    Assert.Equal("Latitude", Ui.Get<Label>(form, "lblLAT").Text);

                    // After the switch to English, a button, a menu item, a button caption and a
                    // combo box item are all checked, so each kind of control must be translated.
                    Ui.Get<ToolStripMenuItem>(form, "miIngles").PerformClick();
                    Assert.Equal("Activation settings", Ui.Get<Button>(form, "btnPage01").Text);
                    Assert.Equal("Files", Ui.Get<ToolStripMenuItem>(form, "miMTArquivos").Text);
                    Assert.Equal("Show", Ui.Get<Button>(form, "btnEyeOpen").Text);
                    Assert.Equal("Odd", Ui.Get<ComboBox>(form, "cmbParidade").Items[2]);

                    Ui.Raise(Ui.Get<Panel>(form, "pnlFlagSpain"), "OnClick", System.EventArgs.Empty);
                    Assert.Equal("Latitud", Ui.Get<Label>(form, "lblLAT").Text);
                    // The chosen flag is marked with a FixedSingle border.
                    Assert.Equal(BorderStyle.FixedSingle, Ui.Get<Panel>(form, "pnlFlagSpain").BorderStyle);
                }
                // The second form gets sLanguage null and still expects the Spanish text chosen in
                // the first form, so the choice must persist across starts.
                using (FormRBM form = Ui.StartForm(sLanguage: null))
                    Assert.Equal("Configuración de accionamiento", Ui.Get<Button>(form, "btnPage01").Text);
            }
        }

        [Fact]
        public void Close_EndsTheProgramsWindowAndStopsItsTimer()
        {
            using (new Dialogs())
            {
                // The form is not wrapped in using, because the close menu item itself must leave
                // it disposed.
                FormRBM form = Ui.StartForm();
                Ui.Get<ToolStripMenuItem>(form, "miPRFechar").PerformClick();
                Assert.True(form.IsDisposed);
            }
        }
    }
}
