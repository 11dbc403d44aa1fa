namespace ObdeLin.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ObdeLin.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   btnHint 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap btnHint {
            get {
                object obj = ResourceManager.GetObject("btnHint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Manhole 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Manhole {
            get {
                object obj = ResourceManager.GetObject("Manhole", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Menu_CloseButton 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Menu_CloseButton {
            get {
                object obj = ResourceManager.GetObject("Menu_CloseButton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Menu_NotPinDown 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Menu_NotPinDown {
            get {
                object obj = ResourceManager.GetObject("Menu_NotPinDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Menu_PinDown 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Menu_PinDown {
            get {
                object obj = ResourceManager.GetObject("Menu_PinDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pump 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Pump {
            get {
                object obj = ResourceManager.GetObject("Pump", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   RainPoint 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap RainPoint {
            get {
                object obj = ResourceManager.GetObject("RainPoint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Reservoir 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Reservoir {
            get {
                object obj = ResourceManager.GetObject("Reservoir", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   SelectedItem 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap SelectedItem {
            get {
                object obj = ResourceManager.GetObject("SelectedItem", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Splash 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Splash {
            get {
                object obj = ResourceManager.GetObject("Splash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   SplashForDemo 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap SplashForDemo {
            get {
                object obj = ResourceManager.GetObject("SplashForDemo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   SpringWater 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap SpringWater {
            get {
                object obj = ResourceManager.GetObject("SpringWater", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   WeatherStation 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap WeatherStation {
            get {
                object obj = ResourceManager.GetObject("WeatherStation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   いさぼうアイコン 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap いさぼうアイコン {
            get {
                object obj = ResourceManager.GetObject("いさぼうアイコン", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   いなか 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap いなか {
            get {
                object obj = ResourceManager.GetObject("いなか", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   いなか小 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap いなか小 {
            get {
                object obj = ResourceManager.GetObject("いなか小", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   デスクトップ 型の System.Drawing.Icon に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon デスクトップ {
            get {
                object obj = ResourceManager.GetObject("デスクトップ", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   ドライブ 型の System.Drawing.Icon に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon ドライブ {
            get {
                object obj = ResourceManager.GetObject("ドライブ", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   ファイル2 型の System.Drawing.Icon に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon ファイル2 {
            get {
                object obj = ResourceManager.GetObject("ファイル2", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   フォルダ 型の System.Drawing.Icon に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon フォルダ {
            get {
                object obj = ResourceManager.GetObject("フォルダ", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   氾濫解析タイトル 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap 氾濫解析タイトル {
            get {
                object obj = ResourceManager.GetObject("氾濫解析タイトル", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   都会3 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap 都会3 {
            get {
                object obj = ResourceManager.GetObject("都会3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   都会小 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap 都会小 {
            get {
                object obj = ResourceManager.GetObject("都会小", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   座標1_2 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap 座標1_2 {
            get {
                object obj = ResourceManager.GetObject("座標1_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   座標12_13 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap 座標12_13 {
            get {
                object obj = ResourceManager.GetObject("座標12_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   座標3_7 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap 座標3_7 {
            get {
                object obj = ResourceManager.GetObject("座標3_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   座標14_18_19 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap 座標14_18_19 {
            get {
                object obj = ResourceManager.GetObject("座標14_18_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   座標8_9 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap 座標8_9 {
            get {
                object obj = ResourceManager.GetObject("座標8_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   座標15_17 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap 座標15_17 {
            get {
                object obj = ResourceManager.GetObject("座標15_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   座標10_11 型の System.Drawing.Bitmap に類似しているローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap 座標10_11 {
            get {
                object obj = ResourceManager.GetObject("座標10_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
