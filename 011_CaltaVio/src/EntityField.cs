/*
 * Defines the EntityField artifact. The constructor sets its image path and appends five property
 * rows (Name, Type, Class, Size, Default) to the inherited artifactProps table. The overrides give
 * its type name, run no creation checks and pair it with no aggregated artifact.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using SpritesLibrary;
using FactoriesCommon;
using static FactoriesCommon.Reporter;
namespace CaltaVio
{
	[Serializable]	
	public class EntityField : FactoryArtifact
	{
		public override string Type
		{
			get{return "EntityField";}
		}
		public EntityField()
		{
			imageFileName = "Factories\\CML\\Images\\EntityField.emf";
			
			DataRow dr = artifactProps.NewRow();
			dr[0]="Name";
			dr[1]="String";
			dr[2]="Ordinary";
			dr[3]="20";
			dr[4]="Property Name";
			artifactProps.Rows.Add(dr);
			
			
						
			dr = artifactProps.NewRow();
			dr[0]="Type";
			// The Enum row keeps its choices in column 3 as one semicolon-separated string, and
			// column 4 holds "String", one of those choices.
			dr[1]="Enum";
			dr[2]="Ordinary";
			dr[3]="String;bit;Integer;BigInteger;SmallInteger;Float;DateTime;Date;Time;Image;Media;Color;Enum;FolderPath;DiagramLink";
			dr[4]="String";
			artifactProps.Rows.Add(dr);
			
			dr = artifactProps.NewRow();
			dr[0]="Class";
			dr[1]="String";
			dr[2]="Ordinary";
			dr[3]="20";
			dr[4]="cause";
			artifactProps.Rows.Add(dr);
			
			dr = artifactProps.NewRow();
			dr[0]="Size";
			dr[1]="String";
			dr[2]="Ordinary";
			dr[3]="20";
			dr[4]="50";
			artifactProps.Rows.Add(dr);
			
						
			dr = artifactProps.NewRow();
			dr[0]="Default";
			dr[1]="String";
			dr[2]="Ordinary";
			dr[3]="20";
			dr[4]="Property";
			artifactProps.Rows.Add(dr);
			
		
		}
		public override string IsCreationLegal()
		{
			
			// No checks are made here, and the same value is returned for every call.
			return "";
		}
		public override FactoryArtifact GetAggregatedArtifact()
		{
			return null;
		}
        }
}
