/*
 * Holds one permission entry for a command. The ID, command name, action number and default
 * message are fixed at construction. The display name and the record and field condition
 * collections can be assigned later. The condition collections start null, so code reading
 * RecordsConditions or FieldsConditions must allow for that until they are set.
 */
namespace SystemDictionary
{
	public class CommandPermission
	{
		private long permissionID;
		private string commandName;
		private long action;
		private string defaultMessage;
		private RecordConditionCollection recordsConditions;
		private FieldConditionCollection fieldsConditions;
		private string displayName;

		public CommandPermission(long permissionID, string commandName, long action, string defaultMessage, string displayName)
		{
			this.permissionID = permissionID;
			this.commandName = commandName;
			this.action = action;
			this.defaultMessage = defaultMessage;
			this.displayName = displayName;
		}

		/// <summary>
		/// Leaves displayName null; DisplayName can be set afterwards.
		/// </summary>
		public CommandPermission(long permissionID, string commandName, long action, string defaultMessage)
		{
			this.permissionID = permissionID;
			this.commandName = commandName;
			this.action = action;
			this.defaultMessage = defaultMessage;
		}

		public long ID
		{
			get{return permissionID;}
		}
		public string CommandName
		{
			get{return commandName;}
		}
		public long ActionType
		{
			get{return action;}
		}
		public string DefaultMessage
		{
			get{return defaultMessage;}
		}
		/// <summary>
		/// Stores the caller's collection reference, so later changes the caller makes to that
		/// collection show through here.
		/// </summary>
		public RecordConditionCollection RecordsConditions
		{
			get{return this.recordsConditions;}
			set
			{
				recordsConditions = value;
			}
		}
		public FieldConditionCollection FieldsConditions
		{
			get{return this.fieldsConditions;}
			set
			{
				fieldsConditions = value;
			}
		}
		public string DisplayName
		{
			get{return this.displayName;}
			set{this.displayName = value;}
		}

	}
}
