using System;
using System.Collections.Generic;
using System.Linq;
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
  #region NavCommands
  /// <summary>
  /// Navigation commands forpopup view window
  /// </summary>
  public class ODCASettingsNavCommand : NavigationCommand
  {
    /// <summary>
    /// Popup View window NavCommand Enumeration
    /// </summary>
    public enum eODCACommand : int
    {
      /// <summary>
      /// ODCA Settings View Close Command
      /// </summary>
      Close = 1,

      /// <summary>
      /// Stay in the view
      /// </summary>
      Stay = 4,

      /// <summary>
      /// Stay in the view with error for properties 
      /// </summary>
      StayWithError = 5,

      /// <summary>
      /// Save Project
      /// </summary>
      Save = 6,
    }

    /// <summary>
    /// Group of NavCommand associated with Popup ViewWindow
    /// </summary>
    public ODCASettingsNavCommand.eODCACommand NavCommand { get; set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public ODCASettingsNavCommand()
    {
      // A new command stays in the view unless processing changes it; no shown code changes it
      // except on error.
      this.NavCommand = ODCASettingsNavCommand.eODCACommand.Stay;
    }
  }
  #endregion
  #region UnitCommmands
  /// <summary>
  /// eODCA Unit Command Class
  /// </summary>
  public class ODCAUnitCommand : UnitCommand
  {
    /// <summary>
    /// Unit Commands
    /// </summary>
    public enum eODCAUnitCommand : int
    {
      /// <summary>
      /// Unknown
      /// </summary>
      Unknown = 0,

      /// <summary>
      /// Save
      /// </summary>
      Save = 2,

      /// <summary>
      /// Cancel
      /// </summary>
      Cancel = 3,

      /// <summary>
      /// Load
      /// </summary>
      Load = 4,
    }

    /// <summary>
    /// IUnitCommand.UnitCommand Implementation
    /// </summary>
    public ODCAUnitCommand.eODCAUnitCommand UnitCommand { get; set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public ODCAUnitCommand()
      : base()
    {
    }
  }
  #endregion
  /// <summary>
  /// Provides business Logic for ODCASettingsView and ODCASettings Window
  /// </summary>
  public class ODCASettingsBusinessLogic : IBusinessLayer
  {
    #region private fields
    /// <summary>
    /// Upper bound for both port fields; the TCP/UDP port range tops out at 65535.
    /// </summary>
    private int _maxPort = 65535;

    #endregion

    #region IBusinessLayer Properties
    /// <summary>
    /// ODCA Setting Unit of Work (repository)
    /// </summary>
    public ISettingsODCA SettingUnit{get;set;}
    /// <summary>
    /// IBusinessLayer.Unit IMPLEMENTATION
    /// </summary>
    public IUnitOfWork Unit { get; set; }
    #endregion
    #region IBusinessLayer Methods
    /// <summary>
    /// Validate all fields
    /// </summary>
    /// <param name="fieldValuePair">
    /// Collection of Field-Value Pairs to validate</param>
    /// <returns>
    /// Collection - Key Value pairs - key = fieldname, value = validated 
    /// </returns>
    public Dictionary<string, bool> FieldValidate(Dictionary<string, object> fieldValuePair)
    {
      Dictionary<string, bool> validate = new Dictionary<string, bool>();

      // An empty or null input gives an empty result, not a failure.
      if (fieldValuePair == null || fieldValuePair.Count <= 0)
      {
        return validate;
      }

      foreach (var tuple in fieldValuePair)
      {
        bool valid = false;
        // Keys are matched case-insensitively, but the result keeps the caller's original key
        // spelling.
        switch (tuple.Key.ToUpper())
        {
          case ("PORTNUMBER"):
            // A value that is not a settings binding leaves the field marked invalid rather than
            // throwing.
            if (tuple.Value is ODCASettingsDataBinding)
            {
              var odca = tuple.Value as ODCASettingsDataBinding;
              // Only the upper bound is checked, so zero or a negative port passes; 65535 passes
              // and 65536 fails.
              if (odca.PortNumber <= _maxPort)
              {
                valid = true;
              }
            }
            break;
          case ("SSLPORTNUMBER"):
            if (tuple.Value is ODCASettingsDataBinding)
            {
              var odca = tuple.Value as ODCASettingsDataBinding;
              if (odca.SSLPortNumber <= _maxPort)
              {
                valid = true;
              }
            }
            break;
          default:
            break;
        }
        // Add throws if two keys differ only by case is impossible here, since the source
        // dictionary keys are already unique as given.
        validate.Add(tuple.Key, valid);
      }
      return validate;
    }

    /// <summary>
    /// Processes a unit command
    /// </summary>
    /// <param name="unit">
    /// [Out] Unit of Work
    /// </param>
    /// <param name="command">
    /// The Command to process
    /// </param>
    /// <param name="inputs">
    /// Any addition inputs needed for the Command to process
    /// </param>
    /// <returns>
    /// A NavigationCommand Object
    /// </returns>
    public NavigationCommand ProcessCommand(out IUnitOfWork unit, UnitCommand command, params object[] inputs)
    {
      // Rejected before the out parameter is set, so callers see an exception rather than a null
      // unit.
      if (command == null || !(command is ODCAUnitCommand))
      {
        throw new ArgumentException("Command is Invalid");
      }

      unit = null;

      // A fresh settings object is fetched on every command and replaces SettingUnit, which
      // GetODCASettings reads.
      var settingUnit = Factory.GetODCASetting();

      this.SettingUnit = settingUnit;
      ODCASettingsNavCommand _navCommand = new ODCASettingsNavCommand();

      ODCASettingsDataBinding odca = null;
      // If several settings bindings are passed, the last one wins.
      foreach (var input in inputs)
      {
        if (input is ODCASettingsDataBinding)
        {
          odca = input as ODCASettingsDataBinding;
        }
      }
      if (odca == null)
      {
        throw new ArgumentNullException("ODCA Settings Binding Object can not be NULL");
      }
      try
      {
        switch ((command as ODCAUnitCommand).UnitCommand)
        {
          // Cancel discards edits by reloading stored values into the binding, the same as Load.
          case ODCAUnitCommand.eODCAUnitCommand.Cancel:
            GetODCASettings(odca, settingUnit);
            break;
          case ODCAUnitCommand.eODCAUnitCommand.Save:
            SetODCASettings(odca, settingUnit);
            break;
          case ODCAUnitCommand.eODCAUnitCommand.Load:
            GetODCASettings(odca, settingUnit);
            break;
          default:
            break;
        }

      }
      catch (Exception ex)
      {
        _navCommand.NavCommand = ODCASettingsNavCommand.eODCACommand.StayWithError;
        odca.FormLevelError = ex.Message;
      }

      return _navCommand;
    }

    /// <summary>
    /// Get Project ODCa Settings
    /// </summary>
    /// <param name="odcaDb">ODCASettingDataBinding Object</param>
    /// <param name="odca">IOdcaSettings Object (instance, or refrence)</param>
    protected void GetODCASettings(ODCASettingsDataBinding odcaDb, ISettingsODCA odca = null)
    {
      if (odcaDb == null)
      {
        throw new ArgumentException("Neither Binding Object nor Project Object can be Null.");
      }
      // The argument is ignored and replaced by SettingUnit, so ProcessCommand must set
      // SettingUnit before calling this.
      odca = SettingUnit;


      odcaDb.EnablePortEntry = odca.EnablePort;
      odcaDb.PortNumber = odca.PortNumber;
      odcaDb.EnableSSLPortEntry = odca.EnableSSLPort;
      odcaDb.SSLPortNumber = odca.SSLPortNumber;
    }
    /// <summary>
    /// Set ODCa Settings for project per ODCASettingsDatabinding Object
    /// </summary>
    /// <param name="odcaDb">ODCA DataBinding Object</param>
    /// <param name="odca">IODCASetting Object</param>
    protected void SetODCASettings(ODCASettingsDataBinding odcaDb, ISettingsODCA odca)
    {
      if (odca == null || odcaDb == null)
      {
        throw new ArgumentException("Neither Binding Object nor Project Object can be Null.");
      }

      odca.EnablePort = odcaDb.EnablePortEntry;
      odca.PortNumber = odcaDb.PortNumber;
      odca.EnableSSLPort = odcaDb.EnableSSLPortEntry;
      odca.SSLPortNumber = odcaDb.SSLPortNumber;
      // Fields are copied onto the settings object before saving, so a failed save leaves them
      // changed in memory.
      odca.SaveODCASettings(odca);
    }
    #endregion
  }
}
