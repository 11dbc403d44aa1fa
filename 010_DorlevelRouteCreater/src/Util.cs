/*
 * Extension helpers used by the route code. They provide a deep copy through a
 * DataContractSerializer round trip in memory, a thread count that leaves one processor free, a
 * rectangle center in a Y-up convention, and a double-to-float conversion.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

using RenvoZa.Drawing;

namespace Dorlevel.RouteCreater
{
    public static class Util
    {
        /// <summary>
        ///     ディープコピー
        /// </summary>
        /// <typeparam name="T">ディープコピーするオブジェクト型</typeparam>
        /// <param name="target">ターゲット</param>
        /// <returns>ディープコピーされたオブジェクト</returns>
        public static T CloneDeep<T>( this T target )
        {
            object clone;
            using( MemoryStream ms = new MemoryStream() )
            {
                // The serializer is built for the static type T, and the copy is read back from
                // the written bytes, so the objects in the result are new instances.
                DataContractSerializer serializer = new DataContractSerializer( typeof( T ) );
                serializer.WriteObject( ms, target );
                // The stream must be rewound first; otherwise ReadObject would start at the end of
                // the written data.
                ms.Position = 0;
                clone = serializer.ReadObject( ms );
            }
            return (T)clone;
        }

        /// <summary>
        ///     推奨スレッド数
        /// </summary>
        /// <param name="target">ターゲット</param>
        /// <returns>推奨スレッド数</returns>
        public static int RecommendedThreadCount( this int target )
        {
            // With 8 processors this gives 7; on a single processor the result 0 is raised to 1.
            int count = Environment.ProcessorCount - 1;
            if( count < 1 )
            {
                count = 1;
            }

            return count;
        }

        /// <summary>
        ///     矩形の中央座標を取得
        /// </summary>
        /// <param name="value">矩形</param>
        /// <returns>中央座標</returns>
        public static PointD Center( this RectangleD value )
        {
            double x = value.Left + ( value.Width / 2.0 );
            // Y grows upward, so the center lies half a height below Top: a rectangle with Left
            // 20, Top 80 and size 10 by 10 gives (25, 75).
            double y = value.Top - ( value.Height / 2.0 );

            return new PointD( x, y );
        }


        /// <summary>
        ///     float 型へ変換
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>変換結果</returns>
        public static float ToFloat( this double value )
        {
            return Convert.ToSingle( value );
        }
    }
}
