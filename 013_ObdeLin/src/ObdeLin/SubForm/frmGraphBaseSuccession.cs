namespace ObdeLin.SubForm
{
    /// <summary>
    /// グラフ表示フォームの基底クラス。
    /// イベント抑止フラグ、初期化、隠す処理と閉じるボタンの扱いは編集フォームと同じものを使う。
    /// </summary>
    public class frmGraphBaseSuccession : frmBaseSuccession
    {
    }
}
