/*
 * Read-only wrapper around one field's data row. Name casts the row's first column to string, and
 * this throws if that value is not a string, for example DBNull.
 */
using System.Data;
using FactoriesCommon;
using System.Windows.Forms;
using SpritesLibrary;

namespace CaltaVio
{
	public class EntityFieldInterface{
		
		#region Data
		private DataRow data;
		private FactoryArtifact artifact;
		#endregion
	
		#region Attributes

		public string Name{
			get{
				return (string)this.data[0];
			}
		}

		public FactoryRelationCollection Relations{
			get{
				return new FactoryRelationCollection();
			}
		}
		#endregion
		
		public EntityFieldInterface(DataRow data, FactoryArtifact artifact){
			this.artifact = artifact;
			this.data = data;
		}
	}
}
