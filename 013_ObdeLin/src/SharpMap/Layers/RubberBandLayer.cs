/*
 * A vector layer that draws its own features and then overlays a guide and a warning, chosen by
 * two properties. A RubberBandMaker created with this layer does all the overlay drawing. Render
 * calls the base drawing, then DrawGuide, then DrawWarning, so the guide lies over the features
 * and the warning over both. Callers pick what is shown by setting DisplayGuideType and
 * DisplayWarningType before the next render; the setters are public and the getters private. The
 * layer also exposes delegates for obtaining an AppConfigTable and a DataManager.
 */
using System;
using System.Drawing;
using RenvoZa;
using ObdeLin;
using ObdeLin.Data;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using SharpMap.Layers.Maker;

namespace SharpMap.Layers
{
  /// <summary>
  /// ラバーバンドレイヤ。(Geometryを動的に作成する)
  /// </summary>
  public class RubberBandLayer : VectorLayer
  {
    /// <summary>
    /// Drawing helper created once in the constructor and given this layer; every guide and warning
    /// call goes through it.
    /// </summary>
    private readonly RubberBandMaker _rbDrawer;

    public RubberBandLayer(string layername) : base(layername)
    {
      // The layer starts with no guide. DisplayWarningType is not set here and keeps the default
      // value of its enum.
      this.DisplayGuideType = DisplayGuideType.None;
      _rbDrawer = new RubberBandMaker(this);
    }

    /// <summary>
    /// 描いているガイド画像の種別を取得/設定します。
    /// </summary>
    public DisplayGuideType DisplayGuideType { private get; set; }

    /// <summary>
    /// 表示する警告画像の種別を取得/設定します。
    /// </summary>
    public DisplayWarningType DisplayWarningType { private get; set; }

    /// <summary>
    /// アプリケーション設定を取得するメソッドへの参照を取得/設定します。
    /// </summary>
    public Func<AppConfigTable> GetAppConfig { get; set; }

    /// <summary>
    /// データマネージャを取得するメソッドへの参照を取得/設定します。
    /// </summary>
    public Func<DataManager> GetDataManager { get; set; }

