using System;

namespace SystemDictionary
{
	/// <summary>
	/// One parameter of a command's stored procedure, as its workflow process declares it.
	/// </summary>
	public class Parameter
	{
		private string name;
		private string type;
		private string bizFieldName;

		public Parameter(string name, string type, string bizFieldName)
		{
			this.name = name;
			this.type = type;
			this.bizFieldName = bizFieldName;
		}

		public string Name
		{
			get{return this.name;}
		}

		public string Type
		{
			get{return this.type;}
		}

		public string BizFieldName
		{
			get{return this.bizFieldName;}
		}
	}
}
