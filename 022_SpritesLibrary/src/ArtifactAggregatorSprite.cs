using System;
using System.Drawing;

using FactoriesCommon;

namespace SpritesLibrary
{
	/// <summary>
	/// An artifact that aggregates others in a grid: the main artifact (mainsprite) drawn above a
	/// GridSprite (aggsprite) whose rows are the aggregated items, laid out by the artifact's
	/// aggregationLayout (alignment of the main sprite over the grid, distance between them).
	/// Relations attach to the main artifact or to a grid row.
	/// </summary>
	[Serializable]
	public class ArtifactAggregatorSprite : Sprite
	{
		public ArtifactSprite mainsprite;
		public GridSprite aggsprite;

		public ArtifactAggregatorSprite(FactoryArtifact artifact, FactoryArtifact aggregatedArtifact) : base()
		{
			connectable = true;
			mainsprite = new ArtifactSprite(artifact);
			aggsprite = new GridSprite(aggregatedArtifact);
			aggsprite.gridData.artifact = aggregatedArtifact;
			spriteName = mainsprite.Name;
			SetLocation(0, 0, 200, 160);
		}

		public ArtifactRelationSpriteCollection relations
		{
			get { return mainsprite.relations; }
		}

		/// <summary>
		/// The main artifact's name; spriteName keeps a copy, which the factories read.
		/// </summary>
		public override string Name
		{
			get { return mainsprite.Name; }
			set { mainsprite.Name = value; spriteName = value; }
		}

		public override SpriteData getData()
		{
			return mainsprite.getData();
		}

		public override ArtifactSprite GetMainArtifact()
		{
			return mainsprite;
		}

		public override GridSprite GetAggArtifact()
		{
			return aggsprite;
		}

		/// <summary>
		/// The main sprite keeps its size at the top; the grid takes the rest of the height.
		/// </summary>
		public override void SetLocation(int x, int y, int width, int height)
		{
			base.SetLocation(x, y, width, height);
			int distance = mainsprite.artifactData.artifact.aggregationLayout.distance;
			int mainHeight = mainsprite.position.Height;
			aggsprite.SetLocation(x, y + mainHeight + distance, width, Math.Max(40, height - mainHeight - distance));
			layout();
		}

		/// <summary>
		/// Places the main sprite over the grid and makes position the box around both.
		/// </summary>
		private void layout()
		{
			AggregationLayout aggregationLayout = mainsprite.artifactData.artifact.aggregationLayout;
			Rectangle grid = aggsprite.position;
			Rectangle main = mainsprite.position;
			switch (aggregationLayout.alignment)
			{
				case AggregationLayout.Alignment.Left:
					main.X = grid.X;
					break;
				case AggregationLayout.Alignment.Right:
					main.X = grid.Right - main.Width;
					break;
				case AggregationLayout.Alignment.MatchWidth:
					main.X = grid.X;
					main.Width = grid.Width;
					break;
				default:
					main.X = grid.X + (grid.Width - main.Width) / 2;
					break;
			}
			main.Y = grid.Y - aggregationLayout.distance - main.Height;
			mainsprite.position = main;
			position = Rectangle.Union(main, grid);
		}

		public override void Draw(Graphics graphics)
		{
			layout();
			mainsprite.Draw(graphics);
			aggsprite.Draw(graphics);
		}

		public override void Move(int deltaX, int deltaY, Point point)
		{
			if (area != null && (!area.isHorizontalMovementLegal(position.X, deltaX) || !area.isVerticalMovementLegal(position.Y, deltaY)))
				return;
			aggsprite.Move(deltaX, deltaY, point);
			layout();
		}

		/// <summary>
		/// Scaling resizes the grid; the main sprite follows it.
		/// </summary>
		public override void Scale(int scaleX, int scaleY, HitPoint shp)
		{
			aggsprite.Scale(scaleX, scaleY, shp);
			layout();
		}

		public override bool Contains(int x, int y)
		{
			return mainsprite.Contains(x, y) || aggsprite.Contains(x, y);
		}

		public override bool Contains(Point point)
		{
			return Contains(point.X, point.Y);
		}

		public override HitPoint WhereContains(int x, int y)
		{
			return Contains(x, y) ? HitPoint.Inside : HitPoint.None;
		}

		/// <summary>
		/// One dialog edits the main artifact's properties and the grid's rows.
		/// </summary>
		public override void DoubleClick(Point point)
		{
			ArtifactFrm frm = new ArtifactFrm(mainsprite.artifactData.data, mainsprite.artifactData.artifact.artifactProps,
				aggsprite.gridData.dataTable, aggsprite.gridData.artifact.artifactProps, area != null ? area.diagram.tree : null);
			frm.artifactData = mainsprite.artifactData;
			frm.checkBeforeColse = true;
			frm.Text = mainsprite.artifactData.artifact.Type;
			frm.ShowDialog();
			mainsprite.acceptData(frm.data);
			spriteName = mainsprite.Name;
		}

		public override void repair()
		{
			base.repair();
			mainsprite.area = area;
			aggsprite.area = area;
			mainsprite.repair();
			aggsprite.repair();
		}
	}
}
