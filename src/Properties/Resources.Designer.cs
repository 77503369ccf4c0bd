namespace pelveRel.Properties
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("pelveRel.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        internal static System.Drawing.Bitmap BoxSideLeft_03x40
        {
            get
            {
                object obj = ResourceManager.GetObject("BoxSideLeft_03x40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ButtonBackground
        {
            get
            {
                object obj = ResourceManager.GetObject("ButtonBackground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap calculadoraTransparent
        {
            get
            {
                object obj = ResourceManager.GetObject("calculadoraTransparent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Icon Electron
        {
            get
            {
                object obj = ResourceManager.GetObject("Electron", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        internal static System.Drawing.Icon Electron2
        {
            get
            {
                object obj = ResourceManager.GetObject("Electron2", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        internal static System.Drawing.Bitmap EnviarConfiguracao186x68_RBM_transparent
        {
            get
            {
                object obj = ResourceManager.GetObject("EnviarConfiguracao186x68_RBM_transparent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Flag_Brazil_30x30px
        {
            get
            {
                object obj = ResourceManager.GetObject("Flag_Brazil_30x30px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Flag_Spain_30x30px
        {
            get
            {
                object obj = ResourceManager.GetObject("Flag_Spain_30x30px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Flag_USA_30x30px
        {
            get
            {
                object obj = ResourceManager.GetObject("Flag_USA_30x30px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Help02Transparent
        {
            get
            {
                object obj = ResourceManager.GetObject("Help02Transparent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap icPassword2
        {
            get
            {
                object obj = ResourceManager.GetObject("icPassword2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap map_98x59
        {
            get
            {
                object obj = ResourceManager.GetObject("map_98x59", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap RBM_Model_37x61
        {
            get
            {
                object obj = ResourceManager.GetObject("RBM_Model_37x61", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ReceberConfiguracao186x68_RBM_transparent
        {
            get
            {
                object obj = ResourceManager.GetObject("ReceberConfiguracao186x68_RBM_transparent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Tick_Cancel_circle_21x21
        {
            get
            {
                object obj = ResourceManager.GetObject("Tick_Cancel_circle_21x21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Tick_OK_circle_21x21
        {
            get
            {
                object obj = ResourceManager.GetObject("Tick_OK_circle_21x21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap TotalScreenDVR
        {
            get
            {
                object obj = ResourceManager.GetObject("TotalScreenDVR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap update_01Transparent
        {
            get
            {
                object obj = ResourceManager.GetObject("update_01Transparent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap update_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("update_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap update_24x24_gray
        {
            get
            {
                object obj = ResourceManager.GetObject("update_24x24_gray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.IO.UnmanagedMemoryStream Windows_Error
        {
            get
            {
                return ResourceManager.GetStream("Windows_Error", resourceCulture);
            }
        }
        internal static System.IO.UnmanagedMemoryStream Windows_Exclamation
        {
            get
            {
                return ResourceManager.GetStream("Windows_Exclamation", resourceCulture);
            }
        }
    }
}
