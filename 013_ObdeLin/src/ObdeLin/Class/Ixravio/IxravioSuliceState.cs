/*
 * Sluice operating state that reuses the pump state's observation time and IsOperation flag and
 * adds nothing of its own.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 水門稼働状態クラス
    /// </summary>
    [Serializable]
    public class IxravioSuliceState : IxravioPumpBaseState
    {
        public IxravioSuliceState()
        {
        }
    }
}
