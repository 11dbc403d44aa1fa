using System;
using System.Collections.Generic;
using System.Drawing;
using FileHelpers;

namespace SharpMap.Extensions.DRAMEFEN
{
    /// <summary>
    /// 流速データを読み込んで扱うクラスです。
    /// </summary>
    public class CurrentVelocityRecord
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CurrentVelocityRecord()
        {
            // A new record is not the maximum, holds all-zero values and draws transparent. A
            // record that is never filled in therefore draws nothing.
            this.IsMaxCurrentVelocity = false;
            this.MeshNumber = 0;
            this.CurrentDirection = 0f;
            this.CurrentVelocityValue = 0.0f;
            this.WaterDepth = 0.0f;
            this.DrawColor = Color.Transparent;
        }

        /// <summary>
        /// 最大流速を保持しているメッシュかどうかを示す値を取得または設定します。
        /// </summary>
        public bool IsMaxCurrentVelocity { get; set; }
        /// <summary>
        /// メッシュ番号を取得または設定します。
        /// </summary>
        public int MeshNumber { get; set; }
        /// <summary>
        /// 流速値を取得または設定します。
        /// </summary>
        public float CurrentVelocityValue { get; set; }

        /// <summary>
        /// 流向を取得または設定します。
        /// </summary>
        public float CurrentDirection { get; set; }

        /// <summary>
        /// 水深を取得または設定します。
        /// </summary>
        public float WaterDepth { get; set; }

