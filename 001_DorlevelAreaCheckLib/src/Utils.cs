/*
 * Deletes a shapefile's spatial index file if it exists. The check and delete run on a thread-pool
 * task, and the caller blocks until that task finishes, so to the caller the call is synchronous.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace Dorlevel.AreaCheckLib
{
    /// <summary>
    /// 共通処理クラス
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// シェープファイルのスパシャルインデックスファイルを削除する(存在する場合）
        /// </summary>
        /// <param name="indexFileName">スパシャルインデックスファイルのフルパス</param>
        public static void RemoveSpatialIndexFile(this String indexFileName)
        {
            var t = Task.Factory.StartNew(new Action(
                () =>
                    {
                        if (File.Exists(indexFileName))
                        {
                            // Any delete failure, such as a locked file, is swallowed. The task
                            // therefore completes normally, and Task.WaitAll does not throw
                            // because of it.
                            try
                            {
                                File.Delete(indexFileName);
                            }
                            catch (Exception)
                            {
                                // 何もしない
                            }
                        }
                    }));

            // ありなしとりあえずチェックして、もしキャッシュファイルが残っていたら消す
            Task.WaitAll(t);
        }
    }
}
