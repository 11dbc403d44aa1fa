/*
 * Holds one entry of the second-mesh definition table. Each entry has a mesh code, a map name, and
 * for each of the four corners a latitude and longitude in both the old Japanese and world systems
 * plus a conversion-type string, followed by a reserved field. The constructor resets everything
 * through Initialize, so a fresh record has empty strings in its text fields and null in every
 * coordinate. In MemDemReader, only the lower-left and top-right world coordinates of a record are
 * read, and they become the corners of a boundary rectangle.
 */
using FileHelpers;

namespace ObdeLin.Class.GisDataParser
{
    /// <summary>
    /// ２次メッシュ設定ファイルの設定
    /// </summary>
    public class SecondMeshDefineRecord
    {
        /// <summary>
        /// 初期化をします
        /// </summary>
        public SecondMeshDefineRecord()
        {
            // Running Initialize here means a record made with this constructor never starts with
            // null strings.
            this.Initialize();
        }

        /// <summary>
        /// 各プロパティを初期化
        /// </summary>
        public void Initialize()
        {
            // Text fields share one empty-string default, while coordinates are left null. An
            // unset coordinate therefore shows up as null, whereas an unset text field cannot be
            // told apart from one set to an empty string. Calling Initialize again clears a record
            // for reuse.
            string SecondMeshDefult = "";
            this.MeshCode = SecondMeshDefult;
            this.MapName = SecondMeshDefult;
            this.LowerLeftOldJapanBreit = null;
            this.LowerLeftOldJapanLange = null;
            this.LowerLeftWorldBreit = null;
            this.LowerLeftWorldLange = null;
            this.LowerLeftConvertType = SecondMeshDefult;
            this.LowerRightOldJapanBreit = null;
            this.LowerRightOldJapanLange = null;
            this.LowerRightWorldBreit = null;
            this.LowerRightWorldLange = null;
            this.LowerRightConvertType = SecondMeshDefult;
            this.TopLeftOldJapanBreit = null;
            this.TopLeftOldJapanLange = null;
            this.TopLeftWorldBreit = null;
            this.TopLeftWorldLange = null;
            this.TopLeftConvertType = SecondMeshDefult;
            this.TopRightOldJapanBreit = null;
            this.TopRightOldJapanLange = null;
            this.TopRightWorldBreit = null;
            this.TopRightWorldLange = null;
            this.TopRightConvertType = SecondMeshDefult;
            this.Reserver = SecondMeshDefult;
        }

        public string MeshCode
        {
            get;
            set;
        }

        public string MapName
        {
            get;
            set;
        }

        public RenvoZa.Gis.DMS LowerLeftOldJapanBreit
        {
            get;
            set;
        }

        public RenvoZa.Gis.DMS LowerLeftOldJapanLange
        {
            get;
            set;
        }

        /// <summary>
        /// Together with LowerLeftWorldLange, this gives the lower-left corner of the rectangle
        /// built in MemDemReader.GetBoundary. If either one is still null, that corner is built
        /// from a null value.
        /// </summary>
        public RenvoZa.Gis.DMS LowerLeftWorldBreit
        {
            get;
            set;
        }

        public RenvoZa.Gis.DMS LowerLeftWorldLange
        {
            get;
            set;
        }

        public string LowerLeftConvertType
        {
            get;
            set;
        }

        public RenvoZa.Gis.DMS LowerRightOldJapanBreit
        {
            get;
            set;
        }

        public RenvoZa.Gis.DMS LowerRightOldJapanLange
        {
            get;
            set;
        }

        public RenvoZa.Gis.DMS LowerRightWorldBreit
        {
            get;
            set;
        }

        public RenvoZa.Gis.DMS LowerRightWorldLange
        {
            get;
            set;
        }

        public string LowerRightConvertType
        {
            get;
            set;
        }

        public RenvoZa.Gis.DMS TopLeftOldJapanBreit
        {
            get;
            set;
        }

        public RenvoZa.Gis.DMS TopLeftOldJapanLange
        {
            get;
            set;
        }

        public RenvoZa.Gis.DMS TopLeftWorldBreit
        {
            get;
            set;
        }

        public RenvoZa.Gis.DMS TopLeftWorldLange
        {
            get;
            set;
        }

        public string TopLeftConvertType
        {
            get;
            set;
        }

        public RenvoZa.Gis.DMS TopRightOldJapanBreit
        {
            get;
            set;
        }

        public RenvoZa.Gis.DMS TopRightOldJapanLange
        {
            get;
            set;
        }

        /// <summary>
        /// Together with TopRightWorldLange, this gives the top-right corner of the rectangle built
        /// in MemDemReader.GetBoundary.
        /// </summary>
        public RenvoZa.Gis.DMS TopRightWorldBreit
        {
            get;
            set;
        }

        public RenvoZa.Gis.DMS TopRightWorldLange
        {
            get;
            set;
        }

        public string TopRightConvertType
        {
            get;
            set;
        }

        public string Reserver
        {
            get;
            set;
        }
    }
}
