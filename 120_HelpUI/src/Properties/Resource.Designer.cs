namespace HelpUI.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder によって自動生成されました
    // クラスを再生成するには、次のコマンドを実行してください: ResGen または Visual Studio。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を再実行するか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("HelpUI.Properties.Resource", typeof(Resource).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Desc_AdvCmd {
            get {
                return ResourceManager.GetString("Desc_AdvCmd", resourceCulture);
            }
        }
        
        internal static string Desc_AdvCmd_Eng {
            get {
                return ResourceManager.GetString("Desc_AdvCmd_Eng", resourceCulture);
            }
        }
        
        internal static string Desc_Civil {
            get {
                return ResourceManager.GetString("Desc_Civil", resourceCulture);
            }
        }
        
        internal static string Desc_Ele_Cmd {
            get {
                return ResourceManager.GetString("Desc_Ele_Cmd", resourceCulture);
            }
        }
        
        internal static string Desc_Ele_Outline {
            get {
                return ResourceManager.GetString("Desc_Ele_Outline", resourceCulture);
            }
        }
        
        internal static string Desc_Ele_Rightclick {
            get {
                return ResourceManager.GetString("Desc_Ele_Rightclick", resourceCulture);
            }
        }
        
        internal static string Desc_Ele_Sys {
            get {
                return ResourceManager.GetString("Desc_Ele_Sys", resourceCulture);
            }
        }
        
        internal static string Desc_ExtCmd {
            get {
                return ResourceManager.GetString("Desc_ExtCmd", resourceCulture);
            }
        }
        
        internal static string Desc_ExtCmd_Eng {
            get {
                return ResourceManager.GetString("Desc_ExtCmd_Eng", resourceCulture);
            }
        }
        
        internal static string Desc_Interface_Eng {
            get {
                return ResourceManager.GetString("Desc_Interface_Eng", resourceCulture);
            }
        }
        
        internal static string Desc_Interface {
            get {
                return ResourceManager.GetString("Desc_Interface", resourceCulture);
            }
        }
        
        internal static string Desc_MechCmd {
            get {
                return ResourceManager.GetString("Desc_MechCmd", resourceCulture);
            }
        }
        
        internal static string Desc_MechCmd_Eng {
            get {
                return ResourceManager.GetString("Desc_MechCmd_Eng", resourceCulture);
            }
        }
        
        internal static string Desc_MechVar {
            get {
                return ResourceManager.GetString("Desc_MechVar", resourceCulture);
            }
        }
        
        internal static string Desc_MechVar_Eng {
            get {
                return ResourceManager.GetString("Desc_MechVar_Eng", resourceCulture);
            }
        }
        
        internal static string Desc_ProTool_Eng {
            get {
                return ResourceManager.GetString("Desc_ProTool_Eng", resourceCulture);
            }
        }
        
        internal static string Desc_ProTool {
            get {
                return ResourceManager.GetString("Desc_ProTool", resourceCulture);
            }
        }
        
        internal static string Desc_SysCmd {
            get {
                return ResourceManager.GetString("Desc_SysCmd", resourceCulture);
            }
        }
        
        internal static string Desc_SysCmd_Eng {
            get {
                return ResourceManager.GetString("Desc_SysCmd_Eng", resourceCulture);
            }
        }
        
        internal static string Desc_SysVar {
            get {
                return ResourceManager.GetString("Desc_SysVar", resourceCulture);
            }
        }
        
        internal static string Desc_SysVar_Eng {
            get {
                return ResourceManager.GetString("Desc_SysVar_Eng", resourceCulture);
            }
        }
        
        internal static string Search_Placeholder {
            get {
                return ResourceManager.GetString("Search_Placeholder", resourceCulture);
            }
        }
        
        internal static string Search_Placeholder_Eng {
            get {
                return ResourceManager.GetString("Search_Placeholder_Eng", resourceCulture);
            }
        }
        
        internal static string Window_Title {
            get {
                return ResourceManager.GetString("Window_Title", resourceCulture);
            }
        }
        
        internal static string Window_Title_Eng {
            get {
                return ResourceManager.GetString("Window_Title_Eng", resourceCulture);
            }
        }
    }
}
