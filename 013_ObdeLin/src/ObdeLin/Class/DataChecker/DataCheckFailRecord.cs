/*
 * Holds one failed check for display: ErrorLv, TargetClass and Reference carry the data but are
 * hidden by Browsable(false), while the level name, type name and description appear under their
 * DisplayName headings. ErrorLvName is recomputed from ErrorLv on every read, and it throws for a
 * level outside the four mapped ones.
 */
using System;
using System.ComponentModel;

namespace ObdeLin.Class.DataChecker
{
    public class DataCheckFailRecord
    {
        /// <summary>エラーレベル</summary>
        [System.ComponentModel.Browsable(false)]
        public DataCheckFailLv ErrorLv { get; set; }

        /// <summary>エラーレベル日本語</summary>
        [DisplayName("警告レベル")]
        public string ErrorLvName { get { return ErrorLv.ToStringValue(); } }

        /// <summary>対象クラス</summary>
        [System.ComponentModel.Browsable(false)]
        public DataCheckObecjt TargetClass { get; set; }

        /// <summary>対象クラス名</summary>
        [DisplayName("種別")]
        public string TargetClassName { get; set; }

        /// <summary>説明</summary>
        [DisplayName("内容")]
        public string Description { get; set; }

        /// <summary>該当データ</summary>
        [System.ComponentModel.Browsable(false)]
        public Object Reference { get; set; }
    }
}
