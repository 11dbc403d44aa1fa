/*
 * Turns a click on a map-selection toolbar button into an edit mode on the main form, usually
 * together with a display guide. The button name picks the branch. Buttons shared by both engines
 * take their mode from the engine read at the start.
 */
using System.Windows.Forms;

using SharpMap.Layers;

namespace ObdeLin.Class.ToolBarAssist
{
    /// <summary>
    /// ツールバーから編集対象オブジェクトを選択するクラス
    /// </summary>
    public class ToolBarPointerSelecter
    {
        #region フィールド

        /// <summary>
        /// 本体ソフトのインスタンス
        /// </summary>
        private readonly frmMain _myInstance;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="myInstance">親インスタンス</param>
        public ToolBarPointerSelecter(frmMain myInstance)
        {
            _myInstance = myInstance;
        }
        #endregion

        /// <summary>
        /// 指定されたコントロールの名称に対応する動作を実行する
        /// </summary>
        /// <param name="clickCtrl">左ボタン、右ボタンの指定</param>
        /// <param name="ctrlName">ボタン名称</param>
        public void Execute(ToolStripButton clickCtrl, string ctrlName)
        {
            // Read once per click, so the inner switches act on the engine as it was when the
            // button was pressed.
            var engine = _myInstance.EditManager.EngineClass;
            // Checked before the switch, so every branch, including the empty default, leaves the
            // pressed button checked.
            _myInstance.SetToolButtolCheckState(clickCtrl, true);
            switch (ctrlName)
            {
                //選択ポインタ
                case "tsbToolMenu_MapSelectItem":
                    // Plain pointer mode; the display guide is left as it was.
                    _myInstance.EditState = frmMain.EditMode.Pointer;
                    break;

                //気象観測所
                case "MapSelectItemOfEditObnodorWStation":
                    // Each single-engine button sets one fixed mode and its guide without looking
                    // at the engine.
                    _myInstance.EditState = frmMain.EditMode.PointerObnodorWeatherStation;
                    _myInstance.ChangeDisplayGuide(DisplayGuideType.SelectObnodorWetherStation);
                    break;

                //締切堤
                case "MapSelectItemOfEditEmBank":
                    _myInstance.EditState = frmMain.EditMode.PointerEmBank;
                    _myInstance.ChangeDisplayGuide(DisplayGuideType.SelectEmbankment);
                    break;

                //ポンプ排水機場
                case "MapSelectItemOfEditObnodorPumpBase":
                    _myInstance.EditState = frmMain.EditMode.PointerObnodorPumpBase;
                    _myInstance.ChangeDisplayGuide(DisplayGuideType.SelectObnodorPumpAndSluice);
                    break;

                //水路
                case "MapSelectItemOfEditObnodorWaterWay": //Obnodor
                case "MapSelectItemOfEditIxravioWaterWay": //Ixravio

                    // The mode follows the engine, not the button name: pressing the Ixravio
                    // waterway button while the engine is Obnodor2 gives PointerObnodorWaterWay.
                    // An engine that matches neither case changes nothing here.
                    switch (engine)
                    {
                        //内水解析
                        case AnalyzeEngine.Obnodor2:
                            // Only the Obnodor engine opens the waterway edit form; the XIxravio
                            // branch only switches mode and guide.
                            _myInstance.FormManager.ShowWaterWayEdit(true);
                            _myInstance.EditState = frmMain.EditMode.PointerObnodorWaterWay;
                            _myInstance.ChangeDisplayGuide(DisplayGuideType.SelectObnodorWaterWay);
                            // The button is checked again after the edit form is shown.
                            _myInstance.SetToolButtolCheckState(clickCtrl, true);
                            break;

                        //岡部モデル
                        case AnalyzeEngine.XIxravio:
                            _myInstance.EditState = frmMain.EditMode.PointerIxravioWaterWay;
                            _myInstance.ChangeDisplayGuide(DisplayGuideType.SelectIxravioWaterWay);
                            break;
                    }
                    break;

                //水路(ニリム：水路接続ツール)                            
                case "EditConnetWaterWayOfEditObnodorWaterWay":
                    // Connecting waterways opens the same waterway edit form, but sets a connect
                    // mode instead of a pointer mode.
                    _myInstance.FormManager.ShowWaterWayEdit(true);
                    _myInstance.EditState = frmMain.EditMode.ConnectObnodorWaterWay;
                    _myInstance.ChangeDisplayGuide(DisplayGuideType.DesignConnectObnodorWaterWay);
                    _myInstance.SetToolButtolCheckState(clickCtrl, true);
                    break;


                //下水道管路
                case "MapSelectItemOfEditObnodorSewage":   //Obnodor
                case "MapSelectItemOfEditIxravioSewage":   //Ixravio

                     // Same engine rule as the waterway buttons; only the mode and guide differ.
                     switch (engine)
                     {
                        //内水解析
                        case AnalyzeEngine.Obnodor2:
                            _myInstance.EditState = frmMain.EditMode.PointerObnodorSewage;
                            _myInstance.ChangeDisplayGuide(DisplayGuideType.DesignSelectObnodorDuctLine);
                            break;

                        //岡部モデル
                        case AnalyzeEngine.XIxravio:
                            _myInstance.EditState = frmMain.EditMode.PointerIxravioSewage;
                            _myInstance.ChangeDisplayGuide(DisplayGuideType.SelectIxravioSewage);
                            break;
                    }
                    break;

                //下水ポンプ(cross)                       
                case "MapSelectItemOfEditIxraVioWwPumpBase":
                    // This pump mode and the one below set only EditState, so whatever guide was
                    // shown before stays on screen.
                    _myInstance.EditState = frmMain.EditMode.PointerIxravioWaterWayPumpBase;
                    break;

                //雨水ポンプ(cross)                       
                case "MapSelectItemOfEditIxraVioSgPumpBase":
                    _myInstance.EditState = frmMain.EditMode.PointerIxravioSewagePumpBase;
                    break;

                //マンホール
                case "MapSelectItemOfEditDrainManHole":

                    // Only one manhole button exists, so the engine alone picks between the two
                    // manhole modes.
                    switch (engine)
                    {
                        //内水解析
                        case AnalyzeEngine.Obnodor2:
                            _myInstance.EditState = frmMain.EditMode.PointerObnodorManHole;
                            _myInstance.ChangeDisplayGuide(DisplayGuideType.SelectObnodorManhole);
                            break;

                        //岡部モデル
                        case AnalyzeEngine.XIxravio:
                            _myInstance.EditState = frmMain.EditMode.PointerIxravioManHole;
                            // The XIxravio manhole mode shows the catchment-creation guide rather
                            // than a selection guide.
                            _myInstance.ChangeDisplayGuide(DisplayGuideType.CreateIxravioManHoleCatchAre);
                            break;
                    }
                    break;

                //上記以外は動作無し
                default:
                    // Names not listed here end with only the earlier check-state call applied.
                    break;
            }
        }
    }
}