    public override void Render(Graphics g, Map map)
    {
      // Features are drawn first so the overlays drawn after them are not covered.
      base.Render(g, map);
      DrawGuide(g);
      DrawWarning(g);
    }
    private void DrawGuide(Graphics g)
    {
      // Only the region cases at the end give this label a value. For every other case it stays
      // empty and is never passed on.
      var centerMessage = "";
      // Each guide type forwards g to one RubberBandMaker method. None, and any value without a
      // case, draws no guide.
      switch (DisplayGuideType)
      {
        case DisplayGuideType.None:
          break;
        case DisplayGuideType.DesignBaseMeshArea:
          _rbDrawer.DrawGuideDesignMeshArea(g);
          break;
        case DisplayGuideType.SetMeshRectLowerLeft:
          _rbDrawer.DrawGuideSetRectLowerLeft(g);
          break;
        case DisplayGuideType.DesignCalcArea:
          _rbDrawer.DrawGuideCreateCalcurateArea(g);
          break;
        case DisplayGuideType.SwitchCalcMesh:
          _rbDrawer.DrawGuideSwitchCalcMesh(g);
          break;
        case DisplayGuideType.SwitchUnCalcMesh:
          _rbDrawer.DrawGuideSwitchUnCalcMesh(g);
          break;
        case DisplayGuideType.SwitchNullCalcMesh:
          _rbDrawer.DrawGuideSwitchNullCalcMesh(g);
          break;
        case DisplayGuideType.SwitchIxravioRiverOrLakeMesh:
          _rbDrawer.DrawGuideIxravioSwitchRiverOrLakeMesh(g);
          break;
        case DisplayGuideType.SwitchIxravioSeaSideMesh:
          _rbDrawer.DrawGuideIxravioSeaSideMesh(g);
          break;

        case DisplayGuideType.SetAnchorPoint:
          _rbDrawer.DrawGuideSetAnchorPoint(g);
          break;
        case DisplayGuideType.ConnectRivers:
          _rbDrawer.DrawGuideConnectRivers(g);
          break;
        case DisplayGuideType.AddNewRiver:
          _rbDrawer.DrawGuideAddNewRiver(g);
          break;

        case DisplayGuideType.SelectObnodorWetherStation:
          _rbDrawer.DrawGuideSelectWetherStation(g);
          break;
        case DisplayGuideType.DesignObnodorWetherStation:
          _rbDrawer.DrawGuideDesignWetherStation(g);
          break;
        case DisplayGuideType.DesignObnodorAntiBorderLine:
          _rbDrawer.DrawGuideDesignObnodorAntiBorderLine(g);
          break;

        case DisplayGuideType.SelectEmbankment:
          _rbDrawer.DrawGuideSelectEmbank(g);
          break;
        case DisplayGuideType.DesignSingleEmbankment:
          _rbDrawer.DrawGuideDesignEmban(g);
          break;
        case DisplayGuideType.DesignBulkEmbankment:
          _rbDrawer.DrawGuideDesignIxravioBulkEmbank(g);
          break;
        case DisplayGuideType.DesignObnodorPumpAndSluice:
          _rbDrawer.DrawGuideDesignPumpAndSluice(g);
          break;

        case DisplayGuideType.SelectObnodorWaterWay:
          _rbDrawer.DrawGuideOfSingleSelectObnodorWaterWay(g);
          break;
        case DisplayGuideType.DesignObnodorWaterWay:
          _rbDrawer.DrawGuideOfObnodorWaterWay(g);
          break;
        case DisplayGuideType.DesignObnodorBulkWaterWay:
          _rbDrawer.DrawGuideDesignIxravioBulkWaterWay(g);
          break;
        case DisplayGuideType.DesignConnectObnodorWaterWay:
          _rbDrawer.DrawGuideOfConnectObnodorWaterWay(g);
          break;

        case DisplayGuideType.SelectIxravioWaterWay:
          _rbDrawer.DrawGuideOfSingleSelectIxravioWaterWay(g);
          break;
        case DisplayGuideType.DesignIxravioWaterWay:
          _rbDrawer.DrawGuideDesignIxravioSingleWaterWay(g);
          break;
        case DisplayGuideType.DesignIxravioBulkWaterWay:
          _rbDrawer.DrawGuideDesignIxravioBulkWaterWay(g);
          break;
        case DisplayGuideType.DesignIxravioWaterWayConnet:
          // The same DrawGuideDesignIxravioWwAndSgDisConnect method also serves
          // DesignIxravioSewageConnet further down, which passes true instead of false.
          _rbDrawer.DrawGuideDesignIxravioWwAndSgDisConnect(g, false);
          break;
        case DisplayGuideType.DesignIxravioWaterWayBulkInput:
          // DesignIxravioSewageBulkInput further down calls this same
          // DrawGuideDesignIxravioBulkInputWwAndSg method.
          _rbDrawer.DrawGuideDesignIxravioBulkInputWwAndSg(g);
          break;
        case DisplayGuideType.DesignIxravioWaterWayPumpAndSluice:
          _rbDrawer.DrawGuideDesignIxravioWwPumpAndSluice(g);
          break;

        case DisplayGuideType.DesignIxravioSeaTide:
          // This is the same method that SwitchIxravioSeaSideMesh uses, so both guide types show
          // the same guide.
          _rbDrawer.DrawGuideIxravioSeaSideMesh(g);
          break;

        case DisplayGuideType.SelectObnodorManhole:
          _rbDrawer.DrawGuideSelectManhole(g);
          break;
        case DisplayGuideType.DesignObnodorManhole:
          _rbDrawer.DrawGuideDesignObnodorManhole(g);
          break;

        case DisplayGuideType.DesignIxravioManhole:
          _rbDrawer.DrawGuideDesignIxravioManhole(g);
          break;
        case DisplayGuideType.CreateIxravioManHoleCatchAre:
          _rbDrawer.DrawGuideIxravioManHolehCatchArea(g);
          break;

        case DisplayGuideType.DesignSelectObnodorDuctLine:
          _rbDrawer.DrawGuideSelectObnodorDuctLine(g);
          break;
        case DisplayGuideType.DesignDuctLineByClick:
          _rbDrawer.DrawGuideDesignObnodorDuctLine(g);
          break;

        case DisplayGuideType.SelectIxravioSewage:
          _rbDrawer.DrawGuideOfSingleSelectIxravioSewage(g);
          break;
        case DisplayGuideType.DesignIxravioSewage:
          _rbDrawer.DrawGuideDesignIxravioSingleSewage(g);
          break;

        case DisplayGuideType.DesignIxravioBulkSewage:
          _rbDrawer.DrawGuideDesignIxravioBulkSewage(g);
          break;
        case DisplayGuideType.DesignIxravioSewageConnet:
          _rbDrawer.DrawGuideDesignIxravioWwAndSgDisConnect(g, true);
          break;
        case DisplayGuideType.DesignIxravioSewageBulkInput:
          _rbDrawer.DrawGuideDesignIxravioBulkInputWwAndSg(g);
          break;
        case DisplayGuideType.DesignIxravioSewagePumpAndSluice:
          _rbDrawer.DrawGuideDesignIxravioSgPumpAndSluice(g);
          break;

        case DisplayGuideType.DesignDuctLinePumpGateManHole:      // 一体管渠管理（ゲート）
          // Each of the five DesignDuctLinePump cases has its own guide method, one per item named
          // in the case's comment.
          _rbDrawer.DrawGuideSetDuctLinePumpGateManHole(g);
          break;
        case DisplayGuideType.DesignDuctLinePumpPumpManHole:      // 一体管渠管理（ポンプ）
          _rbDrawer.DrawGuideSetDuctLinePumpPumpManHole(g);
          break;
        case DisplayGuideType.DesignDuctLinePumpFreeFallDuctLine: // 一体管渠管理（自由落下管渠）
          _rbDrawer.DrawGuideSetDuctLinePumpFreeFallDuctLine(g);
          break;
        case DisplayGuideType.DesignDuctLinePumpRainDuctLine:     // 一体管渠管理（雨水支線）
          _rbDrawer.DrawGuideSetDuctLinePumpRainDuctLine(g);
          break;
        case DisplayGuideType.DesignDuctLinePumpSlurryDuctLine:   // 一体管渠管理（汚泥支線）
          _rbDrawer.DrawGuideSetDuctLinePumpSlurryDuctLine(g);
          break;

        // Every case from here to the end calls DrawGuideCreateRegion and differs only in the
        // fixed label passed as centerMessage. A new bulk region operation therefore needs only a
        // new case with its own label.
        case DisplayGuideType.DeleteManHoleOfRegion:
          centerMessage = "人孔　一括削除";
          _rbDrawer.DrawGuideCreateRegion(g, centerMessage);
          break;
        case DisplayGuideType.DeleteWaterWayOfRegion:
          centerMessage = "排水路　一括削除";
          _rbDrawer.DrawGuideCreateRegion(g, centerMessage);
          break;
        case DisplayGuideType.DeleteSewageOfRegion:
          centerMessage = "下水路　一括削除";
          _rbDrawer.DrawGuideCreateRegion(g, centerMessage);
          break;
        case DisplayGuideType.DeleteEmBankOfRegion:
          centerMessage = "盛土　一括削除";
          _rbDrawer.DrawGuideCreateRegion(g, centerMessage);
          break;
        case DisplayGuideType.DeleteWaterWayPumpBaseOfRegion:
          centerMessage = "排水機場(排水路)　一括削除";
          _rbDrawer.DrawGuideCreateRegion(g, centerMessage);
          break;
        case DisplayGuideType.DeleteSewagePumpBaseOfRegion:
          centerMessage = "排水機場(下水路)　一括削除";
          _rbDrawer.DrawGuideCreateRegion(g, centerMessage);
          break;
        case DisplayGuideType.ChangeMeshAltitudeOfRegion:
          centerMessage = "メッシュ標高　一括変更";
          _rbDrawer.DrawGuideCreateRegion(g, centerMessage);
          break;
        case DisplayGuideType.ChangeMeshLandCategoryOfRegion:
          centerMessage = "メッシュ地目　一括変更";
          _rbDrawer.DrawGuideCreateRegion(g, centerMessage);
          break;
        case DisplayGuideType.ChangeMeshBuildingRateOfRegion:
          centerMessage = "メッシュ建物占有率　一括変更";
          _rbDrawer.DrawGuideCreateRegion(g, centerMessage);
          break;
        case DisplayGuideType.ChangeMeshAttributeOfRegion:
          centerMessage = "メッシュ属性　一括変更";
          _rbDrawer.DrawGuideCreateRegion(g, centerMessage);
          break;
      }
    }

    private void DrawWarning(Graphics g)
    {
      // Only OverMaxMeshCount draws a warning; any other DisplayWarningType value leaves the map
      // without one.
      switch (DisplayWarningType)
      {
        case DisplayWarningType.OverMaxMeshCount:
          _rbDrawer.DrawWarningOverMaxMeshCount(g);
          break;
      }
    }
  }
}
