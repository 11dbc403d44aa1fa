/*
 * Serializable description of one sluice: the mesh side it faces, its width, and a list of
 * operating states, each of which carries its own observation time and on/off flag.
 */
using System;
using System.Collections.Generic;
using static ObdeLin.Data.MeshBase;

namespace ObdeLin.Class.Ixravio
{
    [Serializable]
    public class IxravioSuliceRecord
    {
        public IxravioSuliceRecord()
        {
            Init();
        }

        /// <summary>
        /// Sets the defaults: north side, zero width, and an empty but non-null state list, so
        /// callers can add states without a null check.
        /// </summary>
        private void Init()
        {
            SuliceDirection = IxravioMeshDirection.北側;
            SuliceWidth = 0;
            IxravioSuliceOpeStatus = new List<IxravioSuliceState>();
        }

        #region プロパティ

        public IxravioMeshDirection SuliceDirection { get; set; }
        public double SuliceWidth { get; set; }
        public List<IxravioSuliceState> IxravioSuliceOpeStatus { get; set; }

        #endregion
    }
}
