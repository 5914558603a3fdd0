using System.Globalization;
using System.Windows;

namespace RoleManagerTool
{
    /// <summary>
    /// Lets the user pick the UI language among the cultures installed beside the program.
    /// </summary>
    public partial class LangSelect : Window
    {
        public LangSelect()
        {
            DataContext = new LangSelectViewModel();
            InitializeComponent();
        }

        public CultureInfo SelectedCulture
        {
            get { return (DataContext as LangSelectViewModel).SelectedCulture; }
        }

        private void btn_ok_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
