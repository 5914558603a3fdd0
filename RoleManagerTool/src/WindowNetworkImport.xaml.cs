/*
 * Runs a dialog that picks exactly one network device from a discovery panel and collects a user
 * name and password. The caller sets Project, which wires the deployment business layer into the
 * panel, puts it in single-selection mode and clears its device list. The OK button is enabled
 * only while exactly one device is selected. OK closes with a true result only when both
 * credentials are non-empty, and the caller then reads SelectedDevice, UserName and Pwd.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;

namespace RoleManagerTool {
    public delegate void DeviceOperationHandler(object sender, DeviceEventArgs e);

    public class DeviceEventArgs : EventArgs {
        public List<DeviceInfo> SelectedDevices { get; set; }
    }

    public partial class WindowNetworkImport : Window {
        private IProject _project;
        private DeviceInfo _selectedDevice;

        /// <summary>
        /// Created once per window and handed to the panel each time a non-null Project is
        /// assigned.
        /// </summary>
        private IBusinessLayer _deploymentBusinessLayer = BusinessLogicFactory.GetDeploymentBusinessLogic();

        public IProject Project {
            get {
                return _project;
            }
            // A null value keeps the earlier project and panel setup, but the device list below is
            // reset in every case.
            set {
                if (value != null) {
                    _project = value;

                    if (discoveryPanel != null) {
                        discoveryPanel.DeploymentBusinessLayer = _deploymentBusinessLayer;
                        discoveryPanel.DeploymentBusinessLayer.Unit = _project;
                        discoveryPanel.SingleSelectionMode = true;
                    }
                }

                // Initially no devices are selected => No devices to discover.
                discoveryPanel.Devices = new List<DeviceInfo>();
            }
        }

        public DeviceInfo SelectedDevice {
            get {
                return _selectedDevice;
            }
        }

        public String UserName { get; set; }
        public String Pwd { get; set; }

        public WindowNetworkImport() {
            InitializeComponent();
            discoveryPanel.DiscoveryOnly = true;
            discoveryPanel.DeviceSelected += new DeviceOperationHandler(discoveryPanel_DeviceSelected);
        }

        /// <summary>
        /// Zero or several selected devices clear the choice and disable OK, so SelectedDevice is
        /// set only for a single pick.
        /// </summary>
        void discoveryPanel_DeviceSelected(object sender, DeviceEventArgs e) {
            if (e.SelectedDevices.Count == 1) {
                _selectedDevice = e.SelectedDevices[0];
                btn_ok.IsEnabled = true;
            } else {
                btn_ok.IsEnabled = false;
                _selectedDevice = null;
            }
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e) {
            this.DialogResult = false;
            this.Close();
        }

        private void btn_ok_Click(object sender, RoutedEventArgs e) {
            // If either field is empty, the panel's error flag is set and the dialog stays open
            // with no result.
            if (String.IsNullOrEmpty(credentialPanel.UserName) || String.IsNullOrEmpty(credentialPanel.Pwd)) {
                credentialPanel.Error = true;
                return;
            } else {
                this.UserName   = credentialPanel.UserName;
                this.Pwd        = credentialPanel.Pwd;
                this.DialogResult = true;
                this.Close();
            }
        }
    }
}
