/*
 * Builds SQL text from model descriptions: one method maps a datatype name to a column type, one
 * rewrites a C#-style condition into SQL syntax, and one classifies a form by its views. The
 * methods share no state.
 */
using System;

using SystemDictionary;


namespace QualeZo
{
	public partial class ZalroRixStoredProceduresTemplate
	{
		private String GetFieldType(string datatype, long size)
		{
			String[] magicnames = new String[10]{"Integer", "SmallInteger", "BigInteger", "DateTime", "Float", "String", "bit", "Date", "Time", "Image"};
			String[] realnames =  new String[10]{"int", "smallint", "bigint", "datetime", "float", "nvarchar", "bit", "DateTime", "DateTime", "Image"};

			// A name missing from magicnames makes IndexOf return -1, so the indexing throws;
			// "String" with size 50 gives "nvarchar(50)".
			if (datatype != "String")
				return realnames[Array.IndexOf(magicnames, datatype)];
			else
				return "nvarchar("+ size.ToString() + ")";

		}


		private String  ProcessLinkCondition(String condition)
		{
			String[] magical = new String[]{"==","!=","\"", "&&", "||", "!"};
			String[] real = new String[]{ "=","<>","'", "AND", "OR", " not "};

			String[] suspects = new String[] { " " , "+", "-", "*", "/", "%" , "^" , "&" , "|" , "=" , "!", "(", ")", "<", ">" , "~"};

			// Strips "Ents." after any operator or space, so "Ents.A==Ents.B" becomes "Ents.A==B";
			// the leading prefix is removed next, giving "A==B".
			foreach (String suspect in suspects)
				condition = condition.Replace(suspect + "Ents.",suspect);


			if (condition.IndexOf("Ents.") == 0)
				condition = condition.Substring(5);

			// Order matters: "!=" must become "<>" before the lone "!" is replaced, and "==" must
			// be handled before anything else touches "=".
			for (int i= 0 ; i < magical.Length ; i++)
				condition = condition.Replace(magical[i],real[i]);
  
			return condition;
		}

		private string GetFormType(SystemDictionary.Form frm)
		{
				if (frm != null)
				{
						if (frm.Views.Count == 1 && frm.Views[0].Type == "Data" )
						{
								return "Data";
						}
						else
						{
								// Exactly two views with one Master and one Detail, in either
								// order.
								if ((frm.Views.Count == 2 )  && 
										(
										 (frm.Views[0].Type == "Master"  && frm.Views[1].Type == "Detail" )
										 || (frm.Views[1].Type == "Master"  && frm.Views[0].Type == "Detail" )  ) )
							{
									return "MasterDetail";
							}
							else
							{
								return "";
							}
						}
				
				}
				else
				{
						return "";
				}
		}


	}
	
	
}
