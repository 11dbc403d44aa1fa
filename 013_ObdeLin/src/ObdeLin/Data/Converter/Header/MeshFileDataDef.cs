/*
 * Describes one fixed-width line of the mesh grid file: a mesh's number and type, the numbers of
 * its four neighbouring meshes, ground and land-use values, the station, manhole and drainage ward
 * it belongs to, and its column and row in the mesh array.
 */
using System;
using FileHelpers;

namespace ObdeLin.Data.Converter.Header
{
    /// <summary>
    /// Each line spans 115 characters: two 5-wide integers, four 10-wide neighbour numbers, four
    /// 10-wide decimals, then five 5-wide integers. The engine converts each column to int or
    /// double, so a column that cannot be converted fails the read.
    /// </summary>
    [FixedLengthRecord()]
    public class MeshFileDataDef
    {
        [FieldFixedLength(5)]
        public int MeshNumber = 0;                  //メッシュ番号
        [FieldFixedLength(5)]
        public int MeshType = 0;                    //メッシュ種別
        [FieldFixedLength(10)]
        public int ConnectMeshNorth = 0;                 //接続メッシュ  北
        [FieldFixedLength(10)]
        public int ConnectMeshEast = 0;                  //接続メッシュ  東
        [FieldFixedLength(10)]
        public int ConnectMeshSouth = 0;                 //接続メッシュ  南
        [FieldFixedLength(10)]
        public int ConnectMeshWest = 0;                  //接続メッシュ  西
        [FieldFixedLength(10)]
        public double AverageGroundHigher = 0.0;            //平均地盤高
        [FieldFixedLength(10)]
        public double NoBuildingRoughDegree = 0.0;          //非建物用途地域粗度
        [FieldFixedLength(10)]
        public double BuildingShare = 0.0;                  //建物占有率
        [FieldFixedLength(10)]
        public double NoPenetrationAreaRate = 0.0;          //非浸透域率
        [FieldFixedLength(5)]
        public int WeatherStationNumber = 0;        //観測所番号
        [FieldFixedLength(5)]
        public int CatchmentManholeNumber = 0;      //集水マンホール番号
        [FieldFixedLength(5)]
        public int DrainageWardNumber = 0;          //排水区番号
        [FieldFixedLength(5)]
        public int MeshHorizontalIndex = 0;        //水平方向メッシュ配列番号
        [FieldFixedLength(5)]
        public int MeshVerticalIndex = 0;          //垂直方向メッシュ配列番号
    }
}
