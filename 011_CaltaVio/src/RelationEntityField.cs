/*
 * Defines an artifact type whose constructor fills the inherited artifactProps table with six
 * property rows: name, type, class, size, default and visibility. It has no aggregated artifact
 * and accepts every creation.
 */
using System;
using System.Data;
using System.Drawing;
using FactoriesCommon;

namespace CaltaVio
{
	[Serializable]
	public class RelationEntityField : FactoryArtifact
	{
		public override string Type
		{
			get {return "RelationEntityField";}
		}

		public RelationEntityField()
		{
			// This image path is relative, not prefixed with the application folder.
			imageFileName="Factories\\CML\\Images\\EntityField.emf";

			DataRow dr=artifactProps.NewRow();
			dr[0]="Name";
			dr[1]="String";
			dr[2]="Ordinary";
			dr[3]="20";
			dr[4]="Property Name";
			artifactProps.Rows.Add(dr);

			dr=artifactProps.NewRow();
			dr[0]="Type";
			dr[1]="Enum";
			dr[2]="Ordinary";
			// The Type row offers thirteen semicolon-separated choices, and its fifth column,
			// String, is the first of them.
			dr[3]="String;bit;Integer;BigInteger;SmallInteger;Float;DateTime;Date;Time;image;Color;Enum;FolderPath";
			dr[4]="String";
			artifactProps.Rows.Add(dr);

			dr=artifactProps.NewRow();
			dr[0]="Class";
			dr[1]="String";
			dr[2]="Ordinary";
			dr[3]="20";
			dr[4]="cause";
			artifactProps.Rows.Add(dr);

			dr=artifactProps.NewRow();
			dr[0]="Size";
			dr[1]="String";
			dr[2]="Ordinary";
			dr[3]="20";
			dr[4]="50";
			artifactProps.Rows.Add(dr);

			dr=artifactProps.NewRow();
			dr[0]="Default";
			dr[1]="String";
			dr[2]="Ordinary";
			dr[3]="20";
			dr[4]="Property";
			artifactProps.Rows.Add(dr);

			dr=artifactProps.NewRow();
			dr[0]="Visibility";
			dr[1]="Enum";
			dr[2]="Ordinary";
			dr[3]="SL;M";
			dr[4]="SL";
			artifactProps.Rows.Add(dr);

		}

		public override string IsCreationLegal()
		{
			// Returns the same empty string on every call, with no checks.
			return "";
		}

		public override FactoryArtifact GetAggregatedArtifact()
		{
			return null;
		}
		
	}
}
