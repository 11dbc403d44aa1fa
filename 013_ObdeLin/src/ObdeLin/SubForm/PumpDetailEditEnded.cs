/*
 * Writes each finished edit in the pump detail grid back into the pump record that the owning
 * frmPumpData has selected, choosing the field by the edited column. Columns 1 and 2 are parsed as
 * doubles, and column 3 becomes a drainage setting matched from its display string. A rename in
 * column 0 also updates the form's station list and redraws the main form's pump and sluice layer.
 */
using System;
using SourceGrid.Cells.Controllers;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;

namespace ObdeLin.SubForm
{
    /// <summary>岡部ポンプ詳細処理入力データ コントロールエディター</summary>
    public class PumpDetailEditEnded : ControllerBase
    {
        #region フィールド
        /// <summary>呼び出し元のフォーム</summary>
        private readonly frmPumpData _myInstance;
        #endregion

        /// <summary>コンストラクタ</summary>
        /// <param name="formInstance"></param>
        public PumpDetailEditEnded(frmPumpData formInstance)
        {
            _myInstance = formInstance;
        }

        /// <summary>岡部ポンプ詳細処理入力データ グリッドコンテンツの変更時</summary>
        public override void OnEditEnded(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnEditEnded(sender, e );

            var pumpIndex = _myInstance.PumpBaseListIndex;
            var _row = sender.Grid.Selection.ActivePosition.Row;

            var grid = ( SourceGrid.Grid)sender.Grid;

            // A value of -1 means no station is selected, so the edit buffer is left untouched.
            if ( pumpIndex == -1 ) return;

            string data = "";
            var pumpData = _myInstance.EditBuffer.PumpDataRecords[pumpIndex];
            switch ( sender.Position.Column )
            {
                case 0: //岡部ポンプ場名

                    data = Convert.ToString(grid[_row, 0].Value);
                    pumpData.IxravioPumpBaseName = data;
                    //選択項目のポンプ場名一覧の名称
                    var preci = _myInstance.PumpBaseListCtrl.SelectedIndex;
                    // The item at the list control's own selected index is renamed. With no
                    // selection (-1), neither the list nor the map layer changes.
                    if (preci != -1)
                    {
                        _myInstance.PumpBaseListCtrl.Items[preci] = pumpData.IxravioPumpBaseName;
                        _myInstance.ParentCallBack.ReDrawIxravioPumpAndSluiceLayer();
                    }
                    break;
                case 1: //受水槽容量
                    data = Convert.ToString(grid[_row, 1].Value);
                    pumpData.IxravioRecvTankVolume = Convert.ToDouble(data);
                    break;
                case 2: //渡河排水能力

                    data = Convert.ToString(grid[_row, 2].Value);
                    pumpData.IxravioDrainAbility = Convert.ToDouble(data);
                    break;
                case 3: //渡河排水設定
                    var value = Convert.ToString(grid[_row, 3].Value);
                    // Only an exact match with Drainage's display string selects Drainage. Any
                    // other text, including empty text, gives WaterReceiving.
                    if (value == IxravioPumpDrainageClassification.ToStringValue(IxravioPumpDrainage.Drainage))
                    {
                        pumpData.IxravioPumpDrainageSetting = IxravioPumpDrainage.Drainage;
                    }
                    else
                    {
                        pumpData.IxravioPumpDrainageSetting = IxravioPumpDrainage.WaterReceiving;
                    }
                    break;
                default: break;
            }

        }
    }
}
