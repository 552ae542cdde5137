/*
 * Immutable record that pairs a condition text with the command permission it belongs to and the
 * action to take, given both as an ID and as text; all five values come from the constructor and
 * have only getters.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for FieldCondition.
	/// </summary>
	public class FieldCondition
	{
		private long id;
		private string conditionText;
		private long commandPermissionID;
		/// <summary>
		/// Exposed as ActionID; actionText carries the matching text alongside it.
		/// </summary>
		private long action;
		private string actionText;

		public FieldCondition(long id, string conditionText, long commandPermissionID, long action, string actionText)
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

		public long CommandPermissionID
		{
			get 
			{ 
				return commandPermissionID; 
			}
		}

		public long ActionID
		{
			get 
			{ 
				return action; 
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
