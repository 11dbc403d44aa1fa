/*
 * Static helpers shared across the application: bit-flag editing and testing on ints, rectangles
 * for screen drags and map search boxes, converting seconds to a time of day, SourceGrid row
 * sorting and cell writes, extending PATH, checking an install folder, and deep copying through
 * binary serialization. For the property grid, GetFeatureDataType classifies a selected row by the
 * type name of its DataValue. GetRvSecIndex turns a grid cell's "channel-section" text into
 * zero-based indexes. The three Set...SelectedFocus methods use such indexes to find the matching
 * feature row in a named map layer, store it as the main form's selection and redraw the map. The
 * class holds no mutable state; everything flows through parameters and the frmMain instance
 * passed in.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using RenvoZa;
using SharpMap;
using SharpMap.Data;
using SharpMap.Geometries;
using SharpMap.Layers;
using SharpMap.CoordinateSystems;
using SharpMap.CoordinateSystems.Transformations;
using SourceGrid;
using ObdeLin.Data ;

namespace ObdeLin
{
    /// <summary>
    /// 共有メソッドクラス
    /// </summary>
    /// <remarks>
    /// ★利用する際は、クラス名は、ObdeLin.GlobalMethodで利用すること。
    /// ★当クラスで管理するメソッドを追加する場合は、最終行「#region 新規メソッド配置場所」直後に配置してください。
    /// 
    /// 【クラス継承構造】
    /// 　なし
    /// </remarks>
    public static class GlobalMethod
    {
        /// <summary>
        /// 環境変数 KeyName
        /// </summary>
        public const string KeyName_FwTools = "FWToolsBinPath";

        /// <summary>
        /// アプリケーションタイトル（評価版）
        /// </summary>
        public const string AppTitleNameDemo = "氾濫解析 Version3【評価版】";

        /// <summary>
        /// アプリケーションタイトル
        /// </summary>
        public const string AppTitleNameDefault = "氾濫解析 Version3";

        /// <summary>
        /// 環境変数を設定する API
        /// </summary>
        /// <param name="lpName">環境変数 KeyName</param>
        /// <param name="lpValue">環境変数 値</param>
        /// <returns></returns>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetEnvironmentVariable(string lpName, string lpValue);

        /// <summary>
        /// Win32 call that limits the thread identified by hThread to the processors whose bits are
        /// set in the mask; it returns the previous mask, or zero when the call fails.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern System.UIntPtr SetThreadAffinityMask(System.IntPtr hThread, System.UIntPtr dwThreadAffinityMask);

        /// <summary>
        /// Returns a pseudo-handle that always refers to the calling thread, usable as the hThread
        /// argument above; a pseudo-handle does not need closing.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern System.IntPtr GetCurrentThread();

        /// <summary>
        /// データグリッドコントロールのデータタイプ
        /// </summary>
        public enum FeatureDataType
        {
            None = 0,
            /// <summary>
            /// GetFeatureDataType maps positions 0, 1 and 2 of its type-name list to RiverChGrid,
            /// BrokenPoint and RegulatingReservoir in that order, so that list and these members
            /// must stay aligned; None is the result for anything unrecognised.
            /// </summary>
            RiverChGrid = 1,
            BrokenPoint = 2,
            RegulatingReservoir = 3
        }

        #region 地図情報メソッド配置場所

        #endregion

        #region 特定メソッド配置場所

        /// <summary>
        /// ビットフラグON／OFF設定メソッド
        /// </summary>
        /// <remarks>
        /// ビットフラグ定数が基数であることが前提条件の処理です。
        /// </remarks>
        /// <param name="bitFlagValue"></param>
        /// <param name="bitFlagPosition"></param>
        /// <param name="flagStatus">ON（true） / OFF（false）</param>
        /// <returns>設定後のビットフラグ値</returns>
        public static int BitFlagEdit(int bitFlagValue, int bitFlagPosition, bool flagStatus)
        {
            // Works with any mask: switching on ORs every bit of bitFlagPosition in, and switching
            // off ANDs with its complement. Example: value 5 (0101) with position 2 switched on
            // gives 7 (0111); value 5 with position 4 switched off gives 1 (0001). A mask with
            // several bits sets or clears all of them together.
            int rtnInt = 0;

            if (flagStatus == true)
            {
                //--フラグ指定されたビットフラグを追加
                rtnInt = bitFlagValue | bitFlagPosition;
            }
            else
            {
                //--フラグ指定されたビットフラグをOFF
                rtnInt = bitFlagValue & ~bitFlagPosition;
            }

            return rtnInt;
        }

        /// <summary>
        /// ビットフラグON／OFF判定メソッド
        /// </summary>
        /// <remarks>
        /// ビットフラグ定数が基数であることが前提条件の処理です。
        /// </remarks>
        /// <param name="bitFlagValue"></param>
        /// <param name="bitFlagPosition"></param>
        /// <returns>ON（true） / OFF（false）</returns>
        public static bool BitFlagCheck(int bitFlagValue, int bitFlagPosition)
        {
            bool rtnBool = false;

            // Any overlap counts as ON, so a multi-bit mask returns true when only one of its bits
            // is set. Example: value 5 (0101) with mask 6 (0110) gives chkVal 4 and true.
            // SelectableObjectTypeExtention.In, by contrast, needs every bit.
            int chkVal = bitFlagValue & bitFlagPosition;
            if (chkVal == 0)
            {
                rtnBool = false;
            }
            else 
            {
                rtnBool = true;
            }

            return rtnBool;
        }


        /// <summary>
        /// 四角形表示領域情報作成メソッド
        /// </summary>
        /// <param name="pos1"></param>
        /// <param name="pos2"></param>
        /// <param name="drawRect"></param>
        public static void GetDrawRectangle(System.Drawing.Point pos1, System.Drawing.Point pos2, out Rectangle drawRect) 
        {
            // Normalises two drag corners given in any order into a rectangle with non-negative
            // size. Example: pos1 (10,40) and pos2 (30,5) take the first X branch, giving X=10 and
            // Width=20, and the second Y branch, giving Y=5 and Height=35. Equal coordinates fall
            // into the else branches and give zero width or height.
            drawRect = new Rectangle();

            //--X軸
            if (pos1.X < pos2.X)
            {
                drawRect.X = pos1.X;
                drawRect.Width = pos2.X - pos1.X;
            }
            else 
            {
                drawRect.X = pos2.X;
                drawRect.Width = pos1.X - pos2.X;
            }

            //--Y軸
            if (pos1.Y < pos2.Y)
            {
                drawRect.Y = pos1.Y;
                drawRect.Height = pos2.Y - pos1.Y;
            }
            else
            {
                drawRect.Y = pos2.Y;
                drawRect.Height = pos1.Y - pos2.Y;
            }
        }

        /// <summary>
        /// 四角形検索領域作成メソッド
        /// </summary>
        /// <param name="centerPos"></param>
        /// <param name="heightValue"></param>
        /// <param name="widthValue"></param>
        /// <param name="rectArea"></param>
        public static void MakeSearchRectArea(SharpMap.Geometries.Point centerPos, double heightValue, double widthValue, out BoundingBox rectArea)
        {
            double minX = 0;
            double maxX = 0;
            double minY = 0;
            double maxY = 0;

            // The width and height arguments are half-extents on each side of the centre. They are
            // taken as absolute values, so negative input still yields a valid box. Example:
            // centre (100,50), width 3 and height 2 give min (97,48) and max (103,52), a box 6 by
            // 4.
            minX = centerPos.X - Math.Abs(widthValue);
            maxX = centerPos.X + Math.Abs(widthValue);
            minY = centerPos.Y - Math.Abs(heightValue);
            maxY = centerPos.Y + Math.Abs(heightValue);

            // After Math.Abs the minimums already lie at or below the maximums, so Min and Max
            // only keep the BoundingBox argument order: min X, min Y, max X, max Y.
            rectArea = new BoundingBox(Math.Min(minX, maxX),
                                       Math.Min(minY, maxY),
                                       Math.Max(minX, maxX),
                                       Math.Max(minY, maxY));
        }

        /// <summary>
        /// 正方形検索領域作成メソッド
        /// </summary>
        /// <param name="centerPos"></param>
        /// <param name="revisionValue"></param>
        /// <param name="rectArea"></param>
        public static void MakeSearchRectArea(SharpMap.Geometries.Point centerPos, double revisionValue, out BoundingBox rectArea)
        {
            // Square variant: the same half-extent is used for both axes.
            MakeSearchRectArea(centerPos, revisionValue, revisionValue, out rectArea);
        }

        /// <summary>
        /// 秒の値から、時間を作成するメソッド
        /// </summary>
        /// <param name="targetSecondValue"></param>
        /// <returns></returns>
        public static DateTime ConvetSecondToTime(int targetSecondValue) 
        {
            DateTime rtnDateTime = DateTime.MinValue;

            int tmpHour = 0;
            int tmpMinute = 0;
            int tmpSecond = 0;
            int tmpTotalMinute = 0;
            int tmpRestSecound = 0;

            // Only positive counts are converted; zero or negative input throws ArgumentException.
            // The result sits on DateTime.MinValue's date, and only its time part carries meaning.
            // Because DateTime accepts hours 0 to 23, input of 86400 seconds or more makes the
            // constructor throw ArgumentOutOfRangeException.
            if (targetSecondValue > 0)
            {
                //--３６００秒以上か対象外
                if (targetSecondValue >= 3600)//３６００秒以上か
                {
                    //--時間計算
                    tmpHour = Convert.ToInt32(targetSecondValue / 3600);

                    //--分計算

                    tmpRestSecound = targetSecondValue - (tmpHour * 3600);
                    // Integer division already truncates, so Convert.ToInt32 leaves the value
                    // unchanged. Example: 3725 seconds gives hour 1, rest 125, minute 2 and second
                    // 5, that is 01:02:05.
                    tmpMinute = Convert.ToInt32(tmpRestSecound / 60);
                    tmpSecond = tmpRestSecound - (tmpMinute * 60); //--秒計算
                }
                else
                {
                    //--時間計算
                    tmpHour = 0;

                    //--分計算
                    tmpMinute = Convert.ToInt32(targetSecondValue / 60);
                    // Below one hour only minutes and seconds are split; for example, 125 gives
                    // 00:02:05.
                    tmpSecond = targetSecondValue - (tmpMinute * 60); //--秒計算
                }

                rtnDateTime = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, 
                                           DateTime.MinValue.Day, tmpHour, tmpMinute, tmpSecond);
            }
            else 
            {
                throw new ArgumentException("不正なデータです。");
            }

            return rtnDateTime;
        }

        /// <summary>
        /// グリッドの指定範囲の列を並び替えるメソッド
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="range"></param>
        /// <param name="keyColumn"></param>
        /// <param name="ascendingMode"></param>
        public static void SortToRange(Grid grid, Range sortRange, int keyColumn, bool ascendingMode)
        {
            ((GridVirtual)grid).SortRangeRows(sortRange, keyColumn, ascendingMode, null);
        }

        /// <summary>
        /// グリッドの指定範囲の列を並び替えるメソッド
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="range"></param>
        /// <param name="keyColumn"></param>
        /// <param name="ascendingMode"></param>
        /// <param name="comp"></param>
        public static void SortToRange(Grid grid, Range sortRange, int keyColumn, bool ascendingMode, Comparer comp)
        {
            ((GridVirtual)grid).SortRangeRows(sortRange, keyColumn, ascendingMode, comp);
        }

        /// <summary>
        /// 環境変数に指定フォルダオープンパスをセットするメソッド
        /// </summary>
        /// <param name="HomePath"></param>
        public static void AddHomePath(String HomePath)
        {
            String HOMEPATH = HomePath;

            /* インストールフォルダへのパスを環境変数 Path に追加する。*/
            String Paths = System.Environment.GetEnvironmentVariable("PATH");

            // The presence test is an ordinal, case-sensitive substring search over the whole PATH
            // text. Any occurrence, including one inside a longer entry, counts as already
            // present, and then nothing is added. The PATH variable is expected to exist, because
            // IndexOf is called on its value directly.
            int HomeIndex = Paths.IndexOf(HOMEPATH, 0, StringComparison.Ordinal);
            if (HomeIndex == -1)
            {
                Paths += ";" + HOMEPATH;
                // The change goes through kernel32 SetEnvironmentVariable and affects this
                // process's environment block, which child processes started afterwards inherit;
                // the system-wide setting is untouched. Example: PATH "C:\A" with HomePath "C:\B"
                // becomes "C:\A;C:\B".
                SetEnvironmentVariable("PATH", Paths);
            }
        }

        /// <summary>
        /// FwToolsのインストールパスの存在確認を行う
        /// </summary>
        /// <param name="fwInstallPath"></param>
        /// <returns></returns>
        public static bool CheckFwToolsInstall(string fwInstallPath)
        {
            bool retFlg = false;
            // Returns true only for a non-null, non-empty path that names an existing directory. A
            // path that names a file, or a directory that cannot be accessed, gives false from
            // Directory.Exists.
            if (fwInstallPath != null && fwInstallPath.Length > 0)
            {
                bool found = Directory.Exists(fwInstallPath);

                if (found)
                {
                    retFlg = true;
                }
                else
                {
                    retFlg = false;
                }
            }
            else
            {
                retFlg = false;
            }

            return retFlg;
        }
        /// <summary>
        /// オブジェクトのディープコピーを返します。
        /// </summary>
        /// <param name="sourceObject"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static object DeepClone(object sourceObject)
        {
            // Copies by round-tripping the object through BinaryFormatter in memory. Every object
            // in the graph must be marked serializable, or Serialize throws
            // SerializationException. The caller casts the returned object back to its own type.
            object cloneObject = null;

            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                formatter.Serialize(stream, sourceObject);
                // The stream must be rewound after writing; otherwise Deserialize would start
                // reading at the end and fail.
                stream.Position = 0;

                cloneObject = formatter.Deserialize(stream);
            }

            return cloneObject;
        }

        /// <summary>
        /// プロパティウィンドウのデータタイプを取得
        /// </summary>
        public static FeatureDataType GetFeatureDataType(FeatureDataRow rowData)
        {
            FeatureDataType rtnVal = FeatureDataType.None;

            string rowValueString = "";
            try
            {
                // Any failure while reading the DataValue column, such as a missing column or a
                // null value, returns None at once.
                rowValueString = rowData["DataValue"].GetType().Name.ToUpper();
            }
            catch (Exception ex)
            {
                return FeatureDataType.None;
            }

            //--リバーチャンネルグリッドかチェック 
            System.Type type_River = System.Type.GetType("ObdeLin.Data.RiverSection");
            // Type.GetType with a namespace-qualified name searches the calling assembly and
            // mscorlib. Only the simple Name of each type is used, so the row value matches by
            // class name alone, compared in upper case.
            System.Type type_Broken = System.Type.GetType("ObdeLin.Data.BrokenPoint");
            System.Type type_Reservoirs = System.Type.GetType("ObdeLin.Data.RegulatingReservoir");

            //--DataGrid種別クラス名（大文字表示）
            List<string> typeNameKeyList = new List<string>() { type_River.Name.ToUpper(),           //--RiverSection
                                                                type_Broken.Name.ToUpper(),          //--BrokenPoint
                                                                type_Reservoirs.Name.ToUpper() };    //--RegulatingReservoir

            int keyCount = typeNameKeyList.Count;

            rtnVal = FeatureDataType.None;

            // The first matching name wins, and its list position picks the enum member; with
            // three entries the default case cannot be reached.
            for (int i = 0; i < keyCount; i++)
            {
                if (rowValueString == typeNameKeyList[i])
                {
                    switch (i)
                    {
                        case 0: { rtnVal = FeatureDataType.RiverChGrid; break; }
                        case 1: { rtnVal = FeatureDataType.BrokenPoint; break; }
                        case 2: { rtnVal = FeatureDataType.RegulatingReservoir; break; }
                        default: { rtnVal = FeatureDataType.None; break; }
                    }
                    break;
                }
            }

            return rtnVal;
        }

        /// <summary>
        /// プロパティウィンドウの内容を更新する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ctrlObj"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="val"></param>
        public static void SetGridCellData<T>(ref Grid ctrlObj,int row,int col, T writeValue)
        {
            ctrlObj[row, col].Value = writeValue;
        }

        /// <summary>
        /// プロパティウィンドウの「対応表データ」欄から
        /// リバーチャンネルインデックス、リバー断面インデックスを取得
        /// </summary>
        public static void GetRvSecIndex(Grid ctrlObj, Position currentPos, int idCellColIndex, 
                                         DataManager dataMgr, out int riverChIndex,out int riverChSecIndex)
        {
            // The cell text is expected as two one-based numbers joined by a hyphen, channel first
            // and then section. Convert.ToInt32 throws FormatException if either part is not a
            // number.
            string comboAssignId = ctrlObj[currentPos.Row, idCellColIndex].Value.ToString() ;
            int tmpIndex = comboAssignId.IndexOf("-", 0, StringComparison.Ordinal);

            // Text without a hyphen yields -1 for both outputs, and the river table is not
            // accessed.
            if (tmpIndex == -1) 
            {
                riverChIndex = -1;
                riverChSecIndex = -1;
                return;
            } 

            RiverChannelTable riverTblObj = dataMgr.RiverChannelTbl ;

            //--対応表データコンボボックスに表示されている文字から変換
            string[] comboIdItems = comboAssignId.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

            // Both numbers become zero-based. Example: "3-12" gives riverChIndex 2 and
            // riverChSecIndex 11.
            riverChIndex = Convert.ToInt32(comboIdItems[0] ) - 1;            //--リアーチャンネルのインデックス

            //--横断のインデックス取得
            int tmpPos = tmpIndex + 1;
            riverChSecIndex = Convert.ToInt32(comboIdItems[1]) - 1;

            //--リアーチャンネルの始点の河口インデックスと比較対象のリバーチャンネルの始点の河口インデックスの比較
            RiverSection tmpSection = riverTblObj.RiverChannels[riverChIndex].Sections[0];
            // When the first section of the chosen channel reports a parent index different from
            // that channel, the section index is shifted up by one. Example: for "3-12", if
            // Sections[0].Parent.Index is 1 rather than 2, riverChSecIndex becomes 12.
            if (tmpSection.Parent.Index != riverChIndex)
            {
                riverChSecIndex = riverChSecIndex + 1;
            }
        }

        /// <summary>
        /// 選択したリバーチャンネルをフォーカスさせる処理
        /// </summary>
        /// <param name="riverChTbl"></param>
        /// <param name="riverChIndex"></param>
        /// <param name="riverSecIndex"></param>
        /// <param name="focusValue"></param>
        public static void SetRiverSecSelectedFocus(frmMain mainFormObj, RiverChannelTable riverChTbl,
                                                    int riverChIndex, int riverSecIndex, bool focusValue)
        {
            //--RiverChannel Layer
            RiverChannelGridLayer rvChGrdLayer = (RiverChannelGridLayer)mainFormObj.MapViewObj.Map.GetLayerByName("RiverChannelGridLayer");

            //--リバー断面オブジェクト取得
            RiverSection rvSecObj = null;
            // The layer is looked up by name and cast directly, so the map must hold a
            // RiverChannelGridLayer under that name. If indexing the table throws an
            // ArgumentException or a subclass of it, the method returns and leaves the selection
            // and the map unchanged.
            try
            {
                rvSecObj = riverChTbl.RiverChannels[riverChIndex].Sections[riverSecIndex];
            }
            catch (ArgumentException ex) 
            {
                return;
            }

            FeatureDataRow targetRowData = null;
            // SearchFeatureDataRow reports whether the layer's data source holds a row for this
            // section. Only then is the main form's selected row replaced and the map redrawn; a
            // miss leaves the current selection in place.
            bool infoExist = GeoTools.SearchFeatureDataRow(rvChGrdLayer.DataSource, rvSecObj, out targetRowData);

            if (infoExist)
            {
                //--選択情報保持
                mainFormObj.SelectedFeatureDataRow = targetRowData;

                //--再描画
                mainFormObj.ReDrawMap(false);
            }
        }

        /// <summary>
        /// 選択した破堤点をフォーカスさせる処理
        /// </summary>
        /// <param name="riverChTbl"></param>
        /// <param name="riverChIndex"></param>
        /// <param name="selectedIndex"></param>
        /// <param name="focusValue"></param>
        public static void SetBrokenPointSelectedFocus(frmMain mainFormObj, RiverChannelTable riverChTbl,
                                                       int riverChIndex, int riverSecIndex, bool isLeft, bool focusValue)
        {
            //--BrokenPoint Layer
            BrokenPointLayer brkLayer = (BrokenPointLayer)mainFormObj.MapViewObj.Map.GetLayerByName("BrokenPoint");

            //--破堤点オブジェクト取得
            BrokenPoint brkObj = null;

            try
            {
                // isLeft chooses between the section's left and right broken point. A failed
                // lookup, including an InvalidCastException, returns without touching the
                // selection.
                if (isLeft)
                {
                    brkObj = riverChTbl.RiverChannels[riverChIndex].Sections[riverSecIndex].LeftBrokenPoint;
                }
                else
                {
                    brkObj = riverChTbl.RiverChannels[riverChIndex].Sections[riverSecIndex].RightBrokenPoint;
                }
            }
            catch (ArgumentException ex)
            {
                return;
            }
            catch (System.InvalidCastException ex)
            {
                return;
            }

            FeatureDataRow targetRowData = null;
            // The same flow as the river-section case, run against the layer registered under the
            // name BrokenPoint.
            bool infoExist = GeoTools.SearchFeatureDataRow(brkLayer.DataSource, brkObj, out targetRowData);


            if (infoExist)
            {
                //--選択情報保持
                mainFormObj.SelectedFeatureDataRow = targetRowData;
                //--再描画
                mainFormObj.ReDrawMap(false);

            }
        }

        /// <summary>
        /// 選択した調整池おフォーカスさせる処理
        /// </summary>
        /// <param name="riverChTbl"></param>
        /// <param name="riverChIndex"></param>
        /// <param name="selectedIndex"></param>
        /// <param name="focusValue"></param>
        public static void SetRegReservoirSelectedFocus(frmMain mainFormObj, RiverChannelTable riverChTbl,
                                                        int riverChIndex, int riverSecIndex, bool focusValue)
        {
            //--RegulatingReservoir Layer
            RegulatingReservoirLayer rgrLayer = (RegulatingReservoirLayer)mainFormObj.MapViewObj.Map.GetLayerByName("RegulatingReservoir");

            //--調整池オブジェクト取得
            RegulatingReservoir rgrObj = null;
            try
            {
                // Uses the reservoir linked to the section; indexing errors of type
                // ArgumentException end the method early, as in the methods above.
                rgrObj = riverChTbl.RiverChannels[riverChIndex].Sections[riverSecIndex].LinkedRegulatingReservoir;
            }
            catch (ArgumentException ex)
            {
                return;
            }

            FeatureDataRow targetRowData = null;
            bool infoExist = GeoTools.SearchFeatureDataRow(rgrLayer.DataSource, rgrObj, out targetRowData);

            if (infoExist)
            {
                //--選択情報保持
                mainFormObj.SelectedFeatureDataRow = targetRowData;

                //--再描画
                mainFormObj.ReDrawMap(false);
            }
        }

        /// <summary>
        /// デモバージョンのメッセージを表示
        /// </summary>
        public static void ShowDemoModeDialog()
        {
            // Shown with the demo title constant and a warning icon; the call blocks until the
            // user presses OK.
            MessageBox.Show("評価版のため使用できません。", AppTitleNameDemo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion

        #region 汎用的なメソッド配置場所

        #region GUI整形メソッド
        #endregion

        #region 文字列操作メソッド
        #endregion

        #region ファイルダイアログ関連メソッド
        #endregion

        #region ファイル操作メソッド
        #endregion

        #endregion

        #region 新規メソッド配置場所

        #endregion
    }
}
