/*
 * Writes text either to a file through System.IO.StreamWriter or, when writeToDisk is false, into
 * an in-memory StringBuilder. The flag set in the constructor decides the target for every Write
 * and WriteLine.
 */
using System.IO;
using System.Text;

namespace WorkFlowEngine
{
	/// <summary>
	/// StreamWriter 的摘要说明。
	/// </summary>
	public class StreamWriter
	{
		System.IO.StreamWriter sr;
		public bool writeToDisk=true;
		StringBuilder stream = new StringBuilder();
		public StreamWriter()
		{
		}
		public StreamWriter(string path,bool append,bool writeToDisk)
		{
			if(writeToDisk)
			{
				sr = new System.IO.StreamWriter(path,append);
			}
			this.writeToDisk = writeToDisk;
		}
		public void WriteLine(string str)
		{
			
			if(writeToDisk)
			{
				sr.WriteLine(str);
			}
			else
			{
				stream.Append(str+"\\n\\r");
			}
		}
		public void Write(string str)
		{
			if(writeToDisk)
			{
				sr.Write(str);
			}
			else
			{
				stream.Append(str);
			}
		}
		public void Close()
		{
			sr.Close();
		}
	}
}
