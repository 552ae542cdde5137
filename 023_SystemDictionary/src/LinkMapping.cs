/*
 * Immutable mapping of one source name to one destination name within a link, tagged with the
 * place where it applies; all values are set once by the constructor.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for LinkMapping.
	/// </summary>
	public class LinkMapping
	{
		public LinkMapping(long id, string source, string destination, string linkMappingPlace)
		{
			this.id = id;
			this.source = source;
			this.destination = destination;
			this.linkMappingPlace = linkMappingPlace;
		}

		private long id;
		private string source;
		private string destination;
		/// <summary>
		/// Exposed through the Place property.
		/// </summary>
		private string linkMappingPlace;

		public long ID
		{
			get 
			{ 
				return id; 
			}
		}

		public string Source
		{
			get 
			{ 
				return source; 
			}
		}

		public string Destination
		{
			get 
			{ 
				return destination; 
			}
		}

		public string Place
		{
			get 
			{ 
				return linkMappingPlace; 
			}
		}
	}
}
