/*
 * Holds two extension helpers. One deep-copies a value by round-tripping it through
 * BinaryFormatter in memory, which Route uses so that each stored route owns its own Cell objects.
 * The other gives the worker count used to cap PLINQ parallelism.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Dorlevel.ShortestRouteNavi
{
    /// <summary>
    /// 共通クラス
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// ディープコピー
        /// </summary>
        /// <typeparam name="T">コピー対象のデータ型</typeparam>
        /// <param name="target">コピー対象</param>
        /// <returns>コピー対象を一切参照しない新たな作成されたデータ</returns>
        public static T CloneDeep<T>(this T target)
        {
            var ret = default(T);

            using( var stream = new MemoryStream() )
            {
                var bi = new BinaryFormatter();
                // Every object reachable from target must be marked Serializable, as Cell and
                // Route are, or Serialize throws.
                bi.Serialize( stream, target );

                // Rewinds the stream so Deserialize reads from the first byte written.
                stream.Position = 0;

                ret = (T)bi.Deserialize( stream );
            }

            return ret;
        }

        /// <summary>
        /// 並列稼働時のスレッド数を算出
        /// </summary>
        /// <param name="target">プロセッサ数</param>
        /// <returns>並列稼働時のスレッド数</returns>
        public static int RecommendedThreadCount( this int target )
        {
            // マルチコアのOSが高スループットを発揮する
            // スレッド数を出力する
            int ret = Environment.ProcessorCount - 2;
            // The count is Environment.ProcessorCount minus two, clamped to at least one: 8
            // processors give 6, and 2 or 1 give 1.
            if (ret < 1)
            {
                // 最低１スレッド稼働
                ret = 1;
            }
            return ret;
        }
    }
}
