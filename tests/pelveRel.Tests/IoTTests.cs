/*
 * Covers the IoT page of the main window: the list of Wi-Fi networks, the password eye button, the
 * fixed-IP fields and the map dialog that fills latitude and longitude. The network tests steer
 * the list through the WIFI_NETWORKS_FILE environment variable. That variable is process-wide, so
 * each test sets it itself before starting the form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using Xunit;

namespace pelveRel.Tests
{
    public class IoTTests
    {
        private static string[] Networks(FormRBM form)
        {
            // Cast<string> throws if any item is not a string, so this also checks that the names
            // are stored as plain strings.
            return Ui.Get<ComboBox>(form, "cmbAvailableNetworks").Items.Cast<string>().ToArray();
        }

        [Fact]
        public void WiFi_ListsTheAdaptersNetworksAndTheRefreshPictureListsTheirChange()
        {
            string sFile = Path.GetTempFileName();
            File.WriteAllLines(sFile, new[] { "Subestacao", "Escritorio" });
            // The file holds one network name per line, and the form started below lists them once
            // the ESP box is checked.
            Environment.SetEnvironmentVariable("WIFI_NETWORKS_FILE", sFile);
            using (new Dialogs())
            using (FormRBM form = Ui.StartForm())
            {
                Ui.Get<CheckBox>(form, "chkESP").Checked = true;
                Assert.Equal(new[] { "Subestacao", "Escritorio" }, Networks(form));

                File.WriteAllLines(sFile, new[] { "Oficina", "Casa", "Patio" });
                // PictureBox has no PerformClick, so the click event is raised directly. Only
                // after that do the three new names replace the old two.
                Ui.Raise(Ui.Get<PictureBox>(form, "picUpdateNetworks"), "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { "Oficina", "Casa", "Patio" }, Networks(form));
            }
        }

        [Fact]
        public void WiFi_WithNoNetworkNamedThereIsNoAdapterAndTheListStaysEmpty()
        {
            string sFile = Path.GetTempFileName();
            // GetTempFileName creates an empty file, so the variable names a file with no networks
            // in it.
            Environment.SetEnvironmentVariable("WIFI_NETWORKS_FILE", sFile);
            using (Dialogs dialogs = new Dialogs())
            using (FormRBM form = Ui.StartForm())
            {
                Ui.Get<CheckBox>(form, "chkESP").Checked = true;
                Ui.Get<Button>(form, "btnUpdate2").PerformClick();
                Assert.Empty(Networks(form));
                // With no names there is no adapter, and the empty list raises no message box.
                Assert.Null(Ui.Get<object>(form, "WiFiAdapter"));
                Assert.Empty(dialogs.Messages);
            }
        }

        [Fact]
        public void EyeAndFixedIp_MaskThePasswordAndEnableTheAddressFields()
        {
            using (new Dialogs())
            using (FormRBM form = Ui.StartForm())
            {
                TextBox txtWiFiPassword = Ui.Get<TextBox>(form, "txtWiFiPassword");
                Button btnEyeOpen = Ui.Get<Button>(form, "btnEyeOpen");
                btnEyeOpen.PerformClick();
                // The box starts unmasked. The first click masks it with '●' and the second clears
                // the mask again with '\0'.
                Assert.Equal('●', txtWiFiPassword.PasswordChar);
                btnEyeOpen.PerformClick();
                Assert.Equal('\0', txtWiFiPassword.PasswordChar);

                CheckBox chkIPWLAN = Ui.Get<CheckBox>(form, "chkIPWLAN");
                string[] asFields = { "nudIPWLan01", "nudWNetMask04", "nudWGateway02", "nudCommPort" };
                // The four fields checked here are one each from the IP, netmask, gateway and port
                // groups.
                Assert.All(asFields, n => Assert.False(Ui.Get<NumericUpDown>(form, n).Enabled));
                chkIPWLAN.Checked = true;
                Assert.All(asFields, n => Assert.True(Ui.Get<NumericUpDown>(form, n).Enabled));
                Assert.Equal("Habilitado", chkIPWLAN.Text);
            }
        }

        [Fact]
        public void Map_PutsTheClickedPointIntoTheCoordinatesOnOkAndLeavesThemOnCancel()
        {
            // The three Answer handlers below line up, in order, with the three map openings in
            // the body.
            PointLatLng opened = new PointLatLng(), marked = new PointLatLng(), reopened = new PointLatLng();
            using (new Dialogs()
                .Answer(f =>
                {
                    GMapControl gmcMap = Ui.Get<GMapControl>(f, "gmcMap");
                    opened = gmcMap.Overlays[0].Markers[0].Position;
                    // The click lands 120 px right of the centre and 80 px above it, so both
                    // latitude and longitude must grow (east and north on the map).
                    Ui.Raise(gmcMap, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, gmcMap.Width / 2 + 120, gmcMap.Height / 2 - 80, 0));
                    marked = gmcMap.Overlays[0].Markers[0].Position;
                    ((Button)f.Controls["pnlButtons"].Controls["btnOK"]).PerformClick();
                })
                .Answer(f =>
                {
                    // This click is made before Cancel. The coordinates staying at the marked
                    // point then shows that Cancel discards it.
                    Ui.Raise(Ui.Get<GMapControl>(f, "gmcMap"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                    ((Button)f.Controls["pnlButtons"].Controls["btnCancel"]).PerformClick();
                })
                .Answer(f =>
                {
                    reopened = Ui.Get<GMapControl>(f, "gmcMap").Overlays[0].Markers[0].Position;
                    ((Button)f.Controls["pnlButtons"].Controls["btnCancel"]).PerformClick();
                }))
            using (FormRBM form = Ui.StartForm())
            {
                TextBox txtLatitude = Ui.Get<TextBox>(form, "txtLatitude"), txtLongitude = Ui.Get<TextBox>(form, "txtLongitude");
                Ui.Get<CheckBox>(form, "chkESP").Checked = true;
                txtLatitude.Text = (-23.5).ToString();
                txtLongitude.Text = (-46.625).ToString();
                Button btnMapN2 = Ui.Get<Button>(form, "btnMapN2");

                btnMapN2.PerformClick();
                Assert.Equal(-23.5, opened.Lat, 9);
                Assert.Equal(-46.625, opened.Lng, 9);
                Assert.True(marked.Lat > -23.5 && marked.Lng > -46.625, "the marker did not move to the click");
                // Calling ToString on both sides makes the text compare correctly under whatever
                // culture the test runs with.
                Assert.Equal(marked.Lat.ToString(), txtLatitude.Text);
                Assert.Equal(marked.Lng.ToString(), txtLongitude.Text);

                btnMapN2.PerformClick();
                Assert.Equal(marked.Lat.ToString(), txtLatitude.Text);
                Assert.Equal(marked.Lng.ToString(), txtLongitude.Text);

                txtLatitude.Text = string.Empty;
                // With latitude emptied, the map must open on the last marked point, which the
                // third handler captures.
                btnMapN2.PerformClick();
                Assert.Equal(marked.Lat, reopened.Lat, 9);
                Assert.Equal(marked.Lng, reopened.Lng, 9);
            }
        }
    }
}
