/*
 * Shows either a single save button or a split mode with a drop-down. Setting SaveOnly switches
 * between the two visual states. The button click and the two drop-down picks are forwarded to
 * three separate events.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RoleManagerTool
{
    public partial class SplitModeButton : UserControl
    {
        public event RoutedEventHandler SaveClicked;
        public event EventHandler SaveNewClicked;
        public event EventHandler SaveDuplicateClicked;

        /// <summary>
        /// The field starts as true, but no visual state is applied until the SaveOnly setter runs,
        /// so the state from the XAML applies until then.
        /// </summary>
        private bool _saveOnly = true;
        public bool SaveOnly
        {
            get
            {
                return _saveOnly;
            }
            set
            {
                _saveOnly = value;
                if (value)
                {
                    VisualStateManager.GoToState(this, "show_save", false);
                }
                else
                {
                    VisualStateManager.GoToState(this, "show_splitmode", false);
                }
            }
        }

        public SplitModeButton()
        {
            InitializeComponent();

        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (SaveClicked != null) SaveClicked(sender, e);
        }

        private void comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboBox.SelectedIndex == 0)
            {
                if (SaveNewClicked != null) SaveNewClicked(sender, e);
                // Resetting to -1 lets the same entry be picked again. The SelectionChanged event
                // this raises has index -1, which matches neither branch, so nothing is raised
                // twice.
                comboBox.SelectedIndex = -1;
            }
            else if (comboBox.SelectedIndex == 1)
            {
                if (SaveDuplicateClicked != null) SaveDuplicateClicked(sender, e);
                comboBox.SelectedIndex = -1;
            }
        }
    }
}
