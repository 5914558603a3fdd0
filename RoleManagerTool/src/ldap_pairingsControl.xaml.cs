/*
 * Manages one WPF property/value pair of text boxes that show resource placeholder text while
 * empty. The focus handlers swap that placeholder in and out, styling it italic dark gray and real
 * input normal black. Each TextChanged handler raises PropertyChanged only when neither the new
 * text nor the previously recorded text matches the placeholder, then records the current text. As
 * a result, swapping the placeholder in or out is not reported as an edit. Mouse handlers forward
 * add and delete clicks as events, and the two bool setters only switch visual states.
 */
using System.ComponentModel;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace RoleManagerTool
{
    public partial class ldap_pairingsControl : UserControl
    {
        private string propertyText = RoleManagerTool.Resources.LDAPPAIR_PROPERTIES;
        private string propertyValueText = RoleManagerTool.Resources.LDAPPAIR_VALUES;

        /// <summary>
        /// These fields hold each box's text from its previous TextChanged. They start as the
        /// placeholder, so a change away from placeholder text is not reported.
        /// </summary>
        private string old_propertyText = RoleManagerTool.Resources.LDAPPAIR_PROPERTIES;
        private string old_propertyValueText = RoleManagerTool.Resources.LDAPPAIR_VALUES;

        public bool IsReadOnly
        {
            set
            {
                // Both setters map false to the "Edit" state, so whichever setter runs last
                // decides the state.
                if (value == true)
                    VisualStateManager.GoToState(this, "ReadOnly", true);
                else
                    VisualStateManager.GoToState(this, "Edit", true);
            }
        }

        public bool IsOnlyOne
        {
            set
            {
                if (value == true)
                    VisualStateManager.GoToState(this, "Edit_one", true);
                else
                    VisualStateManager.GoToState(this, "Edit", true);
            }
        }

        public string Property
        {
            get { return txt_property.Text; }

            set
            {
                // Null or empty input is ignored and leaves the current text, including a
                // placeholder, in place.
                if (!String.IsNullOrEmpty(value))
                {
                    this.txt_property.Text = value;
                    // Reuses the focus handler with null args to restore normal styling. The text
                    // is cleared only if it equals the placeholder, ignoring case.
                    txt_ldap_GotFocus(this.txt_property, null);
                }
            }
        }

        public string Value
        {
            get { return txt_value.Text; }

            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    this.txt_value.Text = value;
                    txt_ldap_GotFocus(this.txt_value, null);
                }
            }
        }

        public delegate void LDAPPairEventHander(object sender, EventArgs e);

        public event LDAPPairEventHander AddClicked;
        public event LDAPPairEventHander DeleteClicked;
        public event PropertyChangedEventHandler PropertyChanged;

        public ldap_pairingsControl()
        {
            InitializeComponent();
        }

        private void txt_ldap_GotFocus(object sender, RoutedEventArgs e)
        {
            // The sender must be a TextBox. The branch is chosen by whether the box's name
            // contains the given fragment.
            TextBox target = sender as TextBox;
            target.FontStyle = FontStyles.Normal;
            target.Foreground = new SolidColorBrush(Colors.Black);
            if (target.Name.Contains("txt_property"))
            {
                if (target.Text.Equals(RoleManagerTool.Resources.LDAPPAIR_PROPERTIES, StringComparison.CurrentCultureIgnoreCase))
                    target.Text = "";
            }
            else if (target.Name.Contains("txt_value"))
            {
                if (target.Text.Equals(RoleManagerTool.Resources.LDAPPAIR_VALUES, StringComparison.CurrentCultureIgnoreCase))
                    target.Text = "";
            }
        }

        private void txt_ldap_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox target = sender as TextBox;
            // Only an empty box gets its placeholder back. That assignment fires TextChanged,
            // where the placeholder match suppresses PropertyChanged.
            if (target.Text.Length <= 0)
            {
                target.FontStyle = FontStyles.Italic;
                target.Foreground = new SolidColorBrush(Colors.DarkGray);
                if (target.Name.Contains("txt_property"))
                {
                    target.Text = RoleManagerTool.Resources.LDAPPAIR_PROPERTIES;
                }
                else if (target.Name.Contains("txt_value"))
                {
                    target.Text = RoleManagerTool.Resources.LDAPPAIR_VALUES;
                }
            }
        }

        private void CreateStackPairing(object sender, MouseButtonEventArgs e)
        {
            if (AddClicked != null)
            {
                // The control itself is passed as sender, so a listener can tell which pair was
                // clicked.
                AddClicked(this, new EventArgs());
            }
        }

        private void DeleteStackPairing(object sender, MouseButtonEventArgs e)
        {
            if (DeleteClicked != null)
            {
                DeleteClicked(this, new EventArgs());
            }
        }

        //Focuse to textbox
        public void SetFocus()
        {
            this.txt_property.Focus();
        }

        private void txt_property_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (EnabledSaveOnTextChangeFilters(txt_property.Text, propertyText, old_propertyText))
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Property"));
            }

            // Updated whether or not the event fired, so the next change is compared against this
            // text.
            old_propertyText = txt_property.Text;
        }

        private void txt_value_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (EnabledSaveOnTextChangeFilters(txt_value.Text, propertyValueText, old_propertyValueText))
            {
                // The value box also reports the name "Property", so listeners cannot tell which
                // box changed.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Property"));
            }

            old_propertyValueText = txt_value.Text;
        }



        private bool EnabledSaveOnTextChangeFilters(string changedText, string compareString, string oldValue)
        {
            // Example: focus clears the placeholder to "", and this returns false because the old
            // text matches. Typing "c" then gives old "" and new "c", so it returns true.
            if (oldValue.Equals(compareString, StringComparison.CurrentCultureIgnoreCase) ||
               changedText.Equals(compareString, StringComparison.CurrentCultureIgnoreCase))
            {
                return false;
            }
            return true;
        }
    }
}
