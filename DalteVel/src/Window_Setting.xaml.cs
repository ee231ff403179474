/*
 * Dialog for setting the recorder's start and stop hotkeys. Each key press in a hotkey box
 * rebuilds its text, such as 'Ctrl + Shift + F5', and a key-up that leaves only modifiers clears
 * the box. Save refuses identical texts. Otherwise it splits each non-empty text into key names
 * for DataCenter.RecStartKeys or RecStopKeys, writes both keys to the options INI file and hides
 * the window. Close and Cancel just set the status to Iddle and hide it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Resources;
using Microsoft.Win32;
using Keys = System.Windows.Forms.Keys;

using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

namespace DalteVel
{
    /// <summary>
    /// Window_Setting.xaml 的互動邏輯
    /// </summary>
    public partial class Window_Setting : Window
    {
        public Window_Setting()
        {
            InitializeComponent();
        }

        #region 程式事件

        /// <summary>
        /// Keeps the dialog above other windows and out of the taskbar.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Topmost = true;
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// DragMove requires the left mouse button to be down, which holds inside this handler.
        /// </summary>
        private void ThumbTop_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }
 

        #endregion

        #region 按鈕事件

        #region 關閉(CLOSE) 按鈕

        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            DataCenter.Status = DataCenter.StatusFlag.Iddle;
            // Hides rather than closes, so the same window object can still be shown again.
            this.Hide();
        }
        #endregion

        #region 取消(CANCEL) 按鈕

        private void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            DataCenter.Status = DataCenter.StatusFlag.Iddle;
            this.Hide();
        }
        #endregion

        #region 存檔(SAVE) 按鈕

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            string[] Separators, _HotKeys;
            int i;

            // Equal texts are refused with a message and nothing is saved, which includes the case
            // where both boxes are empty.
            if (TextBox_StartHotkey.Text == TextBox_StopHotkey.Text)
            {
                System.Windows.MessageBox.Show((string)FindResource("ML_AlreadySet"), DataCenter._MainWindow.Title, MessageBoxButton.OK);
            }
            else
            {

                // Splitting on spaces and '+' with empty entries removed turns 'Ctrl + Alt + F5'
                // into Ctrl, Alt and F5; Press gets one false flag per key.
                Separators = new string[2] { " ", "+" };

                if (TextBox_StartHotkey.Text.Length > 0)
                {
                    DataCenter.Recorder_StartKey = TextBox_StartHotkey.Text;

                    _HotKeys = TextBox_StartHotkey.Text.Split(Separators, StringSplitOptions.RemoveEmptyEntries);
                    DataCenter.RecStartKeys.HotKey = new string[_HotKeys.Length];
                    DataCenter.RecStartKeys.Press = new bool[_HotKeys.Length];
                    for (i = 0; i < _HotKeys.Length; i++)
                    {
                        DataCenter.RecStartKeys.HotKey[i] = _HotKeys[i];
                        DataCenter.RecStartKeys.Press[i] = false;
                    }
                }

                if (TextBox_StopHotkey.Text.Length > 0)
                {
                    DataCenter.Recorder_StopKey = TextBox_StopHotkey.Text;

                    _HotKeys = TextBox_StopHotkey.Text.Split(Separators, StringSplitOptions.RemoveEmptyEntries);
                    DataCenter.RecStopKeys.HotKey = new string[_HotKeys.Length];
                    DataCenter.RecStopKeys.Press = new bool[_HotKeys.Length];
                    for (i = 0; i < _HotKeys.Length; i++)
                    {
                        DataCenter.RecStopKeys.HotKey[i] = _HotKeys[i];
                        DataCenter.RecStopKeys.Press[i] = false;
                    }
                }

                INIFile INI = new INIFile(DataCenter.OptionFile);
                // An empty box keeps the saved keys as it keeps those in memory.
                INI.Write("Record", "StartKey", DataCenter.Recorder_StartKey);
                INI.Write("Record", "StopKey", DataCenter.Recorder_StopKey);

                DataCenter.Status = DataCenter.StatusFlag.Iddle;
                this.Hide();
            }
        }
        #endregion
        #endregion
        #region TextBox_PreviewMouseRightButtonUp
        /// <summary>
        /// Marks the right-button release as handled so the TextBox does not act on it.
        /// </summary>
        private void TextBox_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        #endregion
        #region TextBox_PreviewKeyDown
        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            Keys Tmp;
            // With Alt held, WPF reports Key.System and puts the real key in SystemKey, so that
            // key is converted instead.
            if (e.Key == Key.System)
            {
                //KeyInterop.VirtualKeyFromKey 函式:
                //將 Key enumeration 值轉換成對應的虛擬索引鍵值
                Tmp = (Keys)KeyInterop.VirtualKeyFromKey(e.SystemKey);
            }
            else
            {
                //KeyInterop.VirtualKeyFromKey 函式:
                //將 Key enumeration 值轉換成對應的虛擬索引鍵值
                Tmp = (Keys)KeyInterop.VirtualKeyFromKey(e.Key);
            }

            (sender as TextBox).Text = "";

            // The text is rebuilt on every press, with modifiers in the fixed order Ctrl, Alt,
            // Shift. For example, Ctrl+Shift+F5 gives 'Ctrl + Shift + ' followed by
            // GetHotKeyString of F5.
            if (Keyboard.Modifiers.ToString().IndexOf("Control") >= 0)
                (sender as TextBox).Text += "Ctrl + ";
            if (Keyboard.Modifiers.ToString().IndexOf("Alt") >= 0)
                (sender as TextBox).Text += "Alt + ";
            if (Keyboard.Modifiers.ToString().IndexOf("Shift") >= 0)
                (sender as TextBox).Text += "Shift + ";
            // Backspace, Delete, Space and Apps clear the box. Keys from LShiftKey to
            // LaunchApplication2, which include the modifier keys themselves, and the keys listed
            // below add no name, so pressing Ctrl alone leaves 'Ctrl + '.
            if (Tmp.ToString().Equals("Back") == true || Tmp.ToString().Equals("Delete") || Tmp.ToString().Equals("Space") || Tmp.ToString().Equals("Apps"))
            {
                (sender as TextBox).Text = string.Empty;
            }
            else if (!(Tmp >= Keys.LShiftKey && Tmp <= Keys.LaunchApplication2) &&
                !(Tmp.ToString().Equals("Escape") || Tmp.ToString().Equals("Apps") ||
                Tmp.ToString().Equals("LWin") || Tmp.ToString().Equals("RWin") ||
                Tmp.ToString().Equals("Tab") || Tmp.ToString().Equals("PrintScreen") ||
                Tmp.ToString().Equals("Return") || Tmp.ToString().Equals("Space") ||
                Tmp.ToString().Equals("None")))
            {
                (sender as TextBox).Text += DataCenter.GetHotKeyString(Tmp.ToString());
            }

            (sender as TextBox).CaretIndex = (sender as TextBox).Text.Length;

            // Handled so that the pressed key is not typed into the box.
            e.Handled = true;
        }
        #endregion

        #region TextBox_PreviewKeyUp
        private void TextBox_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Clears text ending in '+ ', meaning only modifiers were entered. 'Ctrl + ' has its
            // last '+' at index 5 with length 7, so it is cleared, while 'Ctrl + F5' with length 9
            // is kept.
            if ((sender as TextBox).Text.IndexOf("+") >= 0 &&
                (sender as TextBox).Text.LastIndexOf("+") == (sender as TextBox).Text.Length - 2)
            {
                (sender as TextBox).Text = "";
                e.Handled = true;
            }
        }

        #endregion

    }
}
