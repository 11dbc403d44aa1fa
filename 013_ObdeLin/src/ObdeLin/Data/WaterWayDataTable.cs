/*
 * Stores waterway and sewer data as one group per mesh and finds groups and edge records for the
 * editor. SearchGroup goes through a mesh-number dictionary that is not serialized and is rebuilt
 * on demand; UpdateRecord toggles a waterway or sewer on one mesh edge, adding or removing records
 * and groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObdeLin.Data
{
    /// <summary>
    /// 水路（下水路）データ。メッシュごとのグループで保持する。
    /// </summary>
    [Serializable]
    public class WaterWayDataTable
        : FileBase
    {
        /// <summary>
        /// メッシュ番号からグループを引く表。保存せず、必要なときに作り直す。
        /// </summary>
        [NonSerialized]
        private Dictionary<int, WaterWayDataGroup> _waterWayGrpDict;

        public WaterWayDataTable()
        {
            Init();
        }

        /// <summary>メッシュごとの水路グループ</summary>
        public List<WaterWayDataGroup> WaterWayGroup { get; set; }

        public void Init()
        {
            if (WaterWayGroup == null)
                WaterWayGroup = new List<WaterWayDataGroup>();
            else
                WaterWayGroup.Clear();
            // Dropping the lookup forces SearchGroup to rebuild it from the new list.
            _waterWayGrpDict = null;
        }

        /// <summary>
        /// メッシュ番号からグループを引く表を作り直す。
        /// </summary>
        public void ReBuildWaterWayGrpDict()
        {
            _waterWayGrpDict = new Dictionary<int, WaterWayDataGroup>();
            foreach (WaterWayDataGroup group in WaterWayGroup)
            {
                // The indexer overwrites, so with duplicate mesh numbers the last group wins; the
                // dictionary then has fewer entries than the list and every SearchGroup call
                // rebuilds it.
                _waterWayGrpDict[group.MeshNumber] = group;
            }
        }

        /// <summary>
        /// メッシュのグループを検索する。無ければ resultRecrd は null。
        /// </summary>
        public bool SearchGroup(int meshNumber, out WaterWayDataGroup resultRecrd)
        {
            // The count check catches groups added to or removed from WaterWayGroup directly, but
            // not a swapped group or changed MeshNumber at the same count; after deserialization
            // the field is null and is rebuilt here.
            if (_waterWayGrpDict == null || _waterWayGrpDict.Count != WaterWayGroup.Count)
            {
                ReBuildWaterWayGrpDict();
            }
            return _waterWayGrpDict.TryGetValue(meshNumber, out resultRecrd);
        }

        /// <summary>
        /// グループから、指定したメッシュ辺の水路を検索する。無ければ resultRecrd は null。
        /// </summary>
        public bool SearchRecord(MeshBase.MeshDirection direction, ref WaterWayDataGroup groupData, out WaterWayDataRecord resultRecrd)
        {
            resultRecrd = groupData.WaterWayRecords.FirstOrDefault(record => record.WaterWayPosition == direction);
            return resultRecrd != null;
        }

        /// <summary>
        /// 水路（isSewage なら下水路）を登録／削除する。既にあれば削除し（forceOverRideAndNotRemove
        /// なら何もしない）、無ければ作る。下水路と水路が同じ辺に重なるときは、残る方のために
        /// レコードを残す。
        /// </summary>
        /// <param name="record">登録・再利用したレコード。削除したときは null。</param>
        /// <returns>既存のレコードがあったか</returns>
        public bool UpdateRecord(bool isSewage, int meshNumber, MeshBase.MeshDirection direction, ref MeshRecord baseMeshRecord,
                                 int orderDataCount, out WaterWayDataRecord record, bool forceOverRideAndNotRemove = false)
        {
            record = null;
            WaterWayDataGroup groupData;
            WaterWayDataRecord found = null;
            bool isGroupFind = SearchGroup(meshNumber, out groupData);
            if (isGroupFind && SearchRecord(direction, ref groupData, out found))
            {
                // A record with neither flag counts as a waterway. Example: adding a sewer where
                // only a waterway exists gives hasKind false.
                bool hasKind = isSewage ? found.HasIxravioSewage : (found.HasIxravioWaterWay || !found.HasIxravioSewage);
                if (!hasKind)
                {
                    // The kind is missing, so the existing record is handed back for reuse with
                    // true; no flag is set here.
                    record = found;
                    return true;
                }
                if (forceOverRideAndNotRemove)
                {
                    // Force mode leaves the record untouched and returns true with record still
                    // null.
                    return true;
                }
                if (isSewage)
                    found.HasIxravioSewage = false;
                else
                    found.HasIxravioWaterWay = false;
                // After one flag is cleared the record stays if the other kind remains: removing
                // the waterway from an edge that also has a sewer keeps a sewer-only record.
                bool otherKind = isSewage ? found.HasIxravioWaterWay : found.HasIxravioSewage;
                if (!otherKind)
                {
                    groupData.WaterWayRecords.Remove(found);
                    if (groupData.WaterWayRecords.Count == 0)
                    {
                        WaterWayGroup.Remove(groupData);
                        _waterWayGrpDict = null;
                    }
                }
                return true;
            }

            // Reached when the edge has no record; a group is made only if the mesh has none, and
            // the lookup is dropped so it gets indexed.
            if (!isGroupFind)
            {
                groupData = new WaterWayDataGroup();
                groupData.MeshNumber = meshNumber;
                WaterWayGroup.Add(groupData);
                _waterWayGrpDict = null;
            }
            record = new WaterWayDataRecord();
            record.WaterWayPosition = direction;
            record.ParentRefer = groupData;
            record.ReBuildOrderDataArray(orderDataCount);
            record.GetDrawRect(baseMeshRecord, direction, MeshBase.DrawType.水路);
            groupData.WaterWayRecords.Add(record);
            return false;
        }

        /// <summary>
        /// 時系列データの個数を変える（値は 0 に戻る）。
        /// </summary>
        public void UpdateDataCount(int newValue)
        {
            foreach (WaterWayDataGroup group in WaterWayGroup)
            {
                foreach (WaterWayDataRecord record in group.WaterWayRecords)
                {
                    // Each record in every group is resized, so all time series share the new
                    // length.
                    record.ReBuildOrderDataArray(newValue);
                }
            }
        }
    }
}
