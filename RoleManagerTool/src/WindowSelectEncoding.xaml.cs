namespace RoleManagerTool
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using System.Configuration;

    /// <summary>
    /// Window for selecting an encoding.
    /// </summary>
    public partial class WindowSelectEncoding : Window
    {
        /// <summary>
        /// Initializes a new instance of the WindowSelectEncoding class.
        /// </summary>
        public WindowSelectEncoding()
        {
            // The XAML wires LayoutRoot1's Loaded event, so the combo is filled only after this
            // call builds the element tree.
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the selected encoding.
        /// </summary>
        public string SelectedEncoding { get; set; }

        /// <summary>
        /// Event handler.
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event data.</param>
        private void LayoutRoot1_Loaded(object sender, RoutedEventArgs e)
        {
            System.Collections.Specialized.NameValueCollection appSettings = ConfigurationManager.AppSettings;
            // Returns null when the key is absent; the list then stays empty and OK stays
            // disabled.
            string lst_encoding = appSettings.Get("SupportedEncoding");
            // Clears any items so a repeated Loaded event does not add duplicates.
            combo_encoding.Items.Clear();            
            if (lst_encoding != null)
            {
                // Entries are taken verbatim: "a;;b" yields an empty middle item, and a trailing
                // ';' adds an empty last one.
                string[] lst = lst_encoding.Split(';');
                foreach (string s in lst)
                {
                    combo_encoding.Items.Add(s);                    
                }
                // Choosing index 0 raises SelectionChanged, which enables OK and sets
                // SelectedEncoding without user action.
                if (combo_encoding.Items.Count > 0)
                    combo_encoding.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Event handler.
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event data.</param>
        private void combo_encoding_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, such as after the Clear above.
            if (combo_encoding.SelectedIndex < 0)
            {
                this.btn_ok.IsEnabled = false;
            }
            else
            {
                this.btn_ok.IsEnabled = true;
                // SelectedEncoding keeps its last value when the selection is lost; only btn_ok's
                // state changes.
                this.SelectedEncoding = combo_encoding.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Event handler.
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event data.</param>
        private void btn_ok_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window shown with ShowDialog and returns true to the
            // caller.
            this.DialogResult = true;
        }

        /// <summary>
        /// Event handler.
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event data.</param>
        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
