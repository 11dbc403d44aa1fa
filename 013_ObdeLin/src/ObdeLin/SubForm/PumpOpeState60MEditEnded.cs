/*
 * Records a cell edit in the 60-minute operation grid as an on/off flag in the pump record that
 * the owning frmPumpData has selected. The time slot comes from the grid's Tag, a comma-separated
 * string whose second part is the slot index. The flag comes from the edited cell's back colour,
 * not from its value. An unselected station or a slot of -1 leaves the record alone.
 */
using System;
using SourceGrid.Cells.Controllers;
using ObdeLin.Properties;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;

namespace ObdeLin.SubForm
{
    /// <summary>岡部ポンプ60分動作状態 セルコントロールエディター</summary>
    public class PumpOpeState60MEditEnded : ControllerBase
    {
        #region フィールド
        private readonly frmPumpData _myInstance;
        #endregion

        /// <summary>コンストラクタ</summary>
        /// <param name="formInstance"></param>
        public PumpOpeState60MEditEnded(frmPumpData formInstance)
        {
            _myInstance = formInstance;
        }

        /// <summary>ポンプ４時間単位の運転状況（６０分単位）セルの変更時</summary>
        public override void OnEditEnded(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnEditEnded(sender, e);

            char[] cols = { ',' };
            var baseIndex = _myInstance.PumpBaseListIndex;

            var grid = (SourceGrid.Grid)sender.Grid;

            //Tag情報に時間帯が入っている
            var tag = (string)grid.Tag;
            // A grid without a tag carries no time slot, so nothing is recorded.
            if ( tag == null ) return;
            var tags = tag.Split(cols);
            // For example, a tag of "a,3" writes to IxravioPumpOpeStatus[3].
            int timeIndex = Convert.ToInt32(tags[1]);

            //未選択チェック
            if ( baseIndex == -1 || timeIndex == -1) return;

            var position = sender.Grid.Selection.ActivePosition;

            //ポンプ場データ
            PumpDataRecord pmp = _myInstance.EditBuffer.PumpDataRecords[baseIndex];

            //60分単位の設定先
            IxravioPumpBaseState state = pmp.IxravioPumpOpeStatus[timeIndex];

            // A white cell means not operating; any other colour means operating.
            if ( grid[position.Row,position.Column].View.BackColor == System.Drawing.Color.White)
            {
                state.IsOperation = false;
            }
            else
            {
                state.IsOperation = true;
            }
        
        }

    }
}
