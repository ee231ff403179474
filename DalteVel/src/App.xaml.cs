/*
 * Starts the WPF application only when exactly one command-line argument is given, then merges a
 * language dictionary and a set of theme dictionaries into the application resources before
 * showing the main window. The language file is picked by the system default language ID, with
 * 1033 as the fallback. The theme is picked by querying WMI for video controllers, turning each
 * PNP device ID into a vendor_device_subsystem key and matching it against GraphicList. If a theme
 * file fails to load, a fixed Gaming set is used instead. GetResolutionAndDpi sets a shared scale
 * factor from the primary screen width.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Runtime.InteropServices;
using System.IO;

namespace DalteVel
{
    /// <summary>
    /// App.xaml 的互動邏輯
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Scale factor set by GetResolutionAndDpi from the primary screen width; it stays 1 until
        /// that method runs.
        /// </summary>
        public static double dScaling = 1;
        public static System.Windows.Size WindowViewSize = new System.Windows.Size(820, 650);

        /// <summary>
        /// Each entry is a device key in the form VEN_DEV_first-four-SUBSYS_last-four-SUBSYS,
        /// upper-case as Get_GUI_Style builds it, then a '|' and the theme folder name that
        /// Set_GUI_Dictionary loads from. Matching uses exact string equality, so keys must be
        /// upper-case with '_' separators.
        /// </summary>
        public static string[] GraphicList = { "10DE_1B06_120F_10DE|Titanium", "10DE_1B06_3660_1462|Titanium", "10DE_1B06_3661_1462|Titanium" };

        /// <summary>
        /// Holds the single command-line argument given at startup; Application_Startup shuts the
        /// program down if there is not exactly one.
        /// </summary>
        public static string sMode = string.Empty;

        /// <summary>
        /// One slot reused for every dictionary loaded; each one is added to MergedDictionaries
        /// right after loading, so only the last stays referenced here.
        /// </summary>
        static ResourceDictionary resourceDictionary = new ResourceDictionary();

        /// <summary>
        /// Returns the system default language ID, whose decimal string names the language file to
        /// load.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern UInt16 GetSystemDefaultLangID();

        /// <summary>
        /// Fills DataCenter.List_GraphicsDevicesInfo from WMI and sets DataCenter.Current_Style to
        /// the theme of the first device whose key appears in GraphicList.
        /// </summary>
        private static void Get_GUI_Style()
        {
            #region Get Devices Information
            #region ManagementObjectSearcher Video Controller 00
            System.Management.ManagementObjectSearcher objMOS = null;
            try
            {
                // Queries every video controller; entries missing Name or PNPDeviceID are skipped.
                objMOS = new System.Management.ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_VideoController");
                foreach (System.Management.ManagementObject obj in objMOS.Get())
                {
                    if (obj["Name"] != null && obj["PNPDeviceID"] != null)
                    {
                        string Name = obj["Name"].ToString();
                        string PNPDeviceID = obj["PNPDeviceID"].ToString();

                        // Builds the key from fixed-width slices after each marker and upper-cases
                        // the whole string. For example,
                        // PCI\VEN_abcd&DEV_1234&SUBSYS_5678ef01&REV_00 gives ABCD_1234_5678_EF01,
                        // with the eight SUBSYS digits split into their first and last four.
                        DataCenter.List_GraphicsDevicesInfo.Add(new DataCenter.DeviceInfo
                            (
                                Name,
                                string.Format("{0}_{1}_{2}_{3}"
                                , PNPDeviceID.Substring(PNPDeviceID.IndexOf(@"VEN_") + 4, 4).ToUpper()
                                , PNPDeviceID.Substring(PNPDeviceID.IndexOf(@"DEV_") + 4, 4).ToUpper()
                                , PNPDeviceID.Substring(PNPDeviceID.IndexOf(@"SUBSYS_") + 7, 8).Substring(0, 4).ToUpper()
                                , PNPDeviceID.Substring(PNPDeviceID.IndexOf(@"SUBSYS_") + 7, 8).Substring(4, 4)).ToUpper()
                            )
                        );
                    }
                }
                objMOS.Dispose();
            }
            catch (Exception)
            {
                // Any failure in the query or in slicing an ID ends the enumeration; devices
                // already added stay in the list, and the theme is chosen from them.
                if (objMOS != null) { objMOS.Dispose(); }
            }
            #endregion

            if (DataCenter.List_GraphicsDevicesInfo.Count > 0)
            {
                foreach (var Device in DataCenter.List_GraphicsDevicesInfo)
                {
                    // Once a style is set, later devices are skipped, so the first matching device
                    // in WMI order decides the theme.
                    if (DataCenter.Current_Style == string.Empty)
                    {
                        for (var i = 0; i < GraphicList.Count(); i++)
                        {
                            // Takes the text before '|' as the key to compare.
                            string GraphicList_PNPDeviceID = GraphicList[i].Remove(GraphicList[i].IndexOf("|"));

                            if (Device.PNPDeviceID.Equals(GraphicList_PNPDeviceID))
                            {
                                string[] values = GraphicList[i].Split('|');
                                //如果有分割成功
                                if (values.Length > 1)
                                {
                                    DataCenter.Current_Style = values[1];
                                    // Leaves only the GraphicList loop; the outer loop then skips
                                    // the remaining devices through the style check above.
                                    break;
                                }
                            }

                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Loads the language dictionary named after the default language ID; for example, ID 1033
        /// loads /Resources/Langs/1033.xaml. If that resource cannot be loaded, 1033.xaml is used
        /// instead. Returns true whenever it completes.
        /// </summary>
        private bool Set_Language_Dictionary()
        {
            #region 4.5 Import Language-Dictionary with LCID

            DataCenter.Current_LCID = GetSystemDefaultLangID().ToString();

            try
            {
                resourceDictionary = LoadComponent(new Uri(@"/Resources/Langs/" + DataCenter.Current_LCID + ".xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
            }
            catch
            {
                resourceDictionary = LoadComponent(new Uri(@"/Resources/Langs/1033.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
            }
            // Merged before the theme dictionaries, so a theme key with the same name takes
            // precedence in lookup.
            Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);
            #endregion
            return true;
        }

        /// <summary>
        /// Chooses the theme through Get_GUI_Style, then merges the style's Classic and per-style
        /// dictionaries followed by the Titanium control and page styles.
        /// </summary>
        private bool Set_GUI_Dictionary()
        {
            Get_GUI_Style();
            #region 4.6 Import Style-Path with GPUInfo

            try
            {
                // For style Titanium this loads /Resources/Theme/Titanium/Classic.xaml and then
                // /Resources/Theme/Titanium/Titanium.xaml; the second is merged later, so its keys
                // win over Classic's.
                resourceDictionary = LoadComponent(new Uri(@"/Resources/Theme/" + DataCenter.Current_Style + "/Classic.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

                resourceDictionary = LoadComponent(new Uri(@"/Resources/Theme/" + DataCenter.Current_Style + "/" + DataCenter.Current_Style + ".xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

                resourceDictionary = LoadComponent(new Uri(@"/Resources/Style_ComboBox_Titanium.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

                resourceDictionary = LoadComponent(new Uri(@"/Resources/Style_NumericControl_Titanium.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

                resourceDictionary = LoadComponent(new Uri(@"/Resources/Style_RadioButton_Titanium.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

                resourceDictionary = LoadComponent(new Uri(@"/Resources/UC_Page_MacroEditor_Titanium.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

                resourceDictionary = LoadComponent(new Uri(@"/Resources/UC_Page_ShowAll_Titanium.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

                resourceDictionary = LoadComponent(new Uri(@"/Resources/UC_Page_Smart_Titanium.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

                resourceDictionary = LoadComponent(new Uri(@"/Resources/Window_Setting_Titanium.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);
            }
            catch
            {
                // Any failed load lands here. Dictionaries merged before the failure are not
                // removed, so the Gaming set is added on top of them. Current_Style becomes
                // GamingAPP while the files come from the Gaming folder, and a failure inside this
                // fallback is not caught here.
                DataCenter.Current_Style = "GamingAPP";
                resourceDictionary = LoadComponent(new Uri(@"/Resources/Theme/Gaming/Classic.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

                resourceDictionary = LoadComponent(new Uri(@"/Resources/Theme/Gaming/GamingAPP.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

                resourceDictionary = LoadComponent(new Uri(@"/Resources/Style_ComboBox_1.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

                resourceDictionary = LoadComponent(new Uri(@"/Resources/Style_NumericControl.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

                resourceDictionary = LoadComponent(new Uri(@"/Resources/Style_RadioButton_1.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

                resourceDictionary = LoadComponent(new Uri(@"/Resources/UC_Page_Hotkeys.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

                resourceDictionary = LoadComponent(new Uri(@"/Resources/UC_Page_MacroEditor.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

                resourceDictionary = LoadComponent(new Uri(@"/Resources/UC_Page_ShowAll.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

                resourceDictionary = LoadComponent(new Uri(@"/Resources/UC_Page_Smart.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

                resourceDictionary = LoadComponent(new Uri(@"/Resources/Window_Setting.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary;
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Sets dScaling from the primary screen's pixel width alone: below 1024 gives 0.3, 1024
        /// through 1920 gives 0.5, and above 1920 gives 0.6, so a 2560-wide screen gives 0.6.
        /// </summary>
        public static void GetResolutionAndDpi(System.Windows.Media.Visual visual)
        {

            PresentationSource source = System.Windows.PresentationSource.FromVisual(visual);

            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width < 1024)
                dScaling = 0.3;
            else if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width >= 1024 && System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width <= 1920)
                dScaling = 0.5;
            else
                dScaling = 0.6;
        }
        /// <summary>
        /// Clears the merged dictionaries so that only those loaded here remain, then continues
        /// only with exactly one argument. One argument X sets sMode to X, while no arguments or
        /// two arguments shut the application down.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Application.Current.Resources.MergedDictionaries.Clear();

            if (e.Args != null && e.Args.Length == 1)
            {
                sMode = e.Args[0];

                //讀取語系檔
                if (Set_Language_Dictionary() == true && Set_GUI_Dictionary() == true)
                {
                    // The main window is created after both dictionary sets are merged, so its
                    // resource lookups find them.
                    DataCenter._MainWindow = new MainWindow();
                    DataCenter._MainWindow.Show();
                }
                else
                {
                    Current.Shutdown();
                }
            }
            else
            {
                //if sMmode is Invalid,Close the program and Ignore all operations.
                //Ignore all operations.
                Current.Shutdown();
            }
        }

    }
}
