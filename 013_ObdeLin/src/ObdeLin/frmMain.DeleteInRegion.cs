/*
 * Click handlers that switch the map editor into region-delete modes for floodplain waterways,
 * sewer pipes, embankments and the two kinds of pump facility, plus a ruler toggle and the form's
 * disposal. Each delete handler follows one sequence: an optional guard on the analysis period,
 * clearing the rubber band, moving the flow chart to the matching phase, showing the matching
 * guide, setting EditState, checking the clicked toolbar button and reactivating the form. The
 * handlers share the form's EditState and _editManager, so the last one clicked decides which
 * region delete the map performs.
 */
using System;
using System.CodeDom;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SharpMap.Layers;
using ObdeLin.Data;
using RenvoZa;
using RenvoZa.Forms;
using RenvoZa.Drawing;
using ObdeLin.Class;

namespace ObdeLin
{
  public partial class frmMain : Form
  {
    #region 範囲指定の削除

    //////////////////////////////////////////////////////////////////////0.氾濫原水路削除  
    private void EditIxravioWaterWayDelete_Click(object sender, EventArgs e)
    {
      //入力時系列データ個数が未入力ならreturn 2018/06or07_d
      if ((EditManager.EngineClass == AnalyzeEngine.XIxravio) && (EditManager.IxravioDataInterval.AnalyzePeriodHour < 1))
      {
        // The check applies only to the XIxravio engine; an analysis period under one hour counts
        // as unset. Returning here leaves the mode and toolbar untouched.
        MessageBox.Show("入力時系列データ個数が未入力です。");
        return;
      }

      ClearRubberBand();
      psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.氾濫原水路データ);
      ChangeDisplayGuide(DisplayGuideType.DeleteWaterWayOfRegion);
      // ClearAllToolBar runs before the clicked button is checked near the end of the handler, so
      // whatever it resets cannot undo that check.
      ClearAllToolBar();

      // Under Obnodor2 only the flow phase and guide change; the edit mode and the waterway panel
      // are left as they were, but the button below is still checked.
      if (_editManager.EngineClass != AnalyzeEngine.Obnodor2)
      {
        EditState = EditMode.DeleteWaterWayOfRegion;
        EditIxravioWaterWay.Visible = true;
      }

      SetToolButtolCheckState(sender, true);
      Activate();
    }

    //////////////////////////////////////////////////////////////////////1.下水道管路削除  
    private void EditIxravioSewageDelete_Click(object sender, EventArgs e)
    {
      //入力時系列データ個数が未入力ならreturn 2018/06or07_d
      if ((EditManager.EngineClass == AnalyzeEngine.XIxravio) && (EditManager.IxravioDataInterval.AnalyzePeriodHour < 1))
      {
        // Same guard as the waterway handler, read through the EditManager property rather than
        // the _editManager field.
        MessageBox.Show("入力時系列データ個数が未入力です。");
        return;
      }

      ClearRubberBand();
      psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.下水道管路);
      ChangeDisplayGuide(DisplayGuideType.DeleteSewageOfRegion);
      ClearAllToolBar();

      // As with waterways, Obnodor2 gets no sewer delete mode or panel.
      if (_editManager.EngineClass != AnalyzeEngine.Obnodor2)
      {
        EditState = EditMode.DeleteSewageOfRegion;
        EditIxravioSewage.Visible = true;
      }

      SetToolButtolCheckState(sender, true);
      Activate();
    }

    //////////////////////////////////////////////////////////////////////2.氾濫原盛土削除  
    private void EditEmBankDelete_Click(object sender, EventArgs e)
    {
      // Embankment deletion has no engine guard, and its mode is set for every engine, Obnodor2
      // included. The button is checked first here, and the toolbar is not cleared.
      SetToolButtolCheckState(sender, true);
      ClearRubberBand();

      psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.氾濫原盛土);
      ChangeDisplayGuide(DisplayGuideType.DeleteEmBankOfRegion);
      EditState = EditMode.DeleteEmBankOfRegion;
      Activate();
    }

    //////////////////////////////////////////////////////////////////////3.氾濫原ポンプ施設削除  
    private void EditIxraVioWwPumpBaseDelete_Click(object sender, EventArgs e)
    {
      //入力時系列データ個数が未入力ならreturn 2018/06or07_d
      if ((_editManager.EngineClass == AnalyzeEngine.XIxravio) && (_editManager.IxravioDataInterval.AnalyzePeriodHour < 1))
      {
        MessageBox.Show("入力時系列データ個数が未入力です。");
        return;
      }

      SetToolButtolCheckState(sender, true);
      // Both pump-delete handlers hide all managed forms before entering their mode, which the
      // waterway and sewer handlers do not do.
      FormManager.AllFormHide();
      ClearRubberBand();

      psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.氾濫原ポンプデータ);
      ChangeDisplayGuide(DisplayGuideType.DeleteWaterWayPumpBaseOfRegion);
      EditState = EditMode.DeleteWaterWayPumpBaseOfRegion;
      Activate();
    }

    //////////////////////////////////////////////////////////////////////4.下水道解析用ポンプ場削除  
    private void EditIxravioSgPumpBaseDelete_Click(object sender, EventArgs e)
    {
      //入力時系列データ個数が未入力ならreturn 2018/06or07_d
      if ((_editManager.EngineClass == AnalyzeEngine.XIxravio) && (_editManager.IxravioDataInterval.AnalyzePeriodHour < 1))
      {
        MessageBox.Show("入力時系列データ個数が未入力です。");
        return;
      }

      // Mirrors the floodplain pump handler, differing only in flow phase, guide and edit mode.
      SetToolButtolCheckState(sender, true);
      FormManager.AllFormHide();
      ClearRubberBand();

      psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.下水道排水ポンプ場);
      ChangeDisplayGuide(DisplayGuideType.DeleteSewagePumpBaseOfRegion);
      EditState = EditMode.DeleteSewagePumpBaseOfRegion;
      Activate();
    }

    ////////////////////////////////////////////////////////////////////定規表示  
    private void Menu_Indication_ShowRuler_CheckedChanged(object sender, EventArgs e)
    {
      // The layer is fetched by its name and cast, so the map must hold a RulerLayer under
      // "Ruler". Its Enabled flag follows the menu's checked state, and the map is redrawn so the
      // change shows.
      RulerLayer rulerLayer = (RulerLayer)MapView.Map.GetLayerByName("Ruler"); 
      rulerLayer.Enabled = Menu_Indication_ShowRuler.Checked;
      ReDrawMap(false);
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
      // Designer components are released only on an explicit dispose, never from a finalizer, and
      // the base Form is always disposed after them.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
