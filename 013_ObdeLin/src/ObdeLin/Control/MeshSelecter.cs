/*
 * Keeps mesh selection in step between the map's "Mesh" layer and the editor's mesh records, both
 * reached through the parent form. SetMeshSelectStat walks a list of bounding boxes and asks the
 * form for the layer row in each box. For each hit it sets the flag on that row's mesh geometry
 * and then on the editor record with the same mesh number. ClearSelected resets the flag across
 * the whole editor record grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SharpMap;
using SharpMap.Data;
using SharpMap.Geometries;
using SharpMap.Layers;
using ObdeLin.Data;

namespace ObdeLin.Control
{
    /// <summary>
    /// メッシュの選択制御
    /// </summary>
    public class MeshSelecter
    {
        /// <summary>
        /// 格納先フォームのインスタンス
        /// </summary>
        private frmMain parentInstance;

        /// <summary>
        /// 初期化制御
        /// </summary>
        /// <param name="parentFormInstance">格納先フォーム</param>
        public MeshSelecter(frmMain parentFormInstance)
        {
            parentInstance = parentFormInstance;
        }


        /// <summary>
        /// エディタに選択状態を反映させる
        /// </summary>
        /// <param name="targetMeshArea">対象範囲</param>
        /// <param name="newStateValue">新しい選択状態</param>
        /// <returns>１つでも反映したら true</returns>
        public bool SetMeshSelectStat(List<BoundingBox> targetMeshArea, bool newStateValue)
        {
            // Becomes true as soon as one box hits a layer row, even if no editor record matches;
            // an empty list returns false.
            bool result = false;
                
            ObnodorMesh targetMesh;
            FeatureDataRow findLayerRow = null;
            MeshLayer targetFeatureDataRow = new MeshLayer(System.String.Empty);
            MeshRecord targetRecord = new MeshRecord();

            foreach (var item in targetMeshArea)
            {
                // The form fills findLayerRow only when it reports a hit; boxes with no mesh
                // feature are skipped.
                bool feature = parentInstance.GetLayerDataRow("Mesh", item, out findLayerRow);
                if (feature)
                {

                    // 範囲指定で上書き
                    targetMesh = (ObnodorMesh)findLayerRow.Geometry;
                    targetMesh.IsSelected = newStateValue;
                    result = true;

                    // エディタメモリ上も上書き
                    bool eResult = parentInstance.EditManager.MeshMapData.GetMeshRecord(
                        targetMesh.MeshNumber,
                        out targetRecord);
                    // A mesh on the map whose number has no editor record keeps its new flag on
                    // the layer only.
                    if (eResult)
                    {
                        targetRecord.IsSelected = newStateValue;
                    }

                }

            }
            return result;
        }
        

        /// <summary>
        /// クリア
        /// </summary>
        public void ClearSelected()
        {
            var target = parentInstance.EditManager.MeshMapData.MeshRecords;

            int maxMeshXNum = target.GetUpperBound(0);
            int maxMeshYNum = target.GetUpperBound(1);
            // Bounds are read from the array itself, so the loops cover the grid whatever its base
            // index; only the editor records are cleared, not the layer geometries.
            for (int meshX = target.GetLowerBound(0);
                 meshX <= maxMeshXNum;
                 meshX++)
            {
                for (int meshY = target.GetLowerBound(1);
                     meshY <= maxMeshYNum;
                     meshY++)
                {
                    MeshRecord meshRecord = target[meshX, meshY];
                    meshRecord.IsSelected = false;
                }
            }
        }
    }
}
