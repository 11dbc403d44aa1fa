/*
 * Marks which engine and which kind a waterway record belongs to. The ordinals run from 0 to 3 in
 * declared order.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    [Serializable]
    public enum WaterWayRecordAttr
    {
        ObnodorWaterWay,             //Obnodor2の水路情報である
        IxravioWaterWay,             //岡部の水路情報である
        IxravioSewage,               //岡部の下水道情報である
        IxravioWaterWayAndSewage,    //岡部の水路及下水道情報である
    }
}
