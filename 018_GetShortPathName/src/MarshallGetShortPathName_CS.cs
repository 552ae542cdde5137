using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace GetShortPathName
{
	/// <summary>
	/// Shows how you can marshal the GetShortPathName API.  This API retrieves 
	/// the short path form of the specified path.
	/// </summary>
	public class Interop
	{
		// Declare the GetShortPathName function ---------------
		
		[DllImport("kernel32.dll", EntryPoint="GetShortPathName",
			  CharSet=CharSet.Auto, SetLastError=true)]
		public static extern int GetShortPathName(string longPath, 
			[MarshalAs(UnmanagedType.LPTStr)]StringBuilder ShortPath,
			[MarshalAs(UnmanagedType.U4)] int bufferSize);

	}

	/// <summary>
	/// Converts one typed directory path per run.
	/// </summary>
	class ShortPathConverter
	{
		[STAThread]
		static void Main(string[] args)
		{
			// Ask the user to provide a path
			Console.WriteLine("Please enter the path that you wish to convert");
			// ReadLine returns null at end of input; Directory.Exists then returns false, so that
			// case prints the invalid path error.
			string longPath = Console.ReadLine(); 

			// only existing directories are converted
			if(Directory.Exists(longPath) == false)
				Console.WriteLine("Error, Invalid path");
			else
			{
				// allocate a buffer large enough to accomodate a path + file name
				StringBuilder ShortPath = new StringBuilder(1024);   

				// call the function to translate from long to short
				int retVal = Interop.GetShortPathName(longPath, ShortPath, 1024);

				// if the function returns 0, report the error
				if(retVal == 0)
				{
					// GetLastWin32Error is only meaningful because the import sets
					// SetLastError=true; it must be read right after the call, before other
					// interop can overwrite it.
					Console.WriteLine("Error occured. GetLastError returns {0}.", 
						Marshal.GetLastWin32Error());
				}
				else
				{
					// print out the result.
					string shortForm = ShortPath.ToString();
					// The buffer was filled in place by the API, so ToString yields only the
					// converted path.
					Console.WriteLine("Short Path: {0}", shortForm);			
				}
			}
		
		}
	}
}
