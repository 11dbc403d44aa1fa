/*
 * Finds features in a SharpMap data provider, either by a map point or by a stored value. The
 * point search converts the query point and each feature's point into image pixels. It shifts a
 * feature by its optional "Offset" column, then returns the first feature that lies inside a box
 * around the query point. The value searches scan features in order and return the first row whose
 * "DataValue" matches. Each search returns false with a null row when nothing matches.
 */
using System;
using System.Linq;
using RenvoZa;
using RenvoZa.Drawing;
using RenvoZa.Drawing.Geo;
using RenvoZa.Gis;
using RenvoZa.MathLib;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using SMap=SharpMap.Map;

namespace ObdeLin.Data
{
	static class GeoTools
	{
		/// <summary>
		/// Half width and height of the hit box, in image pixels: a feature counts as hit up to 10
		/// pixels each way, a 20×20 box.
		/// </summary>
		static readonly SizeD halfSizeOfRiverSection=new SizeD(10.0,10.0);


		public static bool SearchPointGeometry(SMap map, IProvider dataProvider, Point pointOnWorld, out FeatureDataRow foundObject)
		{
			if( SearchFromPointOnImage<FeatureDataRow>(map, dataProvider, pointOnWorld, halfSizeOfRiverSection, out foundObject) )
				return true;

			foundObject=null;
			return false;
		}

		public static bool SearchFromPointOnImage<T>(SharpMap.Map map, IProvider dataProvider, Point pointOnWorld, SizeD halfSizeOfHitArea, out T foundObject) where T : FeatureDataRow
		{
			// Comparing in image coordinates keeps the hit box the same on-screen size at any
			// zoom.
			var pointOnImage=(Vector)map.WorldToImage( pointOnWorld );
			var hitArea=new AABB( pointOnImage, halfSizeOfHitArea );

			uint fIndex;
			for( fIndex=0;fIndex<dataProvider.GetFeatureCount();++fIndex )
			{
				//座標を得る
				var targetPointOnImg=map.WorldToImage((Point)dataProvider.GetFeature(fIndex).Geometry);

                FeatureDataRow featureDataRow = dataProvider.GetFeature(fIndex);
 
                //水位点,量水標アイコンのオフセットを考慮した
                if (featureDataRow.Table.Columns.Contains("Offset")) {
                    Vector offset = (Vector)featureDataRow["Offset"];
                    if (!offset.IsEmpty) {
                        // X is subtracted and Y added, so an offset of (3,4) moves the feature
                        // point 3 pixels left and 4 pixels toward +Y.
                        targetPointOnImg.X -= (float)offset.X;
                        targetPointOnImg.Y += (float)offset.Y;
                    }
                }
      
				//座標が範囲内なら
				if( AABBMaster.IsInPoint(pointOnImage,halfSizeOfHitArea, targetPointOnImg.X, targetPointOnImg.Y) )
				{
					foundObject=(T)dataProvider.GetFeature(fIndex);
					return true;
				}
			}

			foundObject=null;
			return false;
		}

		public static bool SearchFeatureDataRow(IProvider dataProvider, object dataValue, out FeatureDataRow foundObject)
		{
			for( uint i=0 ; i<dataProvider.GetFeatureCount() ; ++i )
			{
				// Operator == on object compares references, so only the very instance stored in
				// the row matches; an equal but separate value does not.
				if( dataProvider.GetFeature(i)["DataValue"]==dataValue )
				{
					foundObject=dataProvider.GetFeature(i);
					return true;
				}
			}

			foundObject=null;
			return false;
		}

		public static bool SearchFeatureDataRow<T>(IProvider dataProvider, ObjectId<T> objId, out FeatureDataRow foundObject) where T:IObjectId<T>
		{
			for( uint i=0 ; i<dataProvider.GetFeatureCount() ; ++i )
			{
				// Each row's DataValue must be a T or the cast throws; rows match on ObjId.
				if( ((T)dataProvider.GetFeature(i)["DataValue"]).ObjId==objId )
				{
					foundObject=dataProvider.GetFeature(i);
					return true;
				}
			}

			foundObject=null;
			return false;
		}
	}
}
