/*
 * Holds one water level and flow pair as doubles. The constructor calls Init, so a new record
 * starts with level 0.0 and flow 0.0.
 */
using System;

namespace ObdeLin.Data
{
    /// <summary>
    /// H-V or H-Q 記録 SettingInitWaterLevel.dat ファイルの場合は Q=0 としてください.
    /// </summary>
    [Serializable]
    public class InitWaterLevelRecord : RecordBase
    {
        public double WaterLevel { get; set; }
        public double FlowQuantity { get; set; }

        #region コンストラクタ
        // -------------------------------------------------- 
        // コンストラクタ
        // -------------------------------------------------- 
        public InitWaterLevelRecord()
        {
            Init();
        }
        #endregion

        /// <summary>
        /// Calling this again on an existing record puts both values back to zero.
        /// </summary>
        public void Init()
        {
            this.FlowQuantity = 0.0;
            this.WaterLevel = 0.0;
        }


    }
}
