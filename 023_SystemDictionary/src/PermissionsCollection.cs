/*
 * Holds CommandPermission objects in insertion order and finds them by position or by command
 * name.
 */
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for PermissionsCollection.
	/// </summary>
	public class PermissionsCollection : CollectionBase
	{
		public PermissionsCollection()
		{			
		}

		public void Add(CommandPermission aPermission)
		{
			List.Add(aPermission);
		}

		public CommandPermission this[int index]
		{
			get
			{
				return (CommandPermission)List[index];
			}
		}

		/// <summary>
		/// The string key is compared with CommandName; an unmatched name gives null.
		/// </summary>
		public CommandPermission this[string name]
		{
			get
			{
				if (IndexOf(name) != -1)
				{
					return (CommandPermission)List[IndexOf(name)];
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Case-sensitive linear scan that returns the first permission for the command, so when
		/// one command has several permissions, all but the first are hidden from this lookup.
		/// </summary>
		public int IndexOf(string name)
		{
			for (int i = 0; i < Count; i++)
			{
				if (this[i].CommandName == name)
				{
					return i;
				}
			}

			return -1;
		}
	}
}
