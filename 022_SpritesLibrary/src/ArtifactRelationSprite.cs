/*
 * Draws and validates a relation line between two artifact sprites, with ps2 as the source end and
 * ps3 as the destination end. Each end is attached to an ArtifactSprite or an
 * ArtifactAggregatorSprite. checkConnection resolves the artifact data behind each end, which may
 * be a grid cell of an aggregator, and asks the relation definition whether the pairing is legal.
 * On success it swaps in the named relation and rebuilds the property values. Draw turns
 * field-level ends to face each other, draws the base line, adds arrowheads and writes visible
 * property values; Delete detaches the relation from both end sprites.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using FactoriesCommon;
using SpritesLibrary.DrawingSurfaceControl;
using SpritesLibrary.Helper;

namespace SpritesLibrary
{
	/// <summary>
	/// Contains all data and function for ArtifactRelations
	/// </summary>
	[Serializable()]
	public class ArtifactRelationSprite : ConnectionSprite
	{
		/// <summary>
		/// Holds the relation definition, the per-property values in data, the resolved source and
		/// destination artifact data and the confirmation flag.
		/// </summary>
		public ArtifactRelationSpriteData relationData= new ArtifactRelationSpriteData();

		/// <summary>
		/// Shared by every instance and incremented in each constructor, and LoadData appends its
		/// current value to the name. So a relation named "uses" that is loaded once four relations
		/// exist gets "uses4", whatever order it was created in.
		/// </summary>
		static int counter = 0;

		/// <summary>
		/// Creates a relation on the given drawing surface
		/// </summary>
		public ArtifactRelationSprite(DrawingSurface drawingSurface):base(drawingSurface)
		{
			// Starts empty; LoadData() fills one entry per property row, and Draw indexes it by
			// row.
			relationData.data = new ArrayList();
			counter++;
		}

		public string Type
		{
			get
			{
				return relationData.relation.Type;
			}
		}

		public void LoadData(FactoryRelation rel) 
		{
			// Draw reads relation.allowedDirections and relationProps, so a relation must be
			// loaded before drawing.
			relationData.relation = rel;
			this.lineColor = relationData.relation.artifactRelationBackColor;
			this.Name = relationData.relation.name + counter.ToString();
		}

		/// <summary>
		/// Empty override: a drag on this relation moves neither end, unlike ConnectionSprite.Move.
		/// </summary>
		public override void Move(int deltaX, int deltaY, Point point)
		{
		}	

		public override void repair ()
		{
			base.repair();
		}

		/// <summary>
		/// Resolves the source artifact as ps2's sprite itself or the main sprite of an aggregator.
		/// GetType is compared exactly, so any other type, subclasses included, gives null.
		/// </summary>
		public ArtifactSprite getSource()
		{
			if (ps2.conSprite.GetType().Equals(typeof(ArtifactSprite)))
			{
				return (ArtifactSprite)ps2.conSprite;
			}
			else if (ps2.conSprite.GetType().Equals(typeof(ArtifactAggregatorSprite)))
			{
				return ((ArtifactAggregatorSprite)ps2.conSprite).mainsprite;
			}
			return null;
		}

		/// <summary>
		/// Same as getSource but for the destination end ps3.
		/// </summary>
		public ArtifactSprite getDest()
		{
			if (ps3.conSprite.GetType().Equals(typeof(ArtifactSprite)))
			{
				return (ArtifactSprite)ps3.conSprite;
			}
			else if (ps3.conSprite.GetType().Equals(typeof(ArtifactAggregatorSprite)))
			{
				return ((ArtifactAggregatorSprite)ps3.conSprite).mainsprite;
			}
			return null;
		}

		/// <summary>
		/// Returns the attached sprite unresolved, so an aggregator end yields the aggregator
		/// itself.
		/// </summary>
		public Sprite getOriginalSource()
		{
			return ps2.conSprite;
		}

		public Sprite getOriginalDest()
		{
			return ps3.conSprite;
		}

		public override void Draw (Graphics graphics)
		{
			try
			{
				// Only field-level ends (WFCON/EFCON, set by IsConnectionArtifactLegal) are
				// adjusted here, and base.Draw handles the rest. Source right of destination makes
				// the source EFCON and the destination WFCON, source left does the reverse, and
				// equal X changes nothing. An exception, such as from an unattached end, is caught
				// so drawing continues.
				if ((ConnectionSettings.isAutoAdjustConnection == true) || (isAutoConnection == true))
				{

					if (ps2.conSprite.position.X > ps3.conSprite.position.X)
					{
						if ((ps2.connection == PointSprite.Connection.WFCON) ||
							(ps2.connection == PointSprite.Connection.EFCON))
						{
							ps2.connection = PointSprite.Connection.EFCON;
						}
					}
					if (ps2.conSprite.position.X > ps3.conSprite.position.X)
					{
						if ((ps3.connection == PointSprite.Connection.WFCON) ||
							(ps3.connection == PointSprite.Connection.EFCON))
						{
							ps3.connection = PointSprite.Connection.WFCON;
						}
					}

					if (ps2.conSprite.position.X < ps3.conSprite.position.X)
					{
						if((ps2.connection == PointSprite.Connection.WFCON) ||
							(ps2.connection == PointSprite.Connection.EFCON))
						{
							ps2.connection = PointSprite.Connection.WFCON;
						}
					}
					if (ps2.conSprite.position.X < ps3.conSprite.position.X)
					{
						if((ps3.connection == PointSprite.Connection.WFCON) ||
							(ps3.connection == PointSprite.Connection.EFCON))
						{
							ps3.connection = PointSprite.Connection.EFCON;
						}
					}
				}
			}
			catch(Exception e)
			{
			}
			base.Draw (graphics);
			// Arrowheads: ps2 is drawn as source and ps3 as destination; Both and biDirectional
			// draw two, None draws none.
			switch(relationData.relation.allowedDirections)
			{
				case FactoryRelation.AllowedDirections.Both:
				case FactoryRelation.AllowedDirections.biDirectional:
					this.fillSuitableTringle(graphics, this.ps2, true);
					this.fillSuitableTringle(graphics, this.ps3, false);
					break;
				case FactoryRelation.AllowedDirections.SourceDest:
				case FactoryRelation.AllowedDirections.Destination:
				case FactoryRelation.AllowedDirections.ToArtifactOnly:
					this.fillSuitableTringle(graphics, this.ps3, false);
					break;
				case FactoryRelation.AllowedDirections.DestSource:
				case FactoryRelation.AllowedDirections.Source:
				case FactoryRelation.AllowedDirections.ToRelationOnly:
					this.fillSuitableTringle(graphics, this.ps2, true);
					break;
				case FactoryRelation.AllowedDirections.None:
					//do nithing! put for programming ease and clarity
					break;
				// Any other direction falls back to the first property value, taken as an Enum
				// string array whose first element names the direction; an unlisted name draws no
				// arrowhead.
				default:
					switch(((string[])relationData.data[0])[0])
					{
						case "None":
							break;
						case "Destination":
							fillSuitableTringle(graphics, this.ps3, false);
							break;
						case "Source":
							fillSuitableTringle(graphics, this.ps2, true);
							break;
						case "Both":
							this.fillSuitableTringle(graphics, this.ps2, true);
							this.fillSuitableTringle(graphics, this.ps3, false);
							break;
					}
					break;
			}

			// props accumulates across rows, and each visible row redraws the whole list so far.
			// For example, rows valued "a" (SL) then "b" (M) draw "a" at the source centre and
			// then "a,b" at the midpoint.
			string props="";
			for(int i=0;i<relationData.relation.relationProps.Rows.Count;i++)
			{
				string type = "";
				// Enum values are string arrays whose first element is shown; other values go
				// through Convert.ToString.
				if (relationData.data[i] is String[])
				{
					type =((string[])relationData.data[i])[0];
				}
				else 
				{
					type = Convert.ToString(relationData.data[i]);
				}

				// Rows with any Visibility other than SL or M are neither drawn nor added to
				// props.
				switch(relationData.relation.relationProps.Rows[i]["Visibility"].ToString())
				{
						case "SL":
						{
							if (props=="")
								props=type;
							else 
								props=props+","+type;
							graphics.DrawString(props, new Font("Arial", 8), 
								new SolidBrush(Color.Black), ps2.center.X,ps2.center.Y);
							break;
						}
						case "M":
						{
							if (props=="")
								props=type;
							else 
								props=props+","+type;
							StringFormat sf = new StringFormat();
							sf.Alignment=StringAlignment.Center;
							graphics.DrawString(props, new Font("Arial", 8), new SolidBrush(Color.Black), 
								(ps2.GetCenter().X + ps3.GetCenter().X)/2, (float)((ps2.GetCenter().Y + ps3.GetCenter().Y)/2),sf);
							break;
						}
				}
			}
		}


		/// <summary>
		/// After the base deletion, removes this relation from each attached end's relations list;
		/// any type name other than ArtifactSprite is treated as ArtifactAggregatorSprite.
		/// </summary>
		public override void Delete()
		{
			base.Delete();
			if (ps2.conSprite != null)
			{
				if (ps2.conSprite.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite"))
				{
					((ArtifactSprite)ps2.conSprite).relations.Remove(this);
				}
				else
				{
					((ArtifactAggregatorSprite)(ps2.conSprite)).relations.Remove(this);
				}
			}
			if (ps3.conSprite != null)
			{
				if (ps3.conSprite.GetType().ToString().Equals("SpritesLibrary.ArtifactSprite"))
				{
					((ArtifactSprite)ps3.conSprite).relations.Remove(this);
				}
				else
				{
					((ArtifactAggregatorSprite)(ps3.conSprite)).relations.Remove(this);
				}
			}
		}

		public override bool checkConnection()
		{
			if (!base.checkConnection())
			{
				return false;
			}
			// Once confirmed, a relation skips revalidation, so the definition lookup happens only
			// on the first successful check.
			if (!this.relationData.isConfirmed)
			{
              
				// Artifact data is stored before the legality test because IsCreationLegal
				// receives relationData; on refusal it is cleared again.
				this.relationData.sourceArtifactData = getSource().artifactData;
				this.relationData.destinationArtifactData = getDest().artifactData;
				String possibleRelationName = this.IsConnectionArtifactLegal();
				if (possibleRelationName == null)
				{
					this.relationData.sourceArtifactData = null;
					this.relationData.destinationArtifactData = null;
					return false;
				}
				else
				{
					this.relationData.isConfirmed = true;
					this.relationData.sourceArtifactData = getSource().artifactData;
					this.relationData.destinationArtifactData = getDest().artifactData;
					// Replaces the generic definition with the one named by the legality check.
					// LoadData(rel) then refreshes colour and name, and LoadData() rebuilds
					// defaults from the new property rows; LoadData() reads
					// relation.relationProps, so the relation must be replaced first.
					relationData.relation = relationData.relation.GetRelation( possibleRelationName );
					this.LoadData(relationData.relation);
					this.LoadData();
				}
				
			}
			return true;
		}

		/// <summary>
		/// Returns the name of the relation allowed between the two ends, or null. For an
		/// aggregator end, the end's position decides: inside the main sprite uses its data, and
		/// inside the grid uses the data of the cell under the point. A point on no cell (-1)
		/// rejects at once, and an end on neither part passes null data to IsCreationLegal.
		/// </summary>
		private String IsConnectionArtifactLegal()
		{
			IArtifactData source = null;
			IArtifactData dest = null;
			bool sourceisInTable = false;
			bool destisInTable = false;
			if (ps2.conSprite.GetType().Equals(typeof(ArtifactSprite)))
			{
				source = ((ArtifactSprite)ps2.conSprite).artifactData;
			}
			if (ps2.conSprite.GetType().Equals(typeof(ArtifactAggregatorSprite)))
			{
				if (((ArtifactAggregatorSprite)ps2.conSprite).mainsprite.Contains(ps2.position.X, ps2.position.Y))
				{
					source = ((ArtifactAggregatorSprite)ps2.conSprite).mainsprite.artifactData;
				}
				else if (((ArtifactAggregatorSprite)ps2.conSprite).aggsprite.Contains(ps2.position.X, ps2.position.Y))
				{
					int myindex =((ArtifactAggregatorSprite)ps2.conSprite).aggsprite.GetCellAtPoint(new Point(ps2.position.X, ps2.position.Y));
					if (myindex == -1)
					{
						return null;
					}
					source = ((ArtifactAggregatorSprite)ps2.conSprite).aggsprite.gridData.GetArtifactSpriteData(myindex);
					sourceisInTable = true;
				}
			}
			if (ps3.conSprite.GetType().Equals(typeof(ArtifactSprite)))
			{
				dest = ((ArtifactSprite)ps3.conSprite).artifactData;
			}
			if (ps3.conSprite.GetType().Equals(typeof(ArtifactAggregatorSprite)))
			{
				if (((ArtifactAggregatorSprite)ps3.conSprite).mainsprite.Contains(ps3.position.X, ps3.position.Y))
				{
					dest = ((ArtifactAggregatorSprite)ps3.conSprite).mainsprite.artifactData;
				}
				else if (((ArtifactAggregatorSprite)ps3.conSprite).aggsprite.Contains(ps3.position.X, ps3.position.Y))
				{
					int myindex =((ArtifactAggregatorSprite)ps3.conSprite).aggsprite.GetCellAtPoint(new Point(ps3.position.X, ps3.position.Y));
					if (myindex == -1)
					{
						return null;
					}
					dest = ((ArtifactAggregatorSprite)ps3.conSprite).aggsprite.gridData.GetArtifactSpriteData(myindex);
					destisInTable = true;
				}
			}
			String possibleRelationName = null;
			// An exception from IsCreationLegal counts as a refusal.
			try
			{
				possibleRelationName = relationData.relation.IsCreationLegal (this.relationData, source, dest);
			}
			catch(Exception e)
			{
			}
			if (possibleRelationName != null)
			{
				// A grid-cell end records its cell index and becomes a field connection facing the
				// other end. Source right of destination gives ps2 EFCON and ps3 WFCON; otherwise,
				// ties included, ps2 gets WFCON and ps3 EFCON.
				if (sourceisInTable)
				{
					int myindex = ((ArtifactAggregatorSprite)ps2.conSprite).aggsprite.GetCellAtPoint(new Point(ps2.position.X, ps2.position.Y));
					if (myindex == -1)
					{
						return null;
					}
					this.ps2.confieldindex=myindex;
					if (ps2.conSprite.position.X > ps3.conSprite.position.X)
					{
						ps2.connection = PointSprite.Connection.ECON;
					}
					else
					{
						ps2.connection = PointSprite.Connection.WCON;
					}
					if (ps2.connection == PointSprite.Connection.ECON)
					{
						ps2.connection = PointSprite.Connection.EFCON;
					}
					if (ps2.connection == PointSprite.Connection.WCON)
					{
						ps2.connection = PointSprite.Connection.WFCON;
					}
				}
				if (destisInTable)
				{
					int myindex = ((ArtifactAggregatorSprite)ps3.conSprite).aggsprite.GetCellAtPoint(new Point(ps3.position.X, ps3.position.Y));
					if (myindex == -1)
					{
						return null;
					}
					this.ps3.confieldindex=myindex;
					if (ps2.conSprite.position.X > ps3.conSprite.position.X)
					{
						ps3.connection = PointSprite.Connection.WCON;
					}
					else
					{
						ps3.connection = PointSprite.Connection.ECON;
					}
					if (ps3.connection == PointSprite.Connection.ECON)
					{
						ps3.connection = PointSprite.Connection.EFCON;
					}
					if (ps3.connection == PointSprite.Connection.WCON)
					{
						ps3.connection = PointSprite.Connection.WFCON;
					}
				}
			}
			return possibleRelationName;
		}
		
		public override bool isConnection()
		{
			return true;
		}

		/// <summary>
		/// Opens a modal editor over this relation's data list and property table, titled with the
		/// relation type.
		/// </summary>
		public override void DoubleClick(Point point)
		{
			ArtifactFrm frm = new ArtifactFrm(this.relationData.data, this.relationData.relation.relationProps, null, null, area.diagram.tree);

			frm.Text = this.Type;
			frm.ShowDialog();
		}

		/// <summary>
		/// Clears and rebuilds data with one default per property row, in row order. String uses
		/// the row's Default text, and integers and floats parse Default with 0 on failure (e.g.
		/// "abc" gives 0). Bit is false, dates take the current time and Color is looked up by
		/// name. Enum splits Default on ';', so "Source;Destination" becomes a two-element array
		/// whose first item is shown; Image and Media start null.
		/// </summary>
		public void LoadData()
		{
			relationData.data.Clear();

			for(int i=0;i<relationData.relation.relationProps.Rows.Count;i++)
			{
				string type = relationData.relation.relationProps.Rows[i]["Type"].ToString();
				switch(type)
				{
					case "String":
						string str=relationData.relation.relationProps.Rows[i]["Default"].ToString();
						relationData.data.Add(str);
						break;
					case "Bit":
						bool b=false;
						relationData.data.Add(b);
						break;
					case "Integer":
					case "BigInteger":
					case "SmallInteger":
						int integer;
						try
						{
							integer = Convert.ToInt32(relationData.relation.relationProps.Rows[i]["Default"].ToString());
						}
						catch(Exception e)
						{
							integer = 0;
						}
						relationData.data.Add(integer);
						break;
					case "DateTime":
					case "Date":
					case "Time":
						DateTime date=DateTime.Now;
						relationData.data.Add(date);
						break;
					case "Float":
						double dob;
						try
						{
							dob = Convert.ToDouble(relationData.relation.relationProps.Rows[i]["Default"].ToString());
						}
						catch(Exception e)
						{
							dob = 0.0;
						}
						relationData.data.Add(dob);
						break;
					case "Image":
						System.Drawing.Image img=null;
						relationData.data.Add(img);
						break;
					case "Color":
						Color col = System.Drawing.Color.FromName(relationData.relation.relationProps.Rows[i]["Default"].ToString());
						relationData.data.Add(col);
						break;
					case "Enum":
						string[] strs = relationData.relation.relationProps.Rows[i]["Default"].ToString().Split(';');
						relationData.data.Add(strs);
						break;
					case "Media":
						System.Drawing.Image newimg=null;
						relationData.data.Add(newimg);
						break;
				}
			}
		}
	} //end of class ArtifactRelationSprite
} //end of namespace SpritesLibrary
