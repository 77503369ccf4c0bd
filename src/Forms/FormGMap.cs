/*
 * Callers set the coordinate and label properties before showing the dialog, because FormGMap_Load
 * reads them only once. The marker built there is the state that the click and OK handlers share.
 * Cancel closes through the DialogResult set in the designer and leaves the caller's coordinates
 * as they were given.
 */
using System;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;

namespace pelveRel.Forms
{
    /// <summary>
    /// Picks the equipment's location on a map. The map opens centred on DLatitude/DLongitude
    /// with a marker there, named by the equipment, serial number and MAC address; a click on the
    /// map moves the marker. OK closes with the marker's coordinates in DLatitude/DLongitude.
    /// </summary>
    public partial class FormGMap : Form
    {
        private double dLatitude;
        private double dLongitude;
        private string sEquipmentName;
        private string sSerialNumber;
        private string sMACAddress;
        private GMapOverlay gmoMarkers;
        /// <summary>
        /// Created in FormGMap_Load, which runs before any click or OK can reach the handlers that
        /// use it.
        /// </summary>
        private GMarkerGoogle gmkEquipment;

        public double DLatitude { get { return dLatitude; } set { dLatitude = value; } }

        public double DLongitude { get { return dLongitude; } set { dLongitude = value; } }

        public string SEquipmentName { get { return sEquipmentName; } set { sEquipmentName = value; } }

        public string SSerialNumber { get { return sSerialNumber; } set { sSerialNumber = value; } }

        public string SMACAddress { get { return sMACAddress; } set { sMACAddress = value; } }

        public FormGMap()
        {
            InitializeComponent();
        }

        private void FormGMap_Load(object sender, EventArgs e)
        {
            Text = ClassLanguages.RetornaMensagem("LocalizacaoEquipamento");
            btnOK.Text = ClassLanguages.RetornaMensagem("Confirmar");
            btnCancel.Text = ClassLanguages.RetornaMensagem("Cancelar");

            gmcMap.MapProvider = GMapProviders.OpenStreetMap;
            gmcMap.Position = new PointLatLng(dLatitude, dLongitude);
            // Fixed at 15 each time the dialog opens, which is inside the designer's zoom range of
            // 2 to 18.
            gmcMap.Zoom = 15;

            gmkEquipment = new GMarkerGoogle(gmcMap.Position, GMarkerGoogleType.red);
            gmkEquipment.ToolTip = new GMapRoundedToolTip(gmkEquipment);
            gmkEquipment.ToolTipMode = MarkerTooltipMode.Always;
            // A null part joins as empty text, which leaves a blank line in the tooltip.
            gmkEquipment.ToolTipText = sEquipmentName + Environment.NewLine + sSerialNumber + Environment.NewLine + sMACAddress;

            gmoMarkers = new GMapOverlay("markers");
            gmoMarkers.Markers.Add(gmkEquipment);
            gmcMap.Overlays.Add(gmoMarkers);
            lblPosition.Text = Coordinates(gmkEquipment.Position);
        }

        private void gmcMap_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            // Converts the clicked pixel to latitude and longitude, using the map's current centre
            // and zoom.
            gmkEquipment.Position = gmcMap.FromLocalToLatLng(e.X, e.Y);
            lblPosition.Text = Coordinates(gmkEquipment.Position);
            // Forces a redraw so that the moved marker and its tooltip appear at once.
            gmcMap.Refresh();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dLatitude = gmkEquipment.Position.Lat;
            dLongitude = gmkEquipment.Position.Lng;
            DialogResult = DialogResult.OK;
        }

        private static string Coordinates(PointLatLng point)
        {
            // Gives six decimals for each value, three spaces apart: 1.5 and -2.25 give "1.500000
            // -2.250000", with the current culture's decimal separator.
            return point.Lat.ToString("0.000000") + "   " + point.Lng.ToString("0.000000");
        }
    }
}
