using System;
using System.Security.Permissions;

namespace CustomeFolderBrowser
{
	/// <summary>
	/// Provides data for the <see cref="CustomeFolderBrowserDlg.FolderSelChanged"/>
	/// event.
	/// </summary>
	public class FolderSelChangedEventArgs :
		System.EventArgs,
		IDisposable
	{
		/// <summary>
		/// This object owns the PIDL, which Dispose frees with SHMemFree.
		/// </summary>
		private IntPtr pidlNewSelect;

		internal FolderSelChangedEventArgs( IntPtr pidlNewSelect )
		{
			this.pidlNewSelect = pidlNewSelect;
		}



		/// <summary>
		/// Gets the 32-bit integer identifier of the item identifier list (PIDL)
		/// for the currently selected folder.
		/// </summary>
		public IntPtr CurSelFolderPidl
		{
			get
			{
				return pidlNewSelect;
			}
		}


		/// <summary>
		/// Gets an absolute path for the currently selected folder.
		/// </summary>
		public string CurSelFolderPath
		{
			get
			{
				// Sized to the 260-character MAX_PATH buffer that SHGetPathFromIDList expects. A
				// folder with no file-system path leaves it empty.
				System.Text.StringBuilder path = new System.Text.StringBuilder (260);

				UnManagedMethods.SHGetPathFromIDList(pidlNewSelect, path);

				return path.ToString();
			}
		}



		#region IDisposable Members

		/// <summary>
		/// After this call both properties refer to freed memory, so call it once, after use.
		/// </summary>
		public void Dispose()
		{
			UnManagedMethods.SHMemFree (pidlNewSelect);
		}

		#endregion

	}
}
