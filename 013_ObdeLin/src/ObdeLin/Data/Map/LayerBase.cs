/*
 * Holds the serializable settings of one map layer: its file path and pack, name, visibility,
 * whether it is a shape file, shape outline and fill colours, GDAL raster transparency, and six
 * world-file transform values. The constructor runs Init, which resets every auto-property to a
 * fixed default, so a new layer is usable without further setup. The transparency rate lives in an
 * explicit optional serialized field, so stored data that lacks it can still be read.
 */
using System;
using System.Drawing;

using System.Runtime.Serialization;



namespace ObdeLin.Data.Map
{
    [Serializable()]
    public class LayerBase
    {
        /// <summary>
        /// ＧＤＡＬ 透明度　0 〜 255： 0(完全透明) 〜 255(完全に不透明)
        /// </summary>
        [OptionalField]int _gdalTransparentRate = 1;

        /// <summary>
        /// レイヤーのインデクサ
        /// </summary>
        public enum LayerRecordIndex
        {
            /// <summary>
            /// Position of each entry in a layer record: 0 holds the layer type, 1 the file path.
            /// </summary>
            idx_LayerType = 0,      // 地図タイプ
            idx_FilePath = 1
        };

        // 地図ファイルタイプ
        public enum LayerType
        {
            /// <summary>
            /// Numeric codes 0 and 1 for the two layer kinds, matching the type slot at index 0 of
            /// a layer record.
            /// </summary>
            ShapeVector = 0,
            GDALRaster = 1
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LayerBase()
        {
            Init();
        }



        /// <summary>
        /// 地図（レイヤー）ファイルパック
        /// </summary>
        public MapFilePack FilePacker { get; set; }

        /// <summary>
        /// 地図ファイルパス
        /// </summary>
        public string MapFilePath { get; set; }

        /// <summary>
        /// レイヤ名
        /// </summary>
        public string LayerName { get; set; }

        /// <summary>
        /// レイヤー表示フラグ
        /// </summary>
        public bool DisplayFlag { get; set; }

        /// <summary>
        /// シープファイルおよびＳＶＧファイルなど拡張形式では、true
        /// 地理院標準（二次メッシュ）、地理院シームレス（タイルマップ）では、false
        /// </summary>
        public bool IsShapeFile { get; set; }


        /// <summary>
        /// 境界線（輪郭線）を表示
        /// </summary>
        public bool EnableOutLine { get; set; }

        /// <summary>
        /// シェープ用　塗りつぶし色
        /// </summary>
        public Color ShapeFillBrush { get; set; }

        /// <summary>
        /// シェープ用　線の色
        /// </summary>
        public Color ShapeLineColor { get; set; }

        /// <summary>
        /// シェープ用　外周線の色
        /// </summary>
        public Color ShapeOutLineColor { get; set; }

        /// <summary>
        /// ガルト用ラスターファイル透過色
        /// </summary>
        public Color GDALTransparentColor { get; set; }


        /// <summary>
        /// ＧＤＡＬ用　透過性
        /// </summary>
        public int GdalTransparentRate
        {
            // The setter stores any int unchanged, with no clamping to the 0–255 range.
            get { return this._gdalTransparentRate; }
            set { this._gdalTransparentRate = value; }
        }

        /// <summary>
        /// ワールドファイル情報
        /// 左上を基点として行、列の成分、
        /// x座標、y座標の値を６つ記述
        /// </summary>
        public double World_XScale { get; set; }
        /// <summary>
        /// All six world-file values start at 0 in Init, so a layer whose values are never set has
        /// a zero scale.
        /// </summary>
        public double World_RotaryAngleX { get; set; }
        public double World_RotaryAngleY { get; set; }
        public double World_MinusYScale { get; set; }
        public double World_EastLongitude { get; set; }
        public double World_NorthLatitude { get; set; }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            MapFilePath = "";
            LayerName = "";
            DisplayFlag = true;
            // New layers default to the extended-format (shape) kind and are shown.
            IsShapeFile = true;

            EnableOutLine = false;

            // A fresh pack is made on every Init, so re-running Init drops the layer's earlier
            // pack reference.
            FilePacker = new MapFilePack();

            World_XScale = 0;
            World_RotaryAngleX = 0;
            World_RotaryAngleY = 0;
            World_MinusYScale = 0;
            World_EastLongitude = 0;
            World_NorthLatitude = 0;

            ShapeFillBrush = Color.Black;
            ShapeFillBrush = Color.FloralWhite;
            ShapeLineColor= Color.LimeGreen;
            ShapeOutLineColor = Color.Green;
            GDALTransparentColor = Color.Black;
        }

    }



}
