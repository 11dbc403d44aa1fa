/*
 * Dialog that rebuilds the water-level characteristics of every section in one river channel from
 * a begin, end and increment level. The three values reach the text boxes through a binding
 * object, and the init button checks that object's errors before reading the text. It then checks
 * the record count against the main form's configured maximum and asks for confirmation. After
 * confirmation it replaces the sections' lists.
 */
using System;
using System.Windows.Forms;
using ObdeLin.Data;


namespace ObdeLin.SubForm
{
    public partial class frmRiverSecCharInitialize : Form
    {
        /// <summary>
        /// コントロールの値をバインドする為のクラスのインスタンス
        /// </summary>
        public ObdeLin.Class.DataBind.RiverSecCharWaterLvBind waterLvBinder;
        /// <summary>
        /// 初期化の対象となる河道系断面
        /// </summary>
        private RiverChannel riverChReference;
        /// <summary>
        /// 呼出し元のインスタンス
        /// </summary>
        private frmMain parentCallBack;



        public frmRiverSecCharInitialize(ref frmMain parentInstance, ref RiverChannel riverChRecord)
        {
            InitializeComponent();

            // The channel is kept by reference, so the sections edited by initRiverSecChar belong
            // to the caller's object.
            riverChReference = riverChRecord;
            parentCallBack = parentInstance;
            

            //コントロールをバインド
            //データクラスを生成
            waterLvBinder = new Class.DataBind.RiverSecCharWaterLvBind();

            //コントロールの値の初期値を設定
            waterLvBinder.WaterLvBegin = 1.0M;
            waterLvBinder.WaterLvEnd = 5.0M;
            // These defaults give 17 levels per section: 1.00, 1.25, … 5.00.
            waterLvBinder.WaterLvIncrement = .25M;

            //コントロールをバインド
            this.riverSecCharWaterLvBindBindingSource.DataSource = waterLvBinder;

        }

   
        /// <summary>
        /// 初期化処理を実行
        /// </summary>
        private void initRiverSecChar()
        {

            //作成条件を変数に格納
            decimal drOffsetBegin = Convert.ToDecimal(txeWaterLvBegin.Text);
            decimal drOffsetEnd = Convert.ToDecimal(txeWaterLvEnd.Text);
            decimal drOffsetIncrement = Convert.ToDecimal(txeWaterLvIncrement.Text);

            foreach (RiverSection sectionRecord in riverChReference.Sections)
            {
                sectionRecord.Characters.Clear();

                // Start one step below the begin level so the first pass of the loop adds exactly
                // the begin level.
                decimal drOffsetTemp = drOffsetBegin - drOffsetIncrement;

                // do-while adds at least one record per section, even when the end level is below
                // the begin level. The condition adds the next level only if it stays at or below
                // the end level.
                do
                {

                    RiverSectionCharacter Tbl072NewRecord = new RiverSectionCharacter();

                    drOffsetTemp += drOffsetIncrement;
                    Tbl072NewRecord.WaterLevel = Convert.ToDouble(drOffsetTemp);

                    sectionRecord.Characters.Add(Tbl072NewRecord);

                } while ((drOffsetTemp + drOffsetIncrement) <= drOffsetEnd);

                // Runs once the section's list has been cleared and refilled.
                sectionRecord.ReBuildCharactersIndex();
   
            }

        }
        /// <summary>
        /// 入力した条件で河道系断面特性を作成した場合に生成されるレコード数を返します。 
        /// </summary>
        /// <returns></returns>
        private int getMakeRecordCount()
        {
            //作成条件を変数に格納
            decimal drOffsetBegin = Convert.ToDecimal(txeWaterLvBegin.Text);
            decimal drOffsetEnd = Convert.ToDecimal(txeWaterLvEnd.Text);
            decimal drOffsetIncrement = Convert.ToDecimal(txeWaterLvIncrement.Text);


            // Steps needed to reach or pass the end level, plus one for the begin level; e.g. 1 to
            // 2 by 0.3 gives ceil(3.33)+1 = 5. A zero increment throws here, before
            // initRiverSecChar runs.
            decimal drCount = (Math.Ceiling( (drOffsetEnd - drOffsetBegin) / drOffsetIncrement) ) +1;

            //終点が開始値＋増分以下の場合は調整する
            if ((drOffsetBegin - drOffsetIncrement + drOffsetIncrement * drCount) > drOffsetEnd)
                drCount--;

            return Convert.ToInt32(drCount);

        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void sbtnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        /// <summary>
        /// 初期化ボタン
        /// </summary>
        private void sbtInitRiverSecChar_Click(object sender, EventArgs e)
        {
            // Binding errors are checked before the text boxes are parsed with Convert.ToDecimal.
            if (this.waterLvBinder.HasErrors)
            {
                System.Windows.Forms.MessageBox.Show("入力にエラーがあります。修正してください。");
                return;
            }

            //レコードの最大入力数を取得
            int maxRecordCount = parentCallBack.AppConfig.MaxRiverCharacter;

            if (this.getMakeRecordCount() > maxRecordCount)
            {
                System.Windows.Forms.MessageBox.Show(maxRecordCount.ToString() + "以上作成できません。修正してください。");
                return;
            }
            
            //確認
            DialogResult dlRet = System.Windows.Forms.MessageBox.Show("指定条件で河道断面特性を初期化しますか？",
                                                    "",
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question);
            if (dlRet == DialogResult.Yes)
            {
                this.initRiverSecChar();
            }

            //初期化を実行した場合、呼出し側で再描画する
            this.DialogResult = DialogResult.OK;
            // OK is returned whether the user answered Yes or No.
            this.Close();
                
        }

        private void frmRiverSecCharInitialize_Load(object sender, EventArgs e)
        {

        }

    }
}
