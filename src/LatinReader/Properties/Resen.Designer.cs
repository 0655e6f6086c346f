namespace LatinReader.Properties {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resen {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resen() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LatinReader.Properties.Resen", typeof(Resen).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   Ablaivus のローカライズされた文字列を検索します。
        /// </summary>
        public static string ABL {
            get {
                return ResourceManager.GetString("ABL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Accusativus のローカライズされた文字列を検索します。
        /// </summary>
        public static string ACC {
            get {
                return ResourceManager.GetString("ACC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ACTIVE のローカライズされた文字列を検索します。
        /// </summary>
        public static string ACTIVE {
            get {
                return ResourceManager.GetString("ACTIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Commun のローカライズされた文字列を検索します。
        /// </summary>
        public static string Common {
            get {
                return ResourceManager.GetString("Common", resourceCulture);
            }
        }
        
        /// <summary>
        ///   comparative のローカライズされた文字列を検索します。
        /// </summary>
        public static string comparative {
            get {
                return ResourceManager.GetString("comparative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dativus のローカライズされた文字列を検索します。
        /// </summary>
        public static string DAT {
            get {
                return ResourceManager.GetString("DAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   deponent のローカライズされた文字列を検索します。
        /// </summary>
        public static string deponent {
            get {
                return ResourceManager.GetString("deponent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   distributive のローカライズされた文字列を検索します。
        /// </summary>
        public static string distributive {
            get {
                return ResourceManager.GetString("distributive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Feminine のローカライズされた文字列を検索します。
        /// </summary>
        public static string Feminine {
            get {
                return ResourceManager.GetString("Feminine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1. のローカライズされた文字列を検索します。
        /// </summary>
        public static string FirstPerson {
            get {
                return ResourceManager.GetString("FirstPerson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Futurum のローカライズされた文字列を検索します。
        /// </summary>
        public static string FUT {
            get {
                return ResourceManager.GetString("FUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Futurumexactum のローカライズされた文字列を検索します。
        /// </summary>
        public static string FUTP {
            get {
                return ResourceManager.GetString("FUTP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Genetivus のローカライズされた文字列を検索します。
        /// </summary>
        public static string GEN {
            get {
                return ResourceManager.GetString("GEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Imperativus のローカライズされた文字列を検索します。
        /// </summary>
        public static string IMP {
            get {
                return ResourceManager.GetString("IMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   impersonal のローカライズされた文字列を検索します。
        /// </summary>
        public static string impersonal {
            get {
                return ResourceManager.GetString("impersonal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Imperfectum のローカライズされた文字列を検索します。
        /// </summary>
        public static string IMPF {
            get {
                return ResourceManager.GetString("IMPF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Indicativus のローカライズされた文字列を検索します。
        /// </summary>
        public static string IND {
            get {
                return ResourceManager.GetString("IND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Infinitivus のローカライズされた文字列を検索します。
        /// </summary>
        public static string INF {
            get {
                return ResourceManager.GetString("INF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   辞書ファイルの読み込み失敗しました。 のローカライズされた文字列を検索します。
        /// </summary>
        public static string initError {
            get {
                return ResourceManager.GetString("initError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Locativus のローカライズされた文字列を検索します。
        /// </summary>
        public static string LOC {
            get {
                return ResourceManager.GetString("LOC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Masculine のローカライズされた文字列を検索します。
        /// </summary>
        public static string Masculine {
            get {
                return ResourceManager.GetString("Masculine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Neuter のローカライズされた文字列を検索します。
        /// </summary>
        public static string Neuter {
            get {
                return ResourceManager.GetString("Neuter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Nominativus のローカライズされた文字列を検索します。
        /// </summary>
        public static string NOM {
            get {
                return ResourceManager.GetString("NOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Not Found のローカライズされた文字列を検索します。
        /// </summary>
        public static string notfound {
            get {
                return ResourceManager.GetString("notfound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NumeralAdv のローカライズされた文字列を検索します。
        /// </summary>
        public static string numeralAdv {
            get {
                return ResourceManager.GetString("numeralAdv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ordinal のローカライズされた文字列を検索します。
        /// </summary>
        public static string ordinal {
            get {
                return ResourceManager.GetString("ordinal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PASSIVE のローカライズされた文字列を検索します。
        /// </summary>
        public static string PASSIVE {
            get {
                return ResourceManager.GetString("PASSIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Praeteritum perfectum のローカライズされた文字列を検索します。
        /// </summary>
        public static string PERF {
            get {
                return ResourceManager.GetString("PERF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PerfectDef のローカライズされた文字列を検索します。
        /// </summary>
        public static string PerfectDef {
            get {
                return ResourceManager.GetString("PerfectDef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Plusquamperfectum のローカライズされた文字列を検索します。
        /// </summary>
        public static string PLUP {
            get {
                return ResourceManager.GetString("PLUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Plural のローカライズされた文字列を検索します。
        /// </summary>
        public static string Plural {
            get {
                return ResourceManager.GetString("Plural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PPL のローカライズされた文字列を検索します。
        /// </summary>
        public static string PPL {
            get {
                return ResourceManager.GetString("PPL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Praesens のローカライズされた文字列を検索します。
        /// </summary>
        public static string PRES {
            get {
                return ResourceManager.GetString("PRES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   2. のローカライズされた文字列を検索します。
        /// </summary>
        public static string SecondP {
            get {
                return ResourceManager.GetString("SecondP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Single のローカライズされた文字列を検索します。
        /// </summary>
        public static string Single {
            get {
                return ResourceManager.GetString("Single", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Subiunctivus のローカライズされた文字列を検索します。
        /// </summary>
        public static string SUB {
            get {
                return ResourceManager.GetString("SUB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   superlative のローカライズされた文字列を検索します。
        /// </summary>
        public static string superlative {
            get {
                return ResourceManager.GetString("superlative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3. のローカライズされた文字列を検索します。
        /// </summary>
        public static string ThirdP {
            get {
                return ResourceManager.GetString("ThirdP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vocativus のローカライズされた文字列を検索します。
        /// </summary>
        public static string VOC {
            get {
                return ResourceManager.GetString("VOC", resourceCulture);
            }
        }
    }
}
