/*
 * Keeps held water levels keyed by mesh number, so each mesh has at most one record. Add and
 * remove calls do nothing when the mesh is already present or already absent.
 */
using System;
using System.Collections.Generic;

namespace ObdeLin.Class.Ixravio
{
    [Serializable()]
    public class IxravioFixedWaterLv
    {
        public IxravioFixedWaterLv()
        {
            FixedRecords = new Dictionary<int, IxravioFixedWaterLvRecord>();
        }

        public Dictionary<int, IxravioFixedWaterLvRecord> FixedRecords { get; set; }

        /// <summary>
        /// 据置き水位を削除
        /// </summary>
        /// <param name="meshNumber">メッシュ番号</param>
        public void RemoveRecord(int meshNumber)
        {
            // A mesh that has no record is left as it is.
            if (FixedRecords.ContainsKey(meshNumber))
                FixedRecords.Remove(meshNumber);
        }

        /// <summary>
        /// 据置き水位を追加
        /// </summary>
        /// <param name="meshNumber">メッシュ番号</param>
        public void AddNewRecord(int meshNumber)
        {
            if (!FixedRecords.ContainsKey(meshNumber))
            {
                // A new record starts at level 0.0; a mesh that is already present keeps its
                // current level.
                FixedRecords.Add(meshNumber, new IxravioFixedWaterLvRecord() { MeshNumber = meshNumber, FixedWaterLevel = 0.0 });
            }
        }

        /// <summary>
        /// 据置き水位が存在するかを判定する
        /// </summary>
        /// <param name="meshNumber">メッシュ番号</param>
        public bool Exists(int meshNumber)
        {
            return FixedRecords.ContainsKey(meshNumber);
        }
    }
}
