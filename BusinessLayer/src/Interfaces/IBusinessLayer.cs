/*
 * The contract each factory-made business object follows: it holds a unit of work, runs commands
 * that return a navigation step, and validates fields by name.
 */
#region

using System.Collections.Generic;

using MidaTra.RoleManagerTool.Data;

#endregion

namespace MidaTra.RoleManagerTool.BusinessLayer.Interfaces
{
	public interface IBusinessLayer
	{
		IUnitOfWork Unit { get; set; }

		NavigationCommand ProcessCommand(out IUnitOfWork unit, UnitCommand command, params object[] inputs);

		Dictionary<string, bool> FieldValidate(Dictionary<string, object> fieldValuePair);
	}
}
