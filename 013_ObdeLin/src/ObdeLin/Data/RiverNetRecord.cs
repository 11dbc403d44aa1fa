/*
 * Holds one river network record of integer and floating-point values, a name, and a
 * DummyMeshTable. The constructor runs Init, so a new record has zeros, an empty Name, and its own
 * DummyMeshTable.
 */
using System;

namespace ObdeLin.Data
{
    /// <summary>
    /// 中小河川河川網データクラス
    /// </summary>
    [Serializable]
    public class RiverNetRecord : RecordBase
    {
        public RiverNetRecord()
        {
            Init();
        }
        

         /// <summary>
        /// 河川区分
        /// </summary>
        public int RiverDivision
        {
            get;
            set;
        }

        /// <summary>
        /// 河川名称
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 上流端分割数
        /// </summary>
        public int UpEdgeSplitNumber
        {
            get;
            set;
        }

        /// <summary>
        /// 下流端分割数
        /// </summary>
        public int DownEdgeSplitNumber
        {
            get;
            set;
        }

        /// <summary>
        /// 上流端分割番号
        /// </summary>
        public int UpEdgeConnectSplitNumber
        {
            get;
            set;
        }

        /// <summary>
        /// 上流端分割からの距離
        /// </summary>
        public double UpperConnectDistance
        {
            get;
            set;
        }

        /// <summary>
        /// 下流端分割番号
        /// </summary>
        public int DownEdgeConnectSplitNumber
        {
            get;
            set;
        }

        /// <summary>
        ///下流端分割からの距離
        /// </summary>
        public double DownConnectDistance
        {
            get;
            set;
        }

        /// <summary>
        /// ダミーメッシュID
        /// </summary>
        public DummyMeshTable DMesh
        {
            get;
            set;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init() 
        {
            // Every number is reset to zero, and Name is set to an empty string rather than null.
            RiverDivision = 0;
            Name = "";
            UpEdgeSplitNumber =  0;
            DownEdgeSplitNumber =   0 ;
            UpEdgeConnectSplitNumber =  0;
            UpperConnectDistance =  0;
            DownEdgeConnectSplitNumber = 0;
            DownConnectDistance =   0;
            // Unlike the list properties of the other records, which are cleared in place, DMesh
            // is replaced with a new DummyMeshTable on every Init call, so code still holding the
            // previous table keeps it unchanged while this record no longer refers to it.
            DMesh=new DummyMeshTable();
        }
    }
}
