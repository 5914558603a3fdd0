/*
 * A WinForms dialog lists the given cultures by display name, preselects the current UI culture's
 * name, and can show a custom title, label text and an image loaded asynchronously. When the user
 * changes the selection while the form is visible, the matching culture goes to the callback and
 * the dialog result becomes Yes, which closes the dialog when shown modally. Closing it any other
 * way gives No.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ResourceHelpers
{
    /// <summary>
    /// this dialog is aimed to be shown on large applications at the start. Due to some problem the
    /// resources cannot be loaded (can be CD-driven applications, where CD is unintentionally removed)
    /// we decided to let user to configure the language.
    /// </summary>
    internal class LanguageSelectDlg : Form
    {
        private IEnumerable<CultureInfo> _cultures;
        private Action<CultureInfo> _langSelected;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="cultures">list of cultures to be shown in the combobox</param>
        /// <param name="langSelected">the action to do when new language is selected</param>
        /// <param name="imagePath">the path to the picture to show at the dialog top area</param>
        public LanguageSelectDlg(IEnumerable<CultureInfo> cultures, Action<CultureInfo> langSelected, string imagePath = null, string title = null, string label = null)
        {
            InitializeComponent();
            _cultures = cultures;
            _langSelected = langSelected;
            // Combo positions match the order of cultures, so that sequence must enumerate in the
            // same order each time it is read.
            langCombo.DataSource = cultures.Select(ci => ci.DisplayName).ToList();
            langCombo.SelectedItem = Thread.CurrentThread.CurrentUICulture.DisplayName;
            if (title != null)
            {
                Text = title;
            }

            if (imagePath != null)
            {
                splashPic.LoadAsync(imagePath);
            }

            if (label!=null)
            {
                lSelect.Text = label;
            }
        }

        private void langCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Binding and preselecting in the constructor raise this event before the form is
            // shown; this check keeps those from invoking the callback or closing the dialog.
            if (!Visible)
            {
                return;
            }
            var index = langCombo.SelectedIndex;
            if (index >= 0)
            {
                // The index is a position in the display-name list, so the cultures are
                // materialised again to pick the same position.
                _langSelected(_cultures.ToArray()[index]);
            }
            // Set even when the index is -1.
            DialogResult = DialogResult.Yes;
        }

        private void LanguageSelectDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closed without choosing a language; keeps the Yes set when one was chosen.
            if (DialogResult != DialogResult.Yes)
                DialogResult = DialogResult.No;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.langCombo = new System.Windows.Forms.ComboBox();
            this.lSelect = new System.Windows.Forms.Label();
            this.splashPic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.splashPic)).BeginInit();
            this.SuspendLayout();
            this.langCombo.FormattingEnabled = true;
            this.langCombo.Location = new System.Drawing.Point(182, 95);
            this.langCombo.Name = "langCombo";
            this.langCombo.Size = new System.Drawing.Size(269, 21);
            this.langCombo.TabIndex = 0;
            this.langCombo.SelectedIndexChanged += new System.EventHandler(this.langCombo_SelectedIndexChanged);
            this.lSelect.AutoSize = true;
            this.lSelect.Location = new System.Drawing.Point(12, 98);
            this.lSelect.Name = "lSelect";
            this.lSelect.Size = new System.Drawing.Size(159, 13);
            this.lSelect.TabIndex = 2;
            this.lSelect.Text = "Please choose language to use:";
            this.splashPic.Location = new System.Drawing.Point(13, 13);
            this.splashPic.Name = "splashPic";
            this.splashPic.Size = new System.Drawing.Size(438, 64);
            this.splashPic.TabIndex = 3;
            this.splashPic.TabStop = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(463, 130);
            this.Controls.Add(this.splashPic);
            this.Controls.Add(this.lSelect);
            this.Controls.Add(this.langCombo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanguageSelectDlg";
            this.Text = "Language Selection";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LanguageSelectDlg_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.splashPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private ComboBox langCombo;
        private Label lSelect;
        private PictureBox splashPic;
    }
}
