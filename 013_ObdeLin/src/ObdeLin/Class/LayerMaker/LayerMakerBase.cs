/*
 * Shared base for layer makers, holding the main form, data manager, layer manager and form table
 * that subclasses draw from.
 */
using ObdeLin.Data;

namespace ObdeLin.Class.LayerMaker
{
    public abstract class LayerMakerBase
    {
        protected DataManager _editMgr;
        protected LayerManager _layerMgr;
        protected readonly frmMain _myParent;
        protected readonly FormManagerTable _formMgr;

        protected LayerMakerBase(frmMain myParent, DataManager editMgr, LayerManager layerMgr, FormManagerTable formMgr)
        {
            _myParent = myParent;
            _editMgr = editMgr;
            _layerMgr = layerMgr;
            _formMgr = formMgr;
        }
        /// <summary>
        /// The data and layer managers can be swapped after construction; the parent form and form
        /// table cannot.
        /// </summary>
        public DataManager EditMgr
        {
            get { return _editMgr; }
            set { _editMgr = value; }
        }

        public LayerManager LayerMgr
        {
            get { return _layerMgr; }
            set { _layerMgr = value; }
        }
    }
}