        /// <summary>
        /// 描画色を取得または設定します。
        /// </summary>
        public Color DrawColor { get; set; }
    }
    /// <summary>
    /// 浸水深の表示色を定義したクラスです。
    /// </summary>
    [Serializable()]
    public class ColorOfDepthPonding
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ColorOfDepthPonding()
        {
            // A new band holds zero values and white until the caller fills it in.
            this.Init();
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        public void Init()
        {
            this.ColorNumber = 0;
            // With both limits at 0, a new band spans no depth range until its limits are set.
            this.MinWaterLevel = 0;
            this.MaxWaterLevel = 0;
            this.DepthColor = Color.White;
        }

        /// <summary>
        /// 浸水深最小値を取得または設定します。
        /// </summary>
        public double MinWaterLevel { get; set; }
        /// <summary>
        /// 浸水深最大値を取得または設定します。
        /// </summary>
        public double MaxWaterLevel { get; set; }
        /// <summary>
        /// 色データを取得または設定します。
        /// </summary>
        public Color DepthColor { get; set; }
        /// <summary>
        /// 色カウント数を取得または設定します。
        /// </summary>
        public int ColorNumber { get; set; }
    }
    /// <summary>
    /// Flood_depth_pon.dat(浸水深)ファイルのデータ構造を定義したクラスです。
    /// </summary>
    [FixedLengthRecordAttribute()]
    public class DepthPondFileDataDef
    {

        /// <summary>
        /// 時間データであることを確認する値を取得または設定します。
        /// </summary>
        [FieldFixedLength( 5 )]
        public Int32 TimeOrderFlag;
        /// <summary>
        /// 浸水深の見た目のデータ作成に使用するダミーデータ
        /// 変更しないで下さい。
        /// </summary>
        [FieldFixedLength( 5 )]
        public Int32 DummyData01;
        /// <summary>
        /// 浸水深の見た目のデータ作成に使用するダミーデータ
        /// 変更しないで下さい。
        /// </summary>
        [FieldFixedLength( 5 )]
        public Int32 DummyData02;
        /// <summary>
        /// 浸水深の見た目のデータ作成に使用するダミーデータ
        /// 変更しないで下さい。
        /// </summary>
        [FieldFixedLength( 5 )]
        public Int32 DummyData03;
        /// <summary>
        /// 浸水深の見た目のデータ作成に使用するダミーデータ
        /// 変更しないで下さい。
        /// </summary>
        [FieldFixedLength( 5 )]
        public Int32 DummyData04;
        /// <summary>
        /// 計算秒数を取得または設定します。
        /// </summary>
        [FieldFixedLength( 10 )]
        public Int32 OutputTime;
        /// <summary>
        /// メッシュのX座標値を取得または設定します。
        /// </summary>
        [FieldFixedLength( 5 )]
        public Int32 MeshX;
        /// <summary>
        /// メッシュのY座標値を取得または設定します。
        /// </summary>
        [FieldFixedLength( 5 )]
        public Int32 MeshY;
        /// <summary>
        /// 集水枡の天端高を取得または設定します。
        /// </summary>
        [FieldFixedLength( 10 )]
        public double DepthPondWaterLevelGround;
        /// <summary>
        /// 洪水の水位を取得または設定します。
        /// </summary>
        [FieldFixedLength( 10 )]
        public double DepthPondWaterLevel;
        /// <summary>
        /// 浸水深の見た目のデータ作成に使用するダミーデータ
        /// 変更しないで下さい。
        /// </summary>
        [FieldFixedLength( 10 )]
        public double DummyData05;
        /// <summary>
        /// 浸水深の見た目のデータ作成に使用するダミーデータ
        /// 変更しないで下さい。
        /// </summary>
        [FieldFixedLength( 10 )]
        public double DummyData06;
        /// <summary>
        /// 浸水深の見た目のデータ作成に使用するダミーデータ
        /// 変更しないで下さい。
        /// </summary>
        [FieldFixedLength( 10 )]
        public double DummyData07;
        /// <summary>
        /// 浸水深の見た目のデータ作成に使用するダミーデータ
        /// 変更しないで下さい。
        /// </summary>
        [FieldFixedLength( 10 )]
        public double DummyData08;
        /// <summary>
        /// 浸水深の見た目のデータ作成に使用するダミーデータ
        /// 変更しないで下さい。
        /// </summary>
        [FieldFixedLength( 10 )]
        public double DummyData09;
        /// <summary>
        /// 地盤高を取得または設定します。
        /// </summary>
        [FieldFixedLength( 10 )]
        public double GroundHeight;
        /// <summary>
        /// 浸水深の見た目のデータ作成に使用するダミーデータ
        /// 変更しないで下さい。
        /// </summary>
        [FieldFixedLength( 10 )]
        public double DummyData10;
        /// <summary>
        /// 浸水深の見た目のデータ作成に使用するダミーデータ
        /// 変更しないで下さい。
        /// </summary>
        [FieldFixedLength( 10 )]
        public double DummyData11;
        /// <summary>
        /// 粗度を取得または設定します。
        /// </summary>
        [FieldFixedLength( 10 )]
        public double RoughDgree;
        /// <summary>
        /// メッシュ番号を取得または設定します。
        /// </summary>
        [FieldFixedLength( 10 )]
        public Int32 MeshNumber;
    }
    /// <summary>
    /// Flood_depth_pon.dat(浸水深)ファイルのヘッダ部分を定義したクラスです。
    /// </summary>
    [FixedLengthRecordAttribute()]
    public class DepthPondFileHeaderDef
    {
        /// <summary>
        /// メッシュのX方向(緯度)の配置数を取得または設定します。
        /// </summary>
        [FieldFixedLength( 5 )]
        public Int32 MeshSumCountX;
        /// <summary>
        /// メッシュのY方向(経度)の配置数を取得または設定します。
        /// </summary>
        [FieldFixedLength( 5 )]
        public Int32 MeshSumCountY;
        /// <summary>
        /// メッシュの幅を取得または設定します。
        /// </summary>
        [FieldFixedLength( 10 )]
        public double MeshWidth;
        /// <summary>
        /// メッシュの高さを取得または設定します。
        /// </summary>
        [FieldFixedLength( 10 )]
        public double MeshHeight;
        /// <summary>
        /// メッシュのX方向(緯度)の配置のスタート地点を取得または設定します。
        /// </summary>
        [FieldFixedLength( 5 )]
        public Int32 MeshStartPosX;
        /// <summary>
        /// メッシュのY方向(経度)の配置のスタート地点を取得または設定します。
        /// </summary>
        [FieldFixedLength( 5 )]
        public Int32 MeshStartPosY;
        /// <summary>
        /// シュミレーションの結果が出力された間隔の秒を取得または設定します。
        /// </summary>
        [FieldFixedLength( 5 )]
        public Int32 CalculationTimeDistance;
        /// <summary>
        /// シュミレーションの開始時間の年を取得または設定します。
        /// </summary>
        [FieldFixedLength( 5 )]
        public Int32 StartYear;
        /// <summary>
        /// シュミレーションの開始時間の月を取得または設定します。
        /// </summary>
        [FieldFixedLength( 5 )]
        public Int32 StartMonth;
        /// <summary>
        /// シュミレーションの開始時間の日を取得または設定します。
        /// </summary>
        [FieldFixedLength( 5 )]
        public Int32 StartDay;
        /// <summary>
        /// シュミレーションの開始時間の時を取得または設定します。
        /// </summary>
        [FieldFixedLength( 5 )]
        public Int32 StartHour;
        /// <summary>
        /// シュミレーションの開始時間の分を取得または設定します。
        /// </summary>
        [FieldFixedLength( 5 )]
        public Int32 StartMinute;
        /// <summary>
        /// シュミレーションの開始時間の秒を取得または設定します。
        /// </summary>
        [FieldFixedLength( 5 )]
        public Int32 StartSecond;
    }
    /// <summary>
    /// Flood_depth_pon.dat(浸水深)ファイルのディスプレイ表示に関係するデータを読み込んで扱うクラスです。
    /// </summary>
    public class DepthPondingRecord
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public DepthPondingRecord()
        {
            // The record starts transparent, so a mesh without depth data draws nothing.
            this.Init();
        }
        /// <summary>
        /// 最大水深を保持して表示しているメッシュかどうかを示す値を取得または設定します。
        /// </summary>
        public bool IsMaxcDepth { get; set; }
        /// <summary>
        /// メッシュ番号を取得または設定します。
        /// </summary>
        public int MeshNumber { get; set; }
        /// <summary>
        /// メッシュの天端高を取得または設定します。
        /// </summary>
        public float MeshHeight { get; set; }
        /// <summary>
        /// 集水枡の天端高を取得または設定します。
        /// </summary>
        public float DepthPondWaterLevelGround { get; set; }
        /// <summary>
        /// 洪水の水位を取得または設定します。
        /// </summary>
        public float DepthPondWaterLevel { get; set; }
        /// <summary>
        /// VolumePondWater is not reset by Init. It keeps float's default of 0.
        /// </summary>
        public float VolumePondWater { get; set; }

        /// <summary>
        /// 描画色を取得または設定します。
        /// </summary>
        public Color DepthColor { get; set; }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        private void Init()
        {
            // IsMaxcDepth starts false. Only a record that is explicitly marked is treated as
            // holding the maximum depth.
            this.IsMaxcDepth = false;
            this.MeshNumber = 0;
            this.MeshHeight = 0;
            this.DepthPondWaterLevelGround = 0;
            this.DepthPondWaterLevel = 0;
            this.DepthColor = Color.Transparent;
        }
    }

    /// <summary>
    /// 浸水深及び流速の一時データを保持する。
    /// </summary>
    public class FloodCalculationResult
    {
        public FloodCalculationResult()
        {
            // DateTime.MinValue and 0 seconds stand for an output time that has not been set yet.
            this.OutputTimeSecond = 0;
            this.OutputTime = DateTime.MinValue;
            // Both dictionaries are created here, so they are never null right after construction.
            // They can still be replaced through their setters.
            this.MeshRecordsDict = new Dictionary<int, DepthPondingRecord>() ;
            // Velocity records are held apart from depth records, and the two sets can hold
            // different keys.
            this.IxravioCurrentVelocityMeshRecordsDict = new Dictionary<int, CurrentVelocityRecord>();
        }

        /// <summary>
        /// 計算秒数を取得または設定する。
        /// </summary>
        public int OutputTimeSecond { get; set; }

        /// <summary>
        /// 年月日を取得または設定する。
        /// </summary>
        public DateTime OutputTime { get; set; }

        /// <summary>
        /// 深さの結果を取得または設定する。
        /// </summary>
        public Dictionary<int, DepthPondingRecord> MeshRecordsDict
        {
            get;
            set;
        }

        /// <summary>
        /// 流向及び流速を取得または設定する。
        /// </summary>
        public Dictionary<int, CurrentVelocityRecord> IxravioCurrentVelocityMeshRecordsDict
        {
            get;
            set;
        }
    }
}
