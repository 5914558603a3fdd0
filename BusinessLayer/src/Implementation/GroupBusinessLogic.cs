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
  public class GroupNavCommand : NavigationCommand
  {
    /// <summary>
    /// Group NavCommand Enumeration
    /// </summary>
    public enum eGroupCommand : int
    {
      /// <summary>
      /// Unknown
      /// </summary>
      Unknown = 0,

      /// <summary>
      /// closes popup and sets Project.Save = false
      /// </summary>
      Close = 1,

      /// <summary>
      /// hides popup view
      /// </summary>
      Hide = 2,

      /// <summary>
      /// Force aps to restart
      /// </summary>
      Restart = 3,

      /// <summary>
      /// stay in the view
      /// </summary>
      Stay = 4,

      /// <summary>
      /// Stay in the view with error for properties 
      /// </summary>
      StayWithError = 5,

      /// <summary>
      /// Instructs UI to update the list of groups
      /// </summary>
      UpdateGroupList = 6,
    }

    /// <summary>
    /// Group of NavCommand associated with Popup ViewWindow
    /// </summary>
    public GroupNavCommand.eGroupCommand NavCommand { get; set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public GroupNavCommand()
    {
      this.NavCommand = GroupNavCommand.eGroupCommand.Stay;
    }
  }
  #endregion
  #region UnitCommmands
  /// <summary>
  /// eGroup Unit Command Class
  /// </summary>
  public class GroupUnitCommand : UnitCommand
  {
    /// <summary>
    /// Unit Commands
    /// </summary>
    public enum eGroupUnitCommand : int
    {
      /// <summary>
      /// Unknown
      /// </summary>
      Unknown = 0,

      /// <summary>
      /// Create
      /// </summary>
      Create = 1,

      /// <summary>
      /// Save
      /// </summary>
      Save = 2,

      /// <summary>
      ///Open
      /// </summary>
      Open = 4,
      
      /// <summary>
      /// Delete
      /// </summary>
      Delete = 5,
    }

    /// <summary>
    /// IUnitCommand.UnitCommand Implementation
    /// </summary>
    public GroupUnitCommand.eGroupUnitCommand UnitCommand { get; set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public GroupUnitCommand()
      : base()
    {
    }
  }
  #endregion
  /// <summary>
  /// Provides business Logic for GroupView and PrimarySearchWindow
  /// </summary>
  public class GroupBusinessLogic : IBusinessLayer
  {
    #region IBusinessLayer Properties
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
    /// Collection - Key Value pairs - key = fieldname, value = object containing field value</param>
    /// <returns>
    /// Collection - Key Value pairs - key = fieldname, value = validated 
    /// </returns>
    /// <remarks>
    /// Currently, only validates name
    /// </remarks>
    public Dictionary<string, bool> FieldValidate(Dictionary<string, object> fieldValuePair)
    {
      Dictionary<string, bool> validate = new Dictionary<string, bool>();
      // Validation needs the project to look up existing group names; without one every result set
      // is empty.
      var prj = this.Unit as IProject;

      if (fieldValuePair == null || fieldValuePair.Count <= 0 || prj == null)
      {
        return validate;
      }

      foreach (var tuple in fieldValuePair)
      {
        bool valid = false;
        // Keys are matched case-insensitively; unknown keys are reported as invalid.
        switch (tuple.Key.ToUpper())
        {
          case ("GROUPNAME"):
            if (tuple.Value is GroupDataBinding)
            {
              var gdb = tuple.Value as GroupDataBinding;
              
              //
              // if the results are 0 then no group has this name else at least one does
              //
              valid = prj.Groups.Where(s => s.Name.Equals(gdb.GroupName, StringComparison.CurrentCultureIgnoreCase)).Select(s => s).Count() <= 0; 
              }
              break;
          default:
            break;
        }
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
      if (command == null || !(command is GroupUnitCommand))
      {
        throw new ArgumentException("Command is Invalid");
      }

      var _nav = new GroupNavCommand();
      unit = null;
      GroupDataBinding groupdb = null;
      // The last group binding and the last group among the inputs win; a group found here is also
      // returned through the out parameter.
      foreach (var i in inputs)
      {
        if (i is GroupDataBinding)
        {
          groupdb = (i as GroupDataBinding);
        }

        if (i is IGroup)
        {
          unit = i as IGroup;
        }
      }

      // Checked after the inputs are scanned, so the out parameter can already hold a group when
      // this throws.
      if (this.Unit == null || !(this.Unit is IProject))
      {
        throw new ArgumentException("Project Object can not be NULL");
      }

      if (groupdb == null)
      {
        throw new ArgumentNullException("Group Data Binding Object can not be NULL");
      }
      var prj = this.Unit as IProject;
      try
      {
        if (prj == null)
        {
          throw new ApplicationException("Project can not be NULL");
        }

        switch ((command as GroupUnitCommand).UnitCommand)
        {
          case GroupUnitCommand.eGroupUnitCommand.Delete:
            IGroup gToDel = unit as IGroup;
            if (gToDel != null)
            {
              var undoStack = BusinessLogicFactory.GetUndoStack();
              // The first delegate restores a deleted group from its serialized copy; the second
              // serializes it before removal; the third removes it by resolving its key against
              // the project. All three commit the project.
              undoStack.RegisterDelete<IProject, IGroup, SerializedGroup>(prj, gToDel, (p, s) =>
              {
                s.Deserialize(p);
                p.Commit();
              },
                (g) => { return new SerializedGroup(g); },
                (p, s) =>
                {
                  var grp = p.Resolve<IGroup>(s.Key.Id, s.Key.IdClass);
                  p.Remove(grp);
                  p.Commit();
                },
                true, groupdb.UndoContext);
              
              // If no group was passed, Delete does nothing and the view stays as it was.
              _nav.NavCommand = GroupNavCommand.eGroupCommand.UpdateGroupList;
            }
            break;
          case GroupUnitCommand.eGroupUnitCommand.Save:
            // Save edits an existing group, so it needs the group among the inputs; Create passes
            // null so a new one is added.
            if (unit == null)
            {
              throw new ArgumentException("Selected Group is invalid"); 
            }
            SetGroup(groupdb, prj, unit as IGroup);
            _nav.NavCommand = GroupNavCommand.eGroupCommand.UpdateGroupList;
            break;
          case GroupUnitCommand.eGroupUnitCommand.Create:
            _nav.NavCommand = GroupNavCommand.eGroupCommand.UpdateGroupList;
            SetGroup(groupdb, prj, null);
            break;
          default:
            break;
        }
        // Runs for every command, including Delete and unknown ones; a commit failure is reported
        // like any other error.
        prj.Commit();
      }
      catch (Exception ex)
      {
        // Errors keep the view open and are shown on the form instead of being rethrown.
        _nav.NavCommand = GroupNavCommand.eGroupCommand.StayWithError;
        groupdb.FormLevelError = ex.Message;
      }

      return _nav;
    }
    
    /// <summary>
    /// Set Group per GroupDataBinding Object
    /// </summary>
    /// <param name="gdb">Group DataBinding Object</param>
    /// <param name="prj">Project Object</param>
    /// <param name="grp">Group (if not NULL then instance is saved to project, otherwise it is added) </param>
    protected void SetGroup(GroupDataBinding gdb, IProject prj, IGroup grp = null)
    {
      // Missing inputs return silently here, although ProcessCommand has already rejected them.
      if ( gdb == null || prj == null )
      {
        return;
      }

      // Records whether the group existed before, so only a group added by this call is removed on
      // failure.
      var originalResolved = grp;
      try
      {
        if (grp == null)
        {
          grp = prj.AddGroup();
        }

        grp.Name = gdb.GroupName;
        // Roles are matched by exact name; names in the binding with no project role are ignored.
        // The query is lazy and not copied here.
        grp.Roles = prj.Roles.Where(s => gdb.Roles.Contains(s.Name)).Select(s => s);
      }
      catch
      {
        // Undo the AddGroup when filling a new group fails, then rethrow so the caller reports it.
        if (grp != null && originalResolved == null)
        {
          prj.Remove(grp);
        }
        throw;
      }
    }
    #endregion
  }
}
