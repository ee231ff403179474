using System.Windows;

namespace DalteVel
{
    /// <summary>
    /// The main window: Canvas_Sub holds the page shown, the script list at start.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            DataCenter._UC_Page_MacroGenie = new UC_Page_MacroGenie();
            Canvas_Sub.Children.Add(DataCenter._UC_Page_MacroGenie);
        }
    }
}
