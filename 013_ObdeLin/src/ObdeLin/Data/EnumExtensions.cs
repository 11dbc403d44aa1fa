/*
 * Extension methods on MeshBase.MeshDirection translate a compass side either into a
 * screen-relative Japanese label or into the matching MeshBase.IxravioMeshDirection member, with a
 * fallback for any other value.
 */
namespace ObdeLin.Data {
  /// <summary>
  /// Enumに生やす共通メソッドを集めたstaticクラス
  /// </summary>
  public static class EnumExtensions {

    /// <summary>
    /// 方向（上下左右）を表す記号列に変換する
    /// </summary>
    /// <param name="value">対象のオブジェクト</param>
    /// <returns>上下左右を表す日本語訳文字列</returns>
    public static string ToDirectionString(this MeshBase.MeshDirection value) {
      // 北側 becomes 上側, 南側 becomes 下側, 西側 becomes 左側 and 東側 becomes 右側.
      switch (value) {
        case MeshBase.MeshDirection.北側: return "上側";
        case MeshBase.MeshDirection.南側: return "下側";
        case MeshBase.MeshDirection.西側: return "左側";
        case MeshBase.MeshDirection.東側: return "右側";
      }
      // Any value other than the four sides, including an undefined integer cast, returns なし.
      return "なし";
    }

    /// <summary>
    /// 下水用の方向に変換する
    /// </summary>
    /// <param name="value">対象のオブジェクト</param>
    /// <returns>下水用の方向</returns>
    public static MeshBase.IxravioMeshDirection ConvertToIxravioDirection(this MeshBase.MeshDirection value) {
      // Members are paired by case label, not by numeric value.
      switch (value) {
        case MeshBase.MeshDirection.北側: return MeshBase.IxravioMeshDirection.北側;
        case MeshBase.MeshDirection.東側: return MeshBase.IxravioMeshDirection.東側;
        case MeshBase.MeshDirection.南側: return MeshBase.IxravioMeshDirection.南側;
        case MeshBase.MeshDirection.西側: return MeshBase.IxravioMeshDirection.西側;
      }
      // Every other input returns IxravioMeshDirection.なし.
      return MeshBase.IxravioMeshDirection.なし;
    }
  }  
}
