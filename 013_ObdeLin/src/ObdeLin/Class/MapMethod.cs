/*
 * Holds references to the main form and a data manager, created fresh or passed in by the caller.
 */
using System.ComponentModel;
using ObdeLin.Data;
using System.Runtime.CompilerServices;
using ObdeLin;


namespace ObdeLin.Class
{
    public class MapMethod
    {

        #region コンストラクタ

        public MapMethod()
        {
            Init();
        }

        /// <summary>
        /// Init first builds a new form and a new manager, and the arguments then replace them. The
        /// ref parameters are only read, so the fields do not follow later reassignment of the
        /// caller's variables.
        /// </summary>
        public MapMethod(ref frmMain parentObj, ref DataManager editObj)
        {

            Init();
            parentInstance = parentObj;
            editManager = editObj;
        }

        #endregion

        #region NonSerialized

        [EditorBrowsable(EditorBrowsableState.Never)]
        private frmMain parentInstance;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private DataManager editManager;

        #endregion

        #region プロパティ

        public frmMain ParentInstance
        {
            get { return parentInstance; }
            set { parentInstance = value; }
        }

        public DataManager EditManager
        {
            get
            {
                return editManager;

            }
            set
            {

                editManager = value;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Public, so a later call swaps both references for new instances; the form is created
        /// with a null argument.
        /// </summary>
        public void Init()
        {
            parentInstance = new frmMain(null);
            editManager = new DataManager();
        }

        #endregion


    }

}
