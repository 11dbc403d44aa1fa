/*
 * Carries one line of the dike break condition file as a flat set of integer and floating-point
 * properties, with no behavior beyond resetting them. The constructor calls Init, so every
 * property of a new record is zero, and Init can be called again later to reuse the same instance.
 * BreakDikeTable writes these records one per line as fixed-width text.
 */
using System;

namespace ObdeLin.Data
{
    //---------------------
    // 破堤条件ファイルレコード情報（１行分）
    //---------------------

    /// <summary>
    /// 破堤条件ファイル１地点レコードデータクラス
    /// </summary>
    /// <remarks>１行分のデータ</remarks>
    [Serializable]
    public class BreakDikeRecord
    {
        public BreakDikeRecord()
        {
            Init();
        }

        /// <summary>
        /// The finalizer body is empty and releases nothing.
        /// </summary>
        ~BreakDikeRecord()
        {

        }

        /// <summary>
        /// 区分１
        /// </summary>
        public int Division01
        {
            get;
            set;
        }

        /// <summary>
        /// 区分２
        /// </summary>
        public int Division02
        {
            get;
            set;
        }

        /// <summary>
        /// 破堤開始水位
        /// </summary>
        public double BreakStartLv
        {
            // BreakDikeTable passes this value through FitDouble, so when it is written its digits
            // are reduced where possible to fit a 10-character field.
            get;
            set;
        }

        /// <summary>
        /// 破堤幅
        /// </summary>
        public double BreakWidth
        {
            get;
            set;
        }

        /// <summary>
        /// 破堤直後破堤幅
        /// </summary>
        public double BreakJustWidth
        {
            get;
            set;
        }


        /// <summary>
        /// 破堤幅進行速度
        /// </summary>
        public double BreakWidthProgressSpeed
        {
            get;
            set;
        }

        /// <summary>
        /// 破堤敷高
        /// </summary>
        public double BreakHeight
        {
            get;
            set;
        }

        /// <summary>
        /// 破堤直後破堤高
        /// </summary>
        public double BreakJustHeight
        {
            get;
            set;
        }

        /// <summary>
        /// 破堤敷高進行速度
        /// </summary>
        public double BreakHeightProgressSpeed
        {
            get;
            set;
        }

        /// <summary>
        /// 破堤地点の川床勾配
        /// </summary>
        public double RiverbedIncline
        {
            get;
            set;
        }

        /// <summary>
        /// 破堤断面番号
        /// </summary>
        public int BreakSplitNumber    
        {
            // BreakSplitNumber, LeftRightBankDivision, BreakInflowMeshNumber and RiverPosition are
            // written as plain integers in fields of 5, 5, 10 and 5 characters, so a value with
            // more digits produces text longer than its field before AnsiRightB is applied.
            get;
            set;
        }

        /// <summary>
        /// 左右岸区分
        /// </summary>
        public int LeftRightBankDivision   
        {
            get;
            set;
        }


        /// <summary>
        /// 破堤流入メッシュ番号
        /// </summary>
        public int BreakInflowMeshNumber       
        {
            get;
            set;
        }

        /// <summary>
        /// 河道位置
        /// </summary>
        public int RiverPosition  
        {
            get;
            set;
        }


        /// <summary>
        /// 破堤時刻
        /// </summary>
        public int BreakDateTime         
        {
            // This value is an int and is written as a right-aligned integer in a 10-character
            // field.
            get;
            set;
        }



        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Resets all fifteen properties to zero; since none of them is a reference type,
            // nothing from earlier use remains after this call.
            Division01 = 0;

            Division02 = 0;

            BreakStartLv = 0;

            BreakWidth = 0;

            BreakJustWidth = 0;

            BreakWidthProgressSpeed = 0;

            BreakHeight = 0;

            BreakJustHeight = 0;

            BreakHeightProgressSpeed = 0;

            RiverbedIncline = 0;

            BreakSplitNumber   = 0;

            LeftRightBankDivision  = 0; 

            BreakInflowMeshNumber  = 0;

            RiverPosition = 0;

            BreakDateTime = 0;
            
            
        }
    }
}
