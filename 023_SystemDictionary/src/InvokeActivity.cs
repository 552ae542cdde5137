/*
 * Names an activity to invoke, the business entity it belongs to (by name) and its type, and
 * carries input and output parameter collections that callers attach afterwards.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for InvokeActivity.
	/// </summary>
	public class InvokeActivity
	{
		public InvokeActivity(string name, string bizEntityName, string type)
		{
			this.name = name;
			this.bizEntityName = bizEntityName;
			this.type = type;
		}

		private string name;
		/// <summary>
		/// Held as a name string rather than a BizEntity reference, so the caller has to resolve it
		/// to an entity.
		/// </summary>
		private string bizEntityName;
		private string type;
		/// <summary>
		/// Both parameter collections stay null until they are assigned through their properties.
		/// </summary>
		private InputParametersCollection inputParams;
		private OutputParametersCollection outputParams;

		public InputParametersCollection InputParams
		{
			set
			{
				inputParams = value;
			}
			get
			{
				return inputParams;
			}
		}

		public OutputParametersCollection OutputParams
		{
			set
			{
				outputParams = value;
			}
			get
			{
				return outputParams;
			}
		}

		public string Name
		{
			set
			{
				name= value;
			}
			get
			{
				return name;
			}
		}

		public string BizEntityName
		{
			set
			{
				this.bizEntityName = value;
			}
			get
			{
				return  bizEntityName;
			}
		}

		public string Type
		{
			set
			{
				type = value;
			}
			get
			{
				return type;
			}
		}
	}
}
