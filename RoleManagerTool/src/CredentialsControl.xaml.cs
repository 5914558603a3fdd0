using System.Windows;
using System.Windows.Controls;

namespace RoleManagerTool
{
    /// <summary>
    /// User name and password for signing in to a device.
    /// </summary>
    public partial class CredentialsControl : UserControl
    {
        public CredentialsControl()
        {
            InitializeComponent();
        }

        public string UserName
        {
            get { return txt_username.Text; }
        }

        public string Pwd
        {
            get { return txt_password.Password; }
        }

        /// <summary>
        /// True shows the "invalid user name or password" text; typing hides it again.
        /// </summary>
        public bool Error
        {
            set { txt_error.Visibility = value ? Visibility.Visible : Visibility.Hidden; }
        }

        /// <summary>
        /// Clears both fields.
        /// </summary>
        public void Reset()
        {
            txt_username.Text = "";
            txt_password.Password = "";
            Error = false;
        }

        private void txt_credentials_Changed(object sender, RoutedEventArgs e)
        {
            Error = false;
        }
    }
}
