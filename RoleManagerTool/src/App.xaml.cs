/*
 * Handles start-up for the WPF application. Application_Startup takes a file path from the command
 * line or from activation data and stores it in Current.Properties["FileName"], then calls
 * SwitchCulture. Unless the process was started with the "invokeFromLangselect" marker, it first
 * closes itself when another process with the same name is running. SwitchCulture applies the
 * saved UICulture setting. If there is none, it asks the user for a language, saves the choice and
 * restarts the executable with the marker and the stored path. An inherited attached property,
 * SubMenuPlacement, sets the Placement of a popup named "PART_Popup" found under a MenuItem's
 * parent.
 */
using System;
using System.Windows;
using System.Linq;
using System.Diagnostics;
using System.Collections.Generic;

namespace RoleManagerTool
{
    /// <summary>
    /// 應用程式入口點
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Must run after FileName is stored, because the restart arguments built below read it
        /// from Current.Properties.
        /// </summary>
        private void SwitchCulture()
        {
            // Returns true only when the UICulture key exists in appSettings, so it also tells the
            // caller whether a language was ever saved.
            Func<bool> SetUICulture = () =>
            {
                string uiCulture = System.Configuration.ConfigurationManager.AppSettings["UICulture"];
                if (uiCulture != null)
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(uiCulture);
                    return true;
                }
                return false;
            };
            if (! SetUICulture())
            {
                string exePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                string exeRoot = System.IO.Path.GetDirectoryName(exePath);
                // Called twice, once for the dot pattern and once for the underscore pattern, with
                // the same output pattern and base name "RoleManagerTool.resources", both in the
                // executable's directory.
                ResourceHelpers.ResXCompiler.CompileAll(exeRoot,
                    "Resources.{0}.resx", "{0}.dll", "RoleManagerTool.resources");
                ResourceHelpers.ResXCompiler.CompileAll(exeRoot,
                    "Resources_{0}.resx", "{0}.dll", "RoleManagerTool.resources");
                Func<System.Globalization.CultureInfo> showLangSelect = () =>
                {
                    var langSelect = new LangSelect();
                    if (langSelect.ShowDialog() == true)
                    {
                        return langSelect.SelectedCulture;
                    }
                    return null;
                };
                // While the dialog is open the mode is OnExplicitShutdown, so closing what may be
                // the only window does not end the application before the choice is saved and the
                // restart is launched. The previous mode is put back afterwards.
                ShutdownMode shutdownMode = ShutdownMode;
                ShutdownMode = ShutdownMode.OnExplicitShutdown;
                var culture = showLangSelect();
                // A cancelled dialog returns null and falls back to en-US, so a culture is still
                // written to the configuration.
                if (culture == null)
                {
                    culture = new System.Globalization.CultureInfo("en-US");
                }
                if (culture != null)
                {
                    // Remove comes before Add so the key ends up holding only the newly chosen
                    // culture name.
                    var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(exePath);
                    config.AppSettings.Settings.Remove("UICulture");
                    config.AppSettings.Settings.Add("UICulture", culture.Name);
                    config.Save(System.Configuration.ConfigurationSaveMode.Modified);
                    // The in-memory settings are read-only; reloading them from the saved file lets
                    // SetUICulture below see the choice right away.
                    System.Configuration.ConfigurationManager.RefreshSection("appSettings");
                    SetUICulture();
                    // For each locale subdirectory the helper visits, .rtf, .txt and .pdf files
                    // are handed to ReplaceAssets, with that subdirectory as the source and the
                    // executable's directory as the parent.
                    ResourceHelpers.LanguageSelect.VisitAvailableLocales(exeRoot, delegate(System.IO.DirectoryInfo subdir)
                    {
                        var parentDir = new System.IO.DirectoryInfo(exeRoot);
                        ResourceHelpers.LanguageSelect.ReplaceAssets(subdir, parentDir, "*.rtf");
                        ResourceHelpers.LanguageSelect.ReplaceAssets(subdir, parentDir, "*.txt");
                        ResourceHelpers.LanguageSelect.ReplaceAssets(subdir, parentDir, "*.pdf");
                    });
                    string restartArgs = "invokeFromLangselect";
                    if (Current.Properties["FileName"] != null)
                    {
                        // Quotes are stripped and the path is wrapped in new ones, so a path with
                        // spaces reaches the new process as a single argument after the marker.
                        restartArgs += " \"" + Current.Properties["FileName"].ToString().Replace("\"", "") + "\"";
                    }
                    // The new process gets the marker as its first argument, which lets it skip
                    // the single-instance check while this process is still shutting down.
                    Process.Start(ResourceAssembly.Location, restartArgs);
                    this.ShutdownMode = shutdownMode;
                    Current.Shutdown();
                    return;
                }
                this.ShutdownMode = shutdownMode;
            }
        }

        /// <summary>
        /// Registered with MenuItem as owner and a default of Bottom. Inherits lets a value set on
        /// a Menu reach the MenuItems nested under it, and each change goes through
        /// OnSubMenuPlacementChanged.
        /// </summary>
        public static readonly DependencyProperty SubMenuPlacementProperty =
        DependencyProperty.RegisterAttached(
            "SubMenuPlacement",
            typeof(System.Windows.Controls.Primitives.PlacementMode),
            typeof(System.Windows.Controls.MenuItem),
            new FrameworkPropertyMetadata(
                System.Windows.Controls.Primitives.PlacementMode.Bottom,
                FrameworkPropertyMetadataOptions.Inherits,
                OnSubMenuPlacementChanged));

        /// <summary>
        /// Getter and setter follow the attached-property pattern that XAML uses to read and set
        /// SubMenuPlacement.
        /// </summary>
        public static System.Windows.Controls.Primitives.PlacementMode
            GetSubMenuPlacement(DependencyObject obj)
        {
            return (System.Windows.Controls.Primitives.PlacementMode)obj.GetValue(SubMenuPlacementProperty);
        }

        public static void SetSubMenuPlacement(DependencyObject obj, System.Windows.Controls.Primitives.PlacementMode value)
        {
            obj.SetValue(SubMenuPlacementProperty, value);
        }

        private static void OnSubMenuPlacementChanged(
            DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            // Only MenuItems react; other elements merely pass the inherited value on to their
            // children.
            var menuItem = o as System.Windows.Controls.MenuItem;
            if (menuItem == null)
                return;

            // Before loading, the item's visual tree may not exist yet and the popup search would
            // find nothing, so the update waits for the Loaded event.
            if (menuItem.IsLoaded)
                SetPopupPlacement(menuItem, (System.Windows.Controls.Primitives.PlacementMode)e.NewValue);
            else
                menuItem.Loaded += (m, v) =>
                    SetPopupPlacement(menuItem, (System.Windows.Controls.Primitives.PlacementMode)e.NewValue);
        }

        /// <summary>
        /// Checks all direct children of a node before going deeper, then recurses into each child
        /// in order. For example, if root has children A and B, and B matches while A's child also
        /// matches, B is returned. A null name matches any element of type T. Returns null when
        /// root is null or nothing matches.
        /// </summary>
        private static T visualTreeLocate<T>(FrameworkElement root, string name)
            where T : FrameworkElement
        {
            if (root == null)
                return default(T);

            for (var i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(root); i++)
            {
                var child = System.Windows.Media.VisualTreeHelper.GetChild(root, i) as FrameworkElement;
                if (child != null && child is T)
                    if (name == null || name == child.Name)
                        return (T)child;
            }
            for (var i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(root); i++)
            {
                T result = visualTreeLocate<T>(System.Windows.Media.VisualTreeHelper.GetChild(root, i) as FrameworkElement, name);
                if (result != null)
                    return result;
            }
            return default(T);
        }

        private static void SetPopupPlacement(System.Windows.Controls.MenuItem menuItem,
            System.Windows.Controls.Primitives.PlacementMode placementMode)
        {
            // The search starts at the item's Parent, and the first element named PART_Popup found
            // there is the one changed; when none is found, nothing changes.
            var popup = visualTreeLocate<System.Windows.Controls.Primitives.Popup>(menuItem.Parent as FrameworkElement, "PART_Popup");
            if (popup != null)
            {
                popup.Placement = placementMode;
            }
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            if (e.Args != null && e.Args.Count() > 0)
            {
                // The restarted instance takes the file path passed after the marker, or else
                // tries to read the file from activation data; FileName stays unset if that fails.
                if (e.Args[0].ToString() == "invokeFromLangselect" && e.Args.Length > 1)
                {
                    Current.Properties["FileName"] = e.Args[1];
                }
                else if (e.Args[0].ToString() == "invokeFromLangselect")
                {
                    string InvokeArgumentActivationData = "";
                    try
                    {
                        // The first activation entry is read as a URI and LocalPath turns a file
                        // URI into a plain path. Any failure, such as missing activation data or
                        // text that is not a URI, is swallowed and leaves FileName unset.
                        InvokeArgumentActivationData = AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData[0];
                        Uri result = new Uri(InvokeArgumentActivationData);
                        InvokeArgumentActivationData = result.LocalPath;
                        Current.Properties["FileName"] = InvokeArgumentActivationData;
                    }
                    catch { }
                }
                else
                //check running RoleManagerTool process count. if count > 1 then return
                {
                    var proc = Process.GetCurrentProcess();
                    // The count includes this process, so a value above one means another instance
                    // is already running. In that case this one shuts down, and its file argument
                    // is never stored.
                    int count = Process.GetProcesses().Where(p => p.ProcessName == proc.ProcessName).Count();
                    if (count > 1)
                    {
                        Application.Current.Shutdown();
                        return;
                    }
                    Current.Properties["FileName"] = e.Args[0];
                }
            }
            else
            {
                var proc = Process.GetCurrentProcess();
                int count = Process.GetProcesses().Where(p => p.ProcessName == proc.ProcessName).Count();
                if (count > 1)
                {
                    Application.Current.Shutdown();
                    return;
                }
                // All three checks must pass before ActivationData[0] is read. Without them the
                // lookup would throw; here there is no surrounding catch.
                if (AppDomain.CurrentDomain.SetupInformation.ActivationArguments != null && AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData != null && AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData.Length > 0)
                {
                    string InvokeArgumentActivationData = "";
                    try
                    {
                        InvokeArgumentActivationData = AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData[0];
                        Uri result = new Uri(InvokeArgumentActivationData);
                        InvokeArgumentActivationData = result.LocalPath;
                        Current.Properties["FileName"] = InvokeArgumentActivationData;
                    }
                    catch { }
                }
            }
            // Reached on every path that did not shut down. It may itself restart the application
            // when no culture has been saved.
            SwitchCulture();
        }
    }
}
