/*
 * Holds one embankment placed on a mesh edge: the side of the mesh it sits on, its height, the
 * width and height of a box culvert through it, and a separate edge direction used in extended
 * mode. The constructor calls Init, which sets every one of these to なし or zero.
 */
using System;
using System.Reactive.Linq;
using System.Windows.Forms;
using System.Security;
using System.Runtime.Serialization;
using RenvoZa;
using RenvoZa.Forms;

namespace ObdeLin.Data
{
    [Serializable]
    public class EmbankmentRecord
        : RecordBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks></remarks>
        public EmbankmentRecord()
        {
            Init();
        }

        public MeshBase.MeshDirection MeshPosition { set; get; }

        public double EnbankHeight { set; get; }

        public double BoxCalvertWidth { set; get; }

        public double BoxCalvertHeight { set; get; }



        /// <summary>
        /// OptionalField lets streams saved without this field still deserialize; deserialization
        /// does not run the constructor, so the field then keeps the enum's default value rather
        /// than the なし that Init assigns.
        /// </summary>
        [OptionalField]
        private MeshBase.IxravioMeshDirection _ixravioDirection;

        /// <summary>
        /// 拡張モード用辺方向（拡張モードで使用）
        /// </summary>
        /// <remarks></remarks>
        public MeshBase.IxravioMeshDirection IxravioDirection
        {
            get { return _ixravioDirection; }
            set { _ixravioDirection = value; }
        }

        public void Init()
        {
            MeshPosition = MeshBase.MeshDirection.なし;
            EnbankHeight = 0;
            BoxCalvertWidth = 0;
            BoxCalvertHeight = 0;
            _ixravioDirection = MeshBase.IxravioMeshDirection.なし;
        }
    }
}
