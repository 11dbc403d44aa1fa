using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObdeLin.Data;
using SharpMap.Data;

namespace ObdeLin
{
    /// <summary>
    /// 破堤地点が追加された時のイベントハンドラ
    /// </summary>
    public delegate void AddBrokenPointEventHandler(RiverSection riverSection, bool isLeft);

    /// <summary>
    /// ポンプが選択された時のイベントハンドラ
    /// </summary>
    public delegate void SelectedPumpEventHandler(PumpDataRecord pump, bool isForceEvents = false);

    /// <summary>
    /// 新しい川が追加された時のイベントハンドラ
    /// </summary>
    public delegate void AddNewRiverEventHandler(IList<SharpMap.Geometries.Point> points);

    /// <summary>
    /// 調節池が追加された時のイベントハンドラ
    /// </summary>
    public delegate void AddReguratingReservoirEventHandler(RiverSection riverSection);

    /// <summary>
    /// 川の追加が取り消された時のイベントハンドラ
    /// </summary>
    public delegate void CancelAddNewRiverEventHandler(EventArgs args);

    /// <summary>
    /// メッシュ上でマウスが押された時のイベントハンドラ
    /// </summary>
    public delegate void MouseDownOnMeshEventHandler(MouseEventArgs args, int meshId);

    /// <summary>
    /// 河道断面上でマウスが押された時のイベントハンドラ
    /// </summary>
    public delegate void MouseDownOnRiverSectionHandler(MouseEventArgs args, RiverSection riverSection);

    /// <summary>
    /// 管路が選択された時のイベントハンドラ
    /// </summary>
    public delegate void SelectedDuctlineEventHandler(DuctLineRecord ductLine);

    /// <summary>
    /// 地物が選択された時のイベントハンドラ
    /// </summary>
    public delegate void SelectedFeatureRowEventHandler(FeatureDataRow row);

    /// <summary>
    /// マンホールが選択された時のイベントハンドラ
    /// </summary>
    public delegate void SelectedMonholeEventHandler(ManHoleRecord manhole);

    /// <summary>
    /// 雨量観測所が選択された時のイベントハンドラ
    /// </summary>
    public delegate void SelectedWeatherStationEventHandler(RainDataRecord rainData);
}
