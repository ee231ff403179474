using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DalteVel
{
    /// <summary>
    /// The script list page: one UserControl_ScriptItem per .Q script of ScriptDirectory, with
    /// Edit and Delete for the focused item and the button that opens the hotkey dialog.
    /// </summary>
    public partial class UC_Page_MacroGenie : UserControl
    {
        private Window_Setting _Window_Setting;

        public UC_Page_MacroGenie()
        {
            InitializeComponent();
            Reload();
        }

        /// <summary>
        /// Fills List_Script and the page from ScriptDirectory. Each item's Tag is its list index
        /// and its DataContext the list entry, whose IsSelected is the file's [General] Enable.
        /// </summary>
        public void Reload()
        {
            Directory.CreateDirectory(DataCenter.ScriptDirectory);
            DataCenter.List_Script.Clear();
            StackPanel_Script.Children.Clear();

            foreach (string sFile in Directory.GetFiles(DataCenter.ScriptDirectory, "*.Q"))
            {
                DataCenter.ScriptInfo _Script = new DataCenter.ScriptInfo();
                _Script.FileName = Path.GetFileNameWithoutExtension(sFile);
                _Script.IsSelected = new INIFile(sFile).Read("General", "Enable") == "1";

                // A UserControl takes no focus by itself: the item is made focusable and focused
                // on a press, so that its GotFocus marks it as the selected script.
                UserControl_ScriptItem _UC = new UserControl_ScriptItem();
                _UC.Tag = DataCenter.List_Script.Count;
                _UC.DataContext = _Script;
                _UC.Focusable = true;
                _UC.PreviewMouseLeftButtonDown += (sender, e) => (sender as UIElement).Focus();

                DataCenter.List_Script.Add(_Script);
                StackPanel_Script.Children.Add(_UC);
            }
        }

        private void Button_Edit_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DataCenter.ClickEdit = true;
        }

        private void Button_Delete_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DataCenter.ClickDelete = true;
        }

        private void Button_Edit_Click(object sender, RoutedEventArgs e)
        {
            DataCenter.ClickEdit = false;
            UC_Page_MacroEditor.Open();
        }

        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            DataCenter.ClickDelete = false;
            File.Delete(DataCenter.ScriptDirectory + DataCenter.List_Script[Convert.ToInt32(DataCenter.FocusIndex)].FileName + ".Q");
            DataCenter.FocusItem = string.Empty;
            DataCenter.FocusIndex = string.Empty;
            Button_Edit.IsEnabled = false;
            Button_Delete.IsEnabled = false;
            Reload();
        }

        private void Button_Setting_Click(object sender, RoutedEventArgs e)
        {
            // One dialog, owned by the main window so that it closes with it; its Save, Cancel and
            // Close hide it and set the status back to Iddle. Once the window itself is closed
            // (Alt+F4), the next click makes a new one.
            if (_Window_Setting == null)
            {
                _Window_Setting = new Window_Setting();
                _Window_Setting.Owner = DataCenter._MainWindow;
                _Window_Setting.Closed += delegate { _Window_Setting = null; };
            }
            DataCenter.Status = DataCenter.StatusFlag.Stop;
            _Window_Setting.ShowDialog();
        }
    }
}
