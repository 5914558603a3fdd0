/*
 * Start dialog that lets the user begin a new project, pick a .rpf file through an open-file
 * dialog, or choose one from a recently used list supplied by the main window business logic. Each
 * accepting path clears _close, sets DialogResult to true and closes, with ProjectFile holding the
 * chosen full path when a file was opened. Any other close is turned into DialogResult false by
 * Window_Closing. Recent entries whose file no longer exists are dropped from both the list and
 * the business logic.
 */
using MidaTra.RoleManagerTool.BusinessLayer;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace RoleManagerTool
{
    /// <summary>
    /// Interaction logic for StartPage.xaml
    /// </summary>
    public partial class StartPage : Window
    {
        public string ProjectFile { get; set; }

        /// <summary>
        /// While true, Window_Closing treats the close as a cancel; accepting paths clear it before
        /// Close so their DialogResult of true stands.
        /// </summary>
        private bool _close = true;

        private MainWindowBusinessLogic _mainWindowBusLogic =
             BusinessLogicFactory.GetMainWindowBusinessLogic() as MainWindowBusinessLogic;

        public StartPage()
        {
            this.InitializeComponent();
            syncMruList();
        }

        private void btn_New_Click(object sender, RoutedEventArgs e)
        {
            // A new project leaves ProjectFile as it is, so only the open paths set it.
            this._close = false;
            this.DialogResult = true;
            this.Close();
        }

        private void btn_Open_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();

            //prompt to open project file
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog.DefaultExt = ".rpf";
            openFileDialog.Filter = RoleManagerTool.Resources.DLG_FILTER_PRJFILE + "|*.rpf";

            if (openFileDialog.ShowDialog() == true)
            {
                processOpen(new FileInfo(openFileDialog.FileName));
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (this._close)
            { this.DialogResult = false; }
        }

        private void processOpen(FileInfo fi)
        {
            // Rejects missing files and any extension other than .rpf; ToLower lets "Plan.RPF"
            // pass.
            if (!fi.Exists || fi.Extension.ToLower() != ".rpf")
            {
                VisualEffects2D.Shake(this.WindowTranslateTransform, -10);
                MessageBox.Show(RoleManagerTool.Resources.ERROR_OPENFILE, RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            this.ProjectFile = fi.FullName;
            this._close = false;
            this.DialogResult = true;
            this.Close();
        }

        private void syncMruList()
        {
            this.recentList.Items.Clear();
            foreach (string mru in this._mainWindowBusLogic.MruPaths)
            {
                FileInfo fi = new FileInfo(mru);
                ListBoxItem newItem = new ListBoxItem() { Content = mru };
                // Selecting an entry acts like a click; the selection is cleared at once so the
                // same entry can be picked again.
                newItem.Selected += delegate(object sender, RoutedEventArgs args)
                {
                    ListBoxItem item = args.Source as ListBoxItem;
                    item.IsSelected = false;
                    FileInfo file = new FileInfo(item.Content as string);
                    if (file.Exists)
                    {
                        processOpen(file);
                    }
                    else
                    {
                        VisualEffects2D.Shake(this.WindowTranslateTransform, -10);
                        MessageBox.Show(RoleManagerTool.Resources.ERROR_OPENFILE_RENAMED_MOVED_DELETED, RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE,
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                        // sender is the item this handler is attached to, so this removes the
                        // stale entry from the visible list, while RemoveMru drops it from the
                        // stored list.
                        this.recentList.Items.Remove(sender);
                        this._mainWindowBusLogic.RemoveMru(file.FullName);
                    }
                    args.Handled = true;
                };
                this.recentList.Items.Add(newItem);
            }
        }
    }
}
