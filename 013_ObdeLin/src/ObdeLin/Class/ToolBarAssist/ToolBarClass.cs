namespace ObdeLin.Class.ToolBarAssist
{
    /// <summary>
    /// ツールバーボタン　処理分割列挙子
    /// </summary>
    public enum ToolBarClass
    {
        /// <summary>
        /// Only mesh attribute editing is defined for now.
        /// </summary>
        EditMeshAttr     //メッシュ属性編集
    }
}
