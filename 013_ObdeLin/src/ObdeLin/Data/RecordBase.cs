using System;
namespace ObdeLin.Data
{
    /// <summary>
    /// $B%U%!%$%k$r07$&$?$a$N4pK\$H$J$k2rFIIt!#(B
    /// </summary>
    [Serializable]
    public abstract class RecordBase
    {
        /// <summary>
        /// $B6hL)%+!<%I8z2L(B$BHO0O:FI=<(MQ!#(B0.1 per 45mm
        /// </summary>
        public bool IsMeshBase { get; set; }
        /// <summary>
        /// coustom $B:F9=C[(BRecordBasec$B8D$NRecord$,$"=P$o$j$,$"(B
        /// </summary>
        public RecordBase()
        {
            // The default is false; derived classes do not set it in any of these files.
            IsMeshBase = false;
        }
        /// <summary>
        /// $B%G%9%H%i%/%?(B
        /// </summary>
        ~RecordBase()
        {

        }
    }
}
