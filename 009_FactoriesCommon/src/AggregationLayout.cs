/*
 * Serializable layout options holding an alignment, Center unless changed, and an integer
 * distance, 5 unless changed, next to two standalone enums that name aggregation kinds and scaling
 * kinds.
 */
using System;
using System.Drawing.Design;

namespace FactoriesCommon
{
		[Serializable]
		public class AggregationLayout
			{
			
				public enum Alignment
					{
						Left,
						Right,
						Center,
						MatchWidth
					}

				public Alignment alignment = Alignment.Center;
				public int distance = 5;
				
			
			public AggregationLayout()
				{
				
				}
			}

	public enum AggregationType
		{
			None,
			Aggregator,
			Aggregated,
			NONE,
			NoAggregation,
			Intrinsic,
			AllowContainAndAreContained,
			FACTORYARTIFACT,
			Database,
			Grid,
			Concept,
			Ordinary
		}

	public enum ScalingType
		{
			None,
			BothDimentions,
			Width,
			Height,
			NONE,
			Scalable,
			aspectRatioScaling,
			AUTOMATIC,
			DIPOSITION
		}

}
