using System.Collections.ObjectModel;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// The devices listed by the discovery panel (a XAML resource)
    /// </summary>
    public class Devices : ObservableCollection<DeviceInfo>
    {
        /// <summary>
        /// Set while a search runs in emulator mode (the list comes from the emulator file)
        /// </summary>
        public bool EmulatorMode { get; set; }

        /// <summary>
        /// In emulator mode, the name prefix of the devices to list
        /// </summary>
        public string EmulatorPatternNameStartWith { get; set; }
    }
}
