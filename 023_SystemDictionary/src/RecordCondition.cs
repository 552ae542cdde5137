/*
 * Immutable record of a condition text, the command permission it belongs to and the action to
 * take, given both as an ID and as text; it has the same shape as FieldCondition but is a separate
 * type.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for RecordCondition.
	/// </summary>
	public class RecordCondition
	{
		private long id;
		private string conditionText;
		private long commandPermissionID;
		/// <summary>
		/// Exposed as ActionID, next to the free-text actionText.
		/// </summary>
		private long action;
		private string actionText;

		public RecordCondition(long id, string conditionText, long commandPermissionID, long action, string actionText)
		{
			this.id = id;
			this.conditionText = conditionText;
			this.commandPermissionID = commandPermissionID;
			this.action = action;
			this.actionText = actionText;
		}

		public long ID
		{
			get 
			{ 
				return id; 
			}
		}

		public string ConditionText
		{
			get 
			{ 
				return conditionText; 
			}
		}

		public long ActionID
		{
			get 
			{ 
				return action; 
			}
		}

		public long CommandPermissionID
		{
			get 
			{ 
				return commandPermissionID; 
			}
		}

		public string ActionText
		{
			get 
			{ 
				return actionText; 
			}
		}
	}
}
