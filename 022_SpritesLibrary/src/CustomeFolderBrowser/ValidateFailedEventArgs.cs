using System.Windows.Forms;

namespace CustomeFolderBrowser
{
	/// <summary>
	/// Provides data for the 
	/// <see cref="CustomeFolderBrowserDlg.ValidateFailed"/> event.
	/// </summary>
	public class ValidateFailedEventArgs
	{
		private  string invalidText;
		/// <summary>
		/// Starts false. A handler must set DismissDialog to true to ask for the dialog to close
		/// after a failed validation.
		/// </summary>
		private bool dismissDialog=false;

		internal ValidateFailedEventArgs (string invalidText)
		{
			this.invalidText = invalidText;
		}



		/// <summary>
		/// Gets the invalidated text that was entered into the edit box.
		/// </summary>
		public string InvalidText
		{
			get {return invalidText;}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the dialog box should be
		/// dismissed.
		/// </summary>
		public bool DismissDialog
		{
			get {return dismissDialog;}
			set {dismissDialog = value;}
		}
	}
}
