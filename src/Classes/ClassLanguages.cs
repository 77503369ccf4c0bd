using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace pelveRel
{
    /// <summary>
    /// The program's texts, in Portuguese (the neutral resources, whose keys are Portuguese),
    /// Spanish (es-ES) and English (en-US), chosen by the current UI culture.
    /// </summary>
    public static class ClassLanguages
    {
        private static readonly ResourceManager rmTexts = new ResourceManager("pelveRel.Classes.ClassLanguages", typeof(ClassLanguages).Assembly);

        public static string RetornaMensagem(string sKey)
        {
            return rmTexts.GetString(sKey, Thread.CurrentThread.CurrentUICulture) ?? sKey;
        }

        /// <summary>
        /// Switches the thread's culture and applies the form's localized resources again, so the
        /// static texts of the form, its controls and its menu and tool strip items follow. The
        /// status strip's items are left alone: the program sets their texts at run time.
        /// </summary>
        public static void ChangeCulture(Form form, string sCulture)
        {
            CultureInfo ci = new CultureInfo(sCulture);
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;

            ComponentResourceManager resources = new ComponentResourceManager(form.GetType());
            resources.ApplyResources(form, "$this", ci);
            ApplyResources(resources, form.Controls, ci);
        }

        private static void ApplyResources(ComponentResourceManager resources, Control.ControlCollection controls, CultureInfo ci)
        {
            foreach (Control ctrl in controls)
            {
                resources.ApplyResources(ctrl, ctrl.Name, ci);
                ToolStrip ts = ctrl as ToolStrip;
                if (ts != null && !(ts is StatusStrip))
                    ApplyResources(resources, ts.Items, ci);
                ApplyResources(resources, ctrl.Controls, ci);
            }
        }

        private static void ApplyResources(ComponentResourceManager resources, ToolStripItemCollection items, CultureInfo ci)
        {
            foreach (ToolStripItem item in items)
            {
                resources.ApplyResources(item, item.Name, ci);
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                    ApplyResources(resources, dropDown.DropDownItems, ci);
            }
        }
    }
}
