/*
 * Reads OBNODOR input files with FileHelpers in code page 932 and replaces whole record lists in
 * the data manager. Each import builds a new list and assigns it only after every line has been
 * handled. An exception or an unknown mesh therefore leaves the existing data in place and returns
 * false with a message. Duct lines take their endpoints from registered manholes. Dummy meshes
 * translate file mesh numbers through the OBNODOR-to-screen table when one exists, and take their
 * drawing rectangle from the connected mesh.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FileHelpers;
using ObdeLin.Data.Converter.Header;
using SharpMap.Geometries;

namespace ObdeLin.Data.Converter
{
    /// <summary>
    /// OBNODOR の入力ファイルを読み込み、データマネージャに取り込む
    /// </summary>
    public class ConvertObnodorData
    {
        /// <summary>
        /// 管きょファイル（カンマ区切り）を読み込み、管きょデータを置き換える。
        /// 上下流のマンホールが登録済みなら、その位置を管きょの端点にする。
        /// </summary>
        public bool ImportObnodorDuctLineData(string fileName, ref DataManager dataManager, out string errMessage)
        {
            // Empty on success; on failure it holds the exception text or an unknown-mesh note.
            errMessage = "";
            try
            {
                var engine = new FileHelperEngine<DuctLineFileDataDef>(Encoding.GetEncoding(932));
                var records = new List<DuctLineRecord>();
                foreach (DuctLineFileDataDef def in engine.ReadFile(fileName))
                {
                    var record = new DuctLineRecord();
                    record.DuctLineNumber = ToInt(def.DuctLineNumber);
                    record.UpManHoleNumber = ToInt(def.UpManHoleNumber);
                    record.BottomManHoleNumber = ToInt(def.BottomManHoleNumber);
                    record.DuctLineType = ToInt(def.DuctLineType);
                    // The ward number is set before the manhole lookups below, which key on it
                    // together with each manhole number.
                    record.SetDrainageWardNumber(ToInt(def.DrainageWardNumber));
                    record.SetDuctLineNumber();
                    record.DuctLineLength = ToDouble(def.DuctLineLength);
                    record.DuctLineWidth = ToDouble(def.DuctLineWidth);
                    record.DuctLineHeight = ToDouble(def.DuctLineHeight);
                    record.RoughDegreeCoefficient = ToDouble(def.RoughDegreeCoefficient);
                    record.UpPipeBottomHeight = ToDouble(def.UpPipeBottomHeight);
                    record.DownPipeBottomHeight = ToDouble(def.DownPipeBottomHeight);
                    record.ArmRiverDamHeight = ToDouble(def.DiversionWeirHeight);
                    record.ArmRiverDamWidth = ToDouble(def.DiversionWeirDamWidth);
                    ManHoleRecord manHole;
                    // When a manhole is not registered, that endpoint keeps whatever value the new
                    // record starts with.
                    if (dataManager.ManHoleData.GetManholeRecord(record.DrainageWardNumber, record.UpManHoleNumber, out manHole))
                        record.UpperDuctPos = new Point(manHole.ManHoleLocationX, manHole.ManHoleLocationY);
                    if (dataManager.ManHoleData.GetManholeRecord(record.DrainageWardNumber, record.BottomManHoleNumber, out manHole))
                        record.BottomDuctPos = new Point(manHole.ManHoleLocationX, manHole.ManHoleLocationY);
                    records.Add(record);
                }
                // The list is replaced only once every line has been read and converted.
                dataManager.DuctLine.DuctLineRecords = records;
                return true;
            }
            catch (Exception ex)
            {
                errMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// ダミーメッシュファイル（1 行目は件数、以降は接続メッシュ番号 5 桁と位置 5 桁）を読み込み、
        /// ダミーメッシュを置き換える。ファイルのメッシュ番号は、対応表があれば画面のメッシュ番号に直す。
        /// </summary>
        public bool ImportObnodorDumyMeshData(string fileName, ref DataManager dataManager, out string errMessage)
        {
            errMessage = "";
            try
            {
                var engine = new FileHelperEngine<DummyMeshFileDataDef>(Encoding.GetEncoding(932));
                MeshDataTable meshTable = dataManager.MeshMapData;
                var records = new List<DummyMeshRecord>();
                foreach (DummyMeshFileDataDef def in engine.ReadFile(fileName))
                {
                    int meshNumber = def.MeshNumber;
                    // Without a conversion table the file number is used as it is. With one, an
                    // unmapped number becomes -1 and fails the lookup below.
                    if (!meshTable.ObnodorToCfMeshIsEmpty)
                    {
                        FuncResult<int> cfNumber = meshTable.ObnodorToCfMeshNumber(def.MeshNumber);
                        meshNumber = cfNumber.IsEmpty ? -1 : cfNumber.Value;
                    }
                    MeshRecord mesh;
                    // The first unknown mesh stops the import and names the number from the file,
                    // discarding the records built so far.
                    if (!meshTable.GetMeshRecord(meshNumber, out mesh))
                    {
                        errMessage = "メッシュ番号 " + def.MeshNumber + " がありません。";
                        return false;
                    }
                    // 地図にはつないだメッシュの辺に描く
                    var record = new DummyMeshRecord(meshNumber, ToMeshDirection(def.MeshPosition));
                    // The rectangle is taken on the edge of the connected mesh that faces the
                    // given direction, in the river draw style.
                    record.GetDrawRect(mesh, record.MeshPosition, MeshBase.DrawType.河川);
                    records.Add(record);
                }
                dataManager.DmyMesh.DummyMeshRecords = records;
                return true;
            }
            catch (Exception ex)
            {
                errMessage = ex.Message;
                return false;
            }
        }

        private static MeshBase.MeshDirection ToMeshDirection(int position)
        {
            // File position codes map to directions by name; any other value becomes none rather
            // than raising an error.
            switch ((MeshDataTable.ConnectingFileMeshPosition)position)
            {
                case MeshDataTable.ConnectingFileMeshPosition.北側:
                    return MeshBase.MeshDirection.北側;
                case MeshDataTable.ConnectingFileMeshPosition.東側:
                    return MeshBase.MeshDirection.東側;
                case MeshDataTable.ConnectingFileMeshPosition.南側:
                    return MeshBase.MeshDirection.南側;
                case MeshDataTable.ConnectingFileMeshPosition.西側:
                    return MeshBase.MeshDirection.西側;
                default:
                    return MeshBase.MeshDirection.なし;
            }
        }

        private static int ToInt(string value)
        {
            // Blank or whitespace gives 0. Anything else is trimmed and parsed with the current
            // culture, and bad text throws.
            return string.IsNullOrWhiteSpace(value) ? 0 : Convert.ToInt32(value.Trim());
        }

        private static double ToDouble(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? 0 : Convert.ToDouble(value.Trim());
        }
    }
}
