/*
 * Keeps eleven file paths for the flood-depth map display and moves them to and from an INI file
 * through the Win32 profile-string functions. Both constructors call Init, which empties every
 * path and sets IsSuccess to true. ConfigFilePath must be set before ReadIniFile or WriteIniFile
 * runs. Both of those methods work through the keys one at a time in a fixed order, stop at the
 * first key that fails, and report the result only through IsSuccess. CreateNode shows IsSuccess,
 * the config path and the two mesh-section paths as a tree for inspection.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ObdeLin.Data;


namespace ObdeLin
{
    #region 解析結果表示クラス
    /// <summary>
    /// Holds the paths behind the flood-depth map display and keeps them in the INI file named by
    /// ConfigFilePath. IsSuccess reports whether the last read found every key, or the last write
    /// wrote every key.
    /// </summary>
    [Serializable]
    public sealed class AnalyzeResultPlayerEnv : FileBase
    {
        // ini ファイル読み込み時のバッファサイズ
        private const Int32 ReadBufferSize = 0x1000;               // 4096


        #region APIで使用する文字列セクション名
        // ===========================================================
        //  セクション名
        // ===========================================================
        private const string csSectionName_MeshMake = "メッシュ作成";
        /// <summary>
        /// The display section holds nine keys and the mesh section above holds two. The P/Invoke
        /// declarations set no CharSet, so C# marshals as ANSI, and these section names reach the
        /// file in the system code page.
        /// </summary>
        private const string csSectionName_DisplayResult = "湛水深図の表示";



        // =======================================================
        //  「メッシュ作成」内で使われるキー
        // =======================================================
        private const string csKeyName_MakeMesh_Mesh = "Mesh";
        /// <summary>
        /// Maps to FullPathOfSaveMesh, the second and last key of the mesh section.
        /// </summary>
        private const string csKeyName_MakeMesh_SaveMesh = "SaveMesh";

        // =======================================================
        //  「湛水深図の表示」内で使われるキー
        // =======================================================
        private const string csKeyName_ResultDisp_ResultPath = "Result";
        /// <summary>
        /// Has the same text as the mesh-section "Mesh" key, but the two are separate entries
        /// because they sit in different sections; FullPathOfMesh and FullPathOfMakeMesh never
        /// share a value through the file.
        /// </summary>
        private const string csKeyName_ResultDisp_Mesh = "Mesh";
        private const string csKeyName_ResultDisp_DummyMesh = "DummyMesh";
        private const string csKeyName_ResultDisp_Time = "Time";
        private const string csKeyName_ResultDisp_Rain = "Rain";
        /// <summary>
        /// From here on the key text doesn't follow the property name: Number feeds
        /// FullPathOfInputOrder, Kan feeds FullPathOfDuctLine, Man feeds FullPathOfManhole and
        /// Section feeds FullPathOfRiverSplit.
        /// </summary>
        private const string csKeyName_ResultDisp_InputOrder = "Number";
        private const string csKeyName_ResultDisp_DuctLine = "Kan";
        private const string csKeyName_ResultDisp_Manhole = "Man";
        private const string csKeyName_ResultDisp_RiverSplit = "Section";
        #endregion



        #region 外部ライブラリ
        // ini 出力関数
        [DllImport("KERNEL32.DLL")]
        private static extern UInt32 WritePrivateProfileString(
                    string sectionName,               // ini ファイルのセクション名
                    string keyName,                   // ini ファイルのキー名
                    string writeValue,                // 書き込みたい値
                    string iniFileFullPath            // ini ファイルのフルパス
                );



        // ini 読み込み関数
        [DllImport("KERNEL32.DLL")]
        private static extern UInt32 GetPrivateProfileString(
                    string sectionName,               // ini ファイルのセクション名
                    string keyName,                   // ini ファイルのキー名
                    string defaultValue,              // ファイルが存在しない場合の default 値
                    StringBuilder readBuffer,         // 値を取得する格納先
                    UInt32 readBufferSize,            // readBuffer のバッファ数
                    string iniFileFullPath            // ini ファイルのフルパス
                );



        // ini 読み込み関数（整数値）
        [DllImport("KERNEL32.DLL")]
        private static extern UInt32 GetPrivateProfileInt(
                    string sectionName,               // ini ファイルのセクション名
                    string keyName,                   // ini ファイルのキー名
                    int defaultValue,              // ファイルが存在しない場合の default 値 
                    string iniFileFullPath            // ini ファイルのフルパス
                );
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AnalyzeResultPlayerEnv()
        {
            //	変数の初期化
            Init();

        }
        /// <summary>
        /// Init must come before the assignment, because Init also clears ConfigFilePath; in the
        /// other order the given path would be replaced with an empty string.
        /// </summary>
        public AnalyzeResultPlayerEnv(string configFilePath)
        {
            //	変数の初期化
            Init();

            //	構成ファイルパスの指定
            ConfigFilePath = configFilePath;

        }
        ~AnalyzeResultPlayerEnv()
        {

        }
        #endregion


        #region プロパティ
        // ini ファイルの読み書きに成功したか
        public Boolean IsSuccess { get; set; }


        // 構成ファイルのファイルパス
        public string ConfigFilePath { get; set; }


        // 地表メッシュデータ
        public string FullPathOfMakeMesh { get; set; }


        // ダミーメッシュを生成するためのデータの保存先
        public string FullPathOfSaveMesh { get; set; }



        // シミュレーション結果の格納される最上位ディレクトリのフルパス
        public string FullPathOfOutputPath { get; set; }


        // 湛水深算出メッシュ形成ファイル
        public string FullPathOfMesh { get; set; }


        // ダミーメッシュ形成ファイル
        public string FullPathOfDummyMesh { get; set; }


        // 出力時刻
        public string FullPathOfTime { get; set; }



        // 雨量データ
        public string FullPathOfRainData { get; set; }


        // 雨量流域入力順序
        public string FullPathOfInputOrder { get; set; }



        // 管路データ
        public string FullPathOfDuctLine { get; set; }


        // マンホールデータ
        public string FullPathOfManhole { get; set; }


        // 河川区間データ
        public string FullPathOfRiverSplit { get; set; }

        #endregion


        #region メソッド
        /// <summary>
        /// ツリービューノードを生成
        /// </summary>
        /// <param name="nodeItem"></param>
        public override MethodResult CreateNode(out TreeNode nodeItem)
        {
            // One label buffer is reused for every child node's text.
            String textBuf = "";

            //	ノード生成
            nodeItem = new TreeNode("湛水深図環境定義");

            //	isSuccess
            textBuf = "isSuccess:" + IsSuccess.ToString();
            // Boolean.ToString gives "True" or "False", so this child reads "isSuccess:True" or
            // "isSuccess:False".
            TreeNode node_IsSuccess = new TreeNode(textBuf);
            nodeItem.Nodes.Add(node_IsSuccess);


            //	構成ファイルパス
            textBuf = "ConfigFilePath:" + ConfigFilePath;
            // If ConfigFilePath has been set to null, concatenation treats it as empty and the
            // label is just "ConfigFilePath:".
            TreeNode Node = new TreeNode(textBuf);
            nodeItem.Nodes.Add(Node);


            //	地表メッシュ
            textBuf = "FullPathOfMakeMesh:" + FullPathOfMakeMesh;
            // Children are added in order, so the tree lists them in the order they are built
            // here.
            Node = new TreeNode(textBuf);
            nodeItem.Nodes.Add(Node);


            //	ダミーメッシュ生成ファイル
            textBuf = "FullPathOfSaveMesh:" + FullPathOfSaveMesh;
            // After this node no more children are added, so none of the nine display-section
            // paths appears in the tree.
            Node = new TreeNode(textBuf);
            nodeItem.Nodes.Add(Node);


            // The node built above is handed back to the caller.
            return new MethodResult(true);
        }


        /// <summary>
        /// 環境変数を初期化する
        /// </summary>
        public void Init()
        {
            // Every property gets the same empty string, so none is null after Init. A
            // WriteIniFile call straight after Init writes eleven empty values.
            String textBuf = "";


            // 構成ファイルパス
            ConfigFilePath = textBuf;


            //	地表メッシュ
            FullPathOfMakeMesh = textBuf;


            //	ダミーメッシュ生成ファイル
            FullPathOfSaveMesh = textBuf;


            //	出力先ディレクトリ
            FullPathOfOutputPath = textBuf;


            //	湛水深算出メッシュ
            FullPathOfMesh = textBuf;


            //	ダミーメッシュ
            FullPathOfDummyMesh = textBuf;


            // The Time key's path, the one assignment here without a label comment.
            FullPathOfTime = textBuf;


            //	雨量データ
            FullPathOfRainData = textBuf;


            //	雨量流域入力順序
            FullPathOfInputOrder = textBuf;


            //	管路
            FullPathOfDuctLine = textBuf;


            //	マンホール
            FullPathOfManhole = textBuf;


            //	河川区間
            FullPathOfRiverSplit = textBuf;


            // The flag starts as true even though nothing has been read or written yet. The flag
            // alone can't tell a fresh object from one whose last read succeeded.
            IsSuccess = true;
        }



        /// <summary>
        /// ini ファイルを読み込む
        /// </summary>
        public void ReadIniFile()
        {
            StringBuilder readBuffer = new StringBuilder();
            UInt32 readQty = 0;

            // Cleared first, so any exit that doesn't reach the end of the try block leaves it
            // false.
            IsSuccess = false;

            // Each failed check throws into the catch below, which also receives anything the
            // native call itself throws, such as a failure to load the DLL.
            try
            {
                // 地表面メッシュファイル名
                readBuffer = new StringBuilder(ReadBufferSize);
                // The call copies the value into the buffer and returns the number of characters
                // copied, without the terminator; a missing key or file yields the "" default and
                // a count of 0. With 4096 as the size, a longer value is cut to 4095 characters
                // and still counts as read. A ConfigFilePath with no directory part is looked up
                // in the Windows directory.
                readQty = GetPrivateProfileString(csSectionName_MeshMake, csKeyName_MakeMesh_Mesh, "",
                                            readBuffer, Convert.ToUInt32(readBuffer.Capacity), ConfigFilePath);

                // A count of 0 covers both a missing key and a key with an empty value. Either one
                // ends the read as a failure, and the keys read before it keep their new values.
                if (0 < readQty)
                    FullPathOfMakeMesh = readBuffer.ToString();
                else
                    throw new InvalidOperationException();



                // ダミーメッシュファイル名
                readBuffer = new StringBuilder(ReadBufferSize);
                // Same section, second key, read the same way.
                readQty = GetPrivateProfileString(csSectionName_MeshMake, csKeyName_MakeMesh_SaveMesh, "",
                                            readBuffer, Convert.ToUInt32(readBuffer.Capacity), ConfigFilePath);

                // The same zero-count rule as the first key.
                if (0 < readQty)
                    FullPathOfSaveMesh = readBuffer.ToString();
                else
                    throw new InvalidOperationException();


                // 出力先ディレクトリの読込み
                readBuffer = new StringBuilder(ReadBufferSize);
                // From this read on, all nine remaining keys come from the display section.
                readQty = GetPrivateProfileString(csSectionName_DisplayResult, csKeyName_ResultDisp_ResultPath, "",
                                            readBuffer, Convert.ToUInt32(readBuffer.Capacity), ConfigFilePath);

                // The same test: a missing or empty Result value stops the read here.
                if (0 < readQty)
                    FullPathOfOutputPath = readBuffer.ToString();
                else
                    throw new InvalidOperationException();




                //	選択したメッシュの設定
                readBuffer = new StringBuilder(ReadBufferSize);
                readQty = GetPrivateProfileString(csSectionName_DisplayResult, csKeyName_ResultDisp_Mesh, "",
                                            readBuffer, Convert.ToUInt32(readBuffer.Capacity), ConfigFilePath);

                // The same zero-count rule applies to each of the nine display keys.
                if (0 < readQty)
                    FullPathOfMesh = readBuffer.ToString();
                else
                    throw new InvalidOperationException();





                //	ダミーメッシュ構成設定
                readBuffer = new StringBuilder(ReadBufferSize);
                readQty = GetPrivateProfileString(csSectionName_DisplayResult, csKeyName_ResultDisp_DummyMesh, "",
                                            readBuffer, Convert.ToUInt32(readBuffer.Capacity), ConfigFilePath);

                // The same rule, applied to the DummyMesh key.
                if (0 < readQty)
                    FullPathOfDummyMesh = readBuffer.ToString();
                else
                    throw new InvalidOperationException();




                //	アニメーション出力時刻設定
                readBuffer = new StringBuilder(ReadBufferSize);
                readQty = GetPrivateProfileString(csSectionName_DisplayResult, csKeyName_ResultDisp_Time, "",
                                            readBuffer, Convert.ToUInt32(readBuffer.Capacity), ConfigFilePath);

                // Worked case: if the file has every key but Time, the five properties read above
                // hold their new values, FullPathOfTime and the four after it keep whatever they
                // held before, and IsSuccess ends false.
                if (0 < readQty)
                    FullPathOfTime = readBuffer.ToString();
                else
                    throw new InvalidOperationException();





                //	雨量データの設定
                readBuffer = new StringBuilder(ReadBufferSize);
                readQty = GetPrivateProfileString(csSectionName_DisplayResult, csKeyName_ResultDisp_Rain, "",
                                            readBuffer, Convert.ToUInt32(readBuffer.Capacity), ConfigFilePath);

                // The same rule, applied to the Rain key.
                if (0 < readQty)
                    FullPathOfRainData = readBuffer.ToString();
                else
                    throw new InvalidOperationException();




                //	雨量流域入力順序
                readBuffer = new StringBuilder(ReadBufferSize);
                readQty = GetPrivateProfileString(csSectionName_DisplayResult, csKeyName_ResultDisp_InputOrder, "",
                                            readBuffer, Convert.ToUInt32(readBuffer.Capacity), ConfigFilePath);

                // The same rule, applied to the Number key.
                if (0 < readQty)
                    FullPathOfInputOrder = readBuffer.ToString();
                else
                    throw new InvalidOperationException();



                // 管路
                readBuffer = new StringBuilder(ReadBufferSize);
                readQty = GetPrivateProfileString(csSectionName_DisplayResult, csKeyName_ResultDisp_DuctLine, "",
                                            readBuffer, Convert.ToUInt32(readBuffer.Capacity), ConfigFilePath);

                // The same rule, applied to the Kan key.
                if (0 < readQty)
                    FullPathOfDuctLine = readBuffer.ToString();
                else
                    throw new InvalidOperationException();



                // マンホール
                readBuffer = new StringBuilder(ReadBufferSize);
                readQty = GetPrivateProfileString(csSectionName_DisplayResult, csKeyName_ResultDisp_Manhole, "",
                                            readBuffer, Convert.ToUInt32(readBuffer.Capacity), ConfigFilePath);

                // The same rule, applied to the Man key.
                if (0 < readQty)
                    FullPathOfManhole = readBuffer.ToString();
                else
                    throw new InvalidOperationException();

                // 河川区間
                readBuffer = new StringBuilder(ReadBufferSize);
                readQty = GetPrivateProfileString(csSectionName_DisplayResult, csKeyName_ResultDisp_RiverSplit, "",
                                            readBuffer, Convert.ToUInt32(readBuffer.Capacity), ConfigFilePath);

                // Section is the last key. Passing this check is what lets the flag be set to
                // true.
                if (0 < readQty)
                    FullPathOfRiverSplit = readBuffer.ToString();
                else
                    throw new InvalidOperationException();

                // This line is reached only when every key above was read.
                IsSuccess = true;

            }
            catch (Exception)
            {
                // Every exception is swallowed here. The caller learns only that the read failed,
                // not which key failed or why.
                IsSuccess = false;
            }
        }
        /// <summary>
        /// ini ファイルを書き込む
        /// </summary>
        public void WriteIniFile()
        {
            // Takes the API's return value, which is nonzero when a write succeeds.
            UInt32 retValue = new UInt32();

            // As in ReadIniFile, the flag stays false unless every write below succeeds.
            IsSuccess = false;

            // An empty property is written as "Key=" and the write succeeds, but a later
            // ReadIniFile returns a count of 0 for that key and fails. A property set to null
            // makes WritePrivateProfileString delete the key instead, with the same effect on the
            // next read.
            try
            {

                //	地表面メッシュファイル名
                retValue = WritePrivateProfileString(csSectionName_MeshMake, csKeyName_MakeMesh_Mesh, FullPathOfMakeMesh, ConfigFilePath);

                // A zero return is tested for each key in turn, and ends the writes as a failure.
                if (retValue == 0)
                    throw new InvalidOperationException();


                //	ダミーメッシュファイル名
                retValue = WritePrivateProfileString(csSectionName_MeshMake, csKeyName_MakeMesh_SaveMesh, FullPathOfSaveMesh, ConfigFilePath);

                // Each write reaches the file before the next one starts. A failure here leaves
                // the first key already written, so the file can hold a mix of new and old values.
                if (retValue == 0)
                    throw new InvalidOperationException();


                // 出力先ディレクトリの保存
                retValue = WritePrivateProfileString(csSectionName_DisplayResult, csKeyName_ResultDisp_ResultPath, FullPathOfOutputPath, ConfigFilePath);

                // Same zero-return test for the Result key.
                if (retValue == 0)
                    throw new InvalidOperationException();


                //	選択したメッシュの設定
                retValue = WritePrivateProfileString(csSectionName_DisplayResult, csKeyName_ResultDisp_Mesh, FullPathOfMesh, ConfigFilePath);

                // Same zero-return test for the display-section Mesh key.
                if (retValue == 0)
                    throw new InvalidOperationException();


                //	ダミーメッシュ構成設定
                retValue = WritePrivateProfileString(csSectionName_DisplayResult, csKeyName_ResultDisp_DummyMesh, FullPathOfDummyMesh, ConfigFilePath);

                // Same zero-return test for the DummyMesh key.
                if (retValue == 0)
                    throw new InvalidOperationException();


                //	アニメーション出力時刻設定
                retValue = WritePrivateProfileString(csSectionName_DisplayResult, csKeyName_ResultDisp_Time, FullPathOfTime, ConfigFilePath);

                // Same zero-return test for the Time key.
                if (retValue == 0)
                    throw new InvalidOperationException();

                //	雨量データの設定
                retValue = WritePrivateProfileString(csSectionName_DisplayResult, csKeyName_ResultDisp_Rain, FullPathOfRainData, ConfigFilePath);

                // Same zero-return test for the Rain key.
                if (retValue == 0)
                    throw new InvalidOperationException();


                //	雨量流域入力順序
                retValue = WritePrivateProfileString(csSectionName_DisplayResult, csKeyName_ResultDisp_InputOrder, FullPathOfInputOrder, ConfigFilePath);

                // Same zero-return test for the Number key.
                if (retValue == 0)
                    throw new InvalidOperationException();


                //	管路
                retValue = WritePrivateProfileString(csSectionName_DisplayResult, csKeyName_ResultDisp_DuctLine, FullPathOfDuctLine, ConfigFilePath);

                // Same zero-return test for the Kan key.
                if (retValue == 0)
                    throw new InvalidOperationException();


                // マンホール
                retValue = WritePrivateProfileString(csSectionName_DisplayResult, csKeyName_ResultDisp_Manhole, FullPathOfManhole, ConfigFilePath);

                // Same zero-return test for the Man key.
                if (retValue == 0)
                    throw new InvalidOperationException();

                // 河川区間
                retValue = WritePrivateProfileString(csSectionName_DisplayResult, csKeyName_ResultDisp_RiverSplit, FullPathOfRiverSplit, ConfigFilePath);

                // The last of the eleven writes, ending with the Section key.
                if (retValue == 0)
                    throw new InvalidOperationException();

                // This line is reached only when every write above succeeded.
                IsSuccess = true;

            }
            catch (Exception)
            {
                // As in ReadIniFile, the cause of a failure isn't kept, and keys written before it
                // stay in the file.
                IsSuccess = false;
            }
        }
        #endregion
    }
    #endregion
}
