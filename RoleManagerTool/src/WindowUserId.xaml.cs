/*
 * A dialog for editing one integer user ID, returned through UserID and DialogResult. Key
 * filtering and text clamping keep the box to digits in 1..10000. OK parses the text again and
 * shows an error and a shake if parsing fails or the value is already in the supplied list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;

#pragma warning disable 1591

namespace RoleManagerTool
{
    public partial class WindowUserId : Window
    {
        /// <summary>
        /// Starts empty, so with the parameterless constructor no ID counts as taken.
        /// </summary>
        private List<int> _allUsersId = new List<int>();

        public int UserID { get; set; }

        public WindowUserId()
        {
            InitializeComponent();

            Focus();
        }

        public WindowUserId(int userId, List<int> allUserId)
        {
            UserID = userId;
            _allUsersId = allUserId;
            InitializeComponent();
            // Set after InitializeComponent, because txt_id only exists from then on.
            txt_id.Text = UserID.ToString();
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void btn_ok_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Throws on non-numeric or out-of-range text, which lands in the catch below.
                UserID = Convert.ToInt32(txt_id.Text);

                if (_allUsersId.Contains(UserID) == true)
                {
                    cnv_userid_error.Visibility = Visibility.Visible;
                    txt_errorUserId.Text = RoleManagerTool.Resources.ERROR_USERID_EXIST;
                    VisualEffects2D.Shake(WindowTranslateTransform, -10);
                }
                else
                {
                    DialogResult = true;
                    Close();
                }
            }
            catch
            {
                cnv_userid_error.Visibility = Visibility.Visible;
                txt_errorUserId.Text = RoleManagerTool.Resources.ERROR_USERID_INVALID;
                VisualEffects2D.Shake(WindowTranslateTransform, -10);
            }
        }

        private void txt_userid_PreviewKeyDown(object sender, KeyEventArgs e)
            {
                    // Handled = true swallows the key, so letters, space, numpad operators, OEM
                    // punctuation and anything typed while Shift is held never reach the box.
                    if ((e.Key >= Key.A && e.Key <= Key.Z)
                        || e.Key == Key.Space
                        || (e.Key >= Key.Multiply && e.Key <= Key.Divide)
                        || (e.Key >= Key.OemSemicolon && e.Key <= Key.Oem102)
                        || Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                    {
                        e.Handled = true;
                    }
                
                    else if (txt_id.Text.Length >= 5)
                    {
                        if ((e.Key >= Key.D0 && e.Key <= Key.D9) ||
                            (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))
                        {
                            int value = 0;
                            bool success = Int32.TryParse(txt_id.Text, out value);

                            if (!(success && value == 10000))
                            {
                                e.Handled = true;
                            }
                        }
                    }
            }

        // Text change
        private void txt_id_TextChanged(object sender, TextChangedEventArgs e)
        {
            // An empty box disables OK so that the click handler is not run with empty text.
            if (txt_id.Text == "")
            {
                btn_ok.IsEnabled = false;
            }
            else
            {
                btn_ok.IsEnabled = true;
                int value = 0;

                bool success = Int32.TryParse(txt_id.Text, out value);

                if (success)
                {
                    // Clamps parsed values to 1..10000, so 0 becomes "1" and 20000 becomes
                    // "10000".
                    if (value < 1)
                    {
                        txt_id.Text = "1";
                    }
                    else if (value > 10000)
                    {
                        txt_id.Text = "10000";
                    }
                    // Moves the caret to the end, since assigning Text leaves it at the start.
                    txt_id.Select(txt_id.Text.Length, 0);
                }
            }
        }
    }
}
