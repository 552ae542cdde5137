using System;
using System.Security.Permissions;

namespace CustomeFolderBrowser
{
	/// <summary>
	/// Provides data for the 
	/// <see cref="CustomeFolderBrowserDlg.IUnknownObtained"/> event.  The
	/// <see cref="CustomeFolderBrowserDlg.IUnknownObtained"/> event occurs
	/// only when the Shell sends a <see cref="BFFM.IUNKNOWN"/> message to the
	/// Folder Browser dialog.
	/// </summary>
	public class IUnknownObtainedEventArgs : System.EventArgs
	{
		/// <summary>
		/// Kept as a plain object, so the handler casts it to whatever COM interface it needs. No
		/// reference is released here.
		/// </summary>
		private Object siteUnknown;

		internal IUnknownObtainedEventArgs (Object siteUnknown)
		{
			this.siteUnknown = siteUnknown;
		}




		/// <summary>
		/// Gets an IUnknown of the hosting hwnnd site.
		/// </summary>
		public Object SiteUnknown
		{
			get
			{
				return siteUnknown;
			}
		}
								

	}

}
