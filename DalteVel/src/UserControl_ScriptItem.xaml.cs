/*
 * Code-behind for one entry in the script list. Focus changes swap its background image and enable
 * or disable the Edit and Delete buttons on the macro page, and its Tag is the item's index into
 * DataCenter.List_Script. The check box writes the script's Enable flag to its .Q file, and a
 * double-click opens the macro editor once an item has recorded focus.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows;

namespace DalteVel
{
    /// <summary>
    /// UserControl_ScriptItem.xaml 的互動邏輯
    /// </summary>
    public partial class UserControl_ScriptItem : UserControl
    {
        public UserControl_ScriptItem()
        {
            InitializeComponent();
        }

        #region UserControl_ScriptItem - Handles **ONLY**

        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            // Acts only when the routed event's source is a script item rather than a child
            // element inside it; Tag must be set, because its string becomes FocusIndex.
            UserControl_ScriptItem _UC = e.Source as UserControl_ScriptItem;
            if (_UC != null)
            {
                DataCenter.FocusItem = "ScriptList";
                DataCenter.FocusIndex = this.Tag.ToString();
                Canvas_BG.ImageSource = (ImageSource)FindResource("BG_Script_down");
                DataCenter._UC_Page_MacroGenie.Button_Edit.IsEnabled = true;
                DataCenter._UC_Page_MacroGenie.Button_Delete.IsEnabled = true;
            }
        }

        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            UserControl_ScriptItem _UC = e.Source as UserControl_ScriptItem;
            if (_UC != null)
            {
                Canvas_BG.ImageSource = (ImageSource)FindResource("BG_Script_default");
                // While ClickEdit or ClickDelete is set, the buttons stay enabled when focus
                // leaves the item.
                if (DataCenter.ClickEdit == false && DataCenter.ClickDelete == false)
                {
                    DataCenter._UC_Page_MacroGenie.Button_Edit.IsEnabled = false;
                    DataCenter._UC_Page_MacroGenie.Button_Delete.IsEnabled = false;
                }
            }
        }

        private void Label_Start_Hotkey_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 1)
            {
                Canvas_BG.ImageSource = (ImageSource)FindResource("BG_Script_down");
            }
        }

        private void CheckBox_Valid_Click(object sender, RoutedEventArgs e)
        {
            string FileName = DataCenter.ScriptDirectory;

            // The index is this item's Tag, whether or not the item holds focus.
            FileName += DataCenter.List_Script[Convert.ToInt32(this.Tag)].FileName + ".Q";
            INIFile INI = new INIFile(FileName);
            // Writes 1 or 0 under [General] Enable in ScriptDirectory plus FileName plus .Q, taken
            // from the list entry's IsSelected.
            INI.Write("General", "Enable", DataCenter.List_Script[Convert.ToInt32(this.Tag)].IsSelected == true ? "1" : "0");

        }

        #endregion

        #region Control Button

        private void Button_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            // Opens the editor only after a script item has recorded focus and an index; otherwise
            // it clears both focus values.
            if (DataCenter.FocusItem.Equals("ScriptList") && DataCenter.FocusIndex.Equals("") == false)
            {
                UC_Page_MacroEditor.Open();
            }
            else
            {
                DataCenter.FocusItem = string.Empty;
                DataCenter.FocusIndex = string.Empty;
            }
        }
        #endregion
    }
}
