/*
 * Describes a link between a source business entity and a destination business entity. Its type,
 * ordinal, direction, source condition and strategy are fixed at construction. The view on the
 * other side, a display name, the field mappings and the link points can be attached later. Copy
 * returns a shallow duplicate that shares its entities, view and collections with the original.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace SystemDictionary
{
	/// <summary>
	/// Summary description for Link.
	/// </summary>
	public class Link
	{
		/// <summary>
		/// Leaves every field at its default: ID 0 and all references null.
		/// </summary>
		public Link()
		{

		}
        /// <summary>
        /// MemberwiseClone copies field values only. Adding a mapping through the copy's
        /// LinkMappings also changes the original's collection, while assigning a new collection to
        /// the copy leaves the original untouched.
        /// </summary>
        public Link Copy()
        {
            return (Link)MemberwiseClone();
        }

		public Link(long id, string name, BizEntity sourceBizEntity, BizEntity destinationBizEntity, string linkType, 
			string ordinal, string direction, string sourceCondition, string remainingMethodStrategy)
		{
			this.id = id;
			this.name = name;
			this.sourceBizEntity = sourceBizEntity;
			this.destinationBizEntity = destinationBizEntity;
			this.linkType = linkType;
			this.ordinal = ordinal;
			this.direction = direction;
			this.sourceCondition = sourceCondition;
			this.remainingMethodStrategy = remainingMethodStrategy;
		}

		private long id;
		private string name;
		private BizEntity sourceBizEntity;
		private BizEntity destinationBizEntity;
		private string linkType;
		/// <summary>
		/// Stored as text rather than a number.
		/// </summary>
		private string ordinal;
		private string direction;
		private string sourceCondition;
		private string remainingMethodStrategy;
		/// <summary>
		/// View here is this namespace's View class, not the Windows Forms enum of the same name,
		/// because types in the enclosing namespace take precedence over using directives.
		/// </summary>
		private View otherParticipantView;
		private string displayName;

		/// <summary>
		/// Both collections stay null until assigned through their setters.
		/// </summary>
		private LinkMappingCollection linkMappings;
		private LinkPointsCollection linkPoints;

		public long ID
		{
			get 
			{ 
				return id; 
			}
		}

		public string Name
		{
			get 
			{ 
				return name; 
			}
		}

		public BizEntity SourceBizEntity
		{
			get 
			{ 
				return sourceBizEntity; 
			}
		}

		public BizEntity DestinationBizEntity
		{
			get 
			{ 
				return destinationBizEntity; 
			}
		}

		public string LinkType
		{
			get 
			{ 
				return linkType; 
			}
		}

		public string Ordinal
		{
			get 
			{ 
				return ordinal; 
			}
		}

		public string Direction
		{
			get 
			{ 
				return direction; 
			}
		}

		public string SourceCondition
		{
			get 
			{ 
				return sourceCondition; 
			}
		}

		public string RemainingMethodStrategy
		{
			get 
			{ 
				return remainingMethodStrategy; 
			}
		}

		public View OtherParticipantView
		{
			set 
			{ 
				otherParticipantView = value; 
			}
			get 
			{ 
				return otherParticipantView; 
			}
		}

		public string DisplayName
		{
			set 
			{ 
				displayName = value; 
			}
			get 
			{ 
				return displayName; 
			}
		}

		public LinkMappingCollection LinkMappings
		{
			set 
			{ 
				linkMappings = value; 
			}
			get 
			{ 
				return linkMappings; 
			}
		}

		public LinkPointsCollection LinkPoints
		{
			set 
			{ 
				linkPoints = value; 
			}
			get 
			{ 
				return linkPoints; 
			}
		}
	}
}
