using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace DalteVel
{
    /// <summary>
    /// The editor page, showing one script of List_Script.
    /// </summary>
    public partial class UC_Page_MacroEditor : UserControl
    {
        public UC_Page_MacroEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the editor on the script of FocusIndex in place of the script list.
        /// </summary>
        public static void Open()
        {
            DataCenter.Status = DataCenter.StatusFlag.Stop;
            DataCenter._UC_Page_MacroEditor = new UC_Page_MacroEditor();
            DataCenter._UC_Page_MacroEditor.Reload(Convert.ToInt32(DataCenter.FocusIndex));

            DataCenter._MainWindow.Canvas_Main.Height = 655;
            DataCenter._MainWindow.Canvas_LuckTab.Visibility = Visibility.Visible;
            DataCenter._MainWindow.Canvas_Sub.Children.Clear();
            DataCenter._MainWindow.Canvas_Sub.Children.Add(DataCenter._UC_Page_MacroEditor);
        }

        /// <summary>
        /// Loads the .Q file of List_Script[iIndex]: its name and its text.
        /// </summary>
        public void Reload(int iIndex)
        {
            Label_ScriptName.Content = DataCenter.List_Script[iIndex].FileName;
            TextBox_Script.Text = File.ReadAllText(DataCenter.ScriptDirectory + DataCenter.List_Script[iIndex].FileName + ".Q");
        }
    }
}
