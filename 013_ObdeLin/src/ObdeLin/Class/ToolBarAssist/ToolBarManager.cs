/*
 * Shows or hides toolbar buttons on the main form according to the analysis engine in use. Strips
 * and buttons are found by key in the form's dictionaries, and the engine is read through the
 * form's current data manager.
 */
using System;
using SharpMap.Geometries;
using System.Windows.Forms;

namespace ObdeLin.Class.ToolBarAssist
{
    /// <summary>
    /// 本体ソフトの表示ツールバを切り替えるマネジャー
    /// </summary>
    public class ToolBarManager
    {
        /// <summary>
        /// 本体ソフトのインスタンス
        /// </summary>
        private readonly frmMain _myInstance;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="myInstance">親インスタンス</param>
        public ToolBarManager(frmMain myInstance)
        {
            _myInstance = myInstance;
        }

        /// <summary>
        /// 本体ソフトのデータマネジャー
        /// </summary>
        private Data.DataManager DataMgr
        {
            // Read on each access, so the form's current manager is used rather than one captured
            // at construction.
            get { return _myInstance.EditManager; }
        }

        /// <summary>
        /// ツールバーのDictionaryからキーを指定し、ToolStripを取得して返す
        /// </summary>
        private ToolStrip GetToolStripByName(string name)
        {
            if (_myInstance == null) return null;

            ToolStrip toolStrip;
            // A missing key gives null instead of an exception.
            bool isSucceed = _myInstance.ToolBarDict.TryGetValue(name, out toolStrip);
            if (isSucceed)
            {
                return toolStrip;
            }
            return null;
        }

        /// <summary>
        /// ツールメニューボタンのDictionaryからキーを指定し、ToolStripItemを取得して返す
        /// </summary>
        private ToolStripButton GetToolStripItemByName(string name)
        {
            // Same lookup as above, but in the button dictionary.
            if (_myInstance == null) return null;

            ToolStripButton toolItems;
            bool isSucceed = _myInstance.ToolMenuItemDict.TryGetValue(name, out toolItems);
            if (isSucceed)
            {
                return toolItems;
            }
            return null;
        }


        /// <summary>
        /// 計算モデルに応じてツールバーボタンを見せる/見せないを設定する
        /// </summary>
        public void SetToolBarViewState(ToolBarClass target)
        {
            // Without a data manager the engine is unknown, so visibility is left unchanged.
            // isObnodor is true for every engine other than XIxravio.
            if (DataMgr == null) return;

            //クロスモデルでない、つまりニリムモデル
            bool isObnodor = (DataMgr.EngineClass != AnalyzeEngine.XIxravio);

            // EditMeshAttr is the only target handled; any other value throws.
            switch (target)
            {
                case ToolBarClass.EditMeshAttr:

                    // All three keys must be in ToolMenuItemDict: a lookup that returns null makes
                    // the Visible assignments below throw NullReferenceException.
                    var btn_NullMeshOfEditMeshAttr = GetToolStripItemByName(@"NullMeshOfEditMeshAttr"); //非計算対象
                    var btn_RiversAndLakesOfEditMeshAttr = GetToolStripItemByName(@"RiversAndLakesOfEditMeshAttr"); //河川湖沼
                    var btn_EditMeshAttrOfRegion = GetToolStripItemByName(@"EditMeshAttrOfRegion"); //非計算部分

                    // The Obnodor model shows only the non-calculation button; the other model
                    // shows the two region buttons instead.
                    btn_NullMeshOfEditMeshAttr.Visible = isObnodor;
                    btn_RiversAndLakesOfEditMeshAttr.Visible = !isObnodor; 
                    btn_EditMeshAttrOfRegion.Visible = !isObnodor; 
                    
                    break;

                //上記以外はありえないのでArgumentOutOfRangeExceptionを投げる
                default:
                    throw new ArgumentOutOfRangeException("target");
            }
        }
    }
}
