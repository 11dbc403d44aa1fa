/*
 * Keeps the DataManager passed to the constructor for the import method, which reports its outcome
 * to the caller as a MethodResult.
 */
using ObdeLin.Data;

namespace ObdeLin.Class.Ixravio.Export
{
    public class IxravioReader
    {
        private DataManager _dataRoot;

        public IxravioReader( DataManager dataRoot )
        {
            _dataRoot = dataRoot;
        }

        public MethodResult ImportIxravioData( string importFolderPath )
        {
            return new MethodResult( true );
        }
    }
}
