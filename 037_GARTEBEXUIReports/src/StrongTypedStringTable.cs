/*
 * Exposes a fixed set of localized report strings as static read-only properties, each looked up
 * by key from this assembly's resources. Every property goes through the ResourceManager property,
 * which builds one ResourceManager on first use and caches it in a static field. Each lookup
 * passes the Culture override; while it is null, ResourceManager resolves the thread's
 * CurrentUICulture instead. No string is cached per property, so values are read from the
 * resources on every access, and no instance of the class is needed.
 */
namespace GARTEBEX.UI.Reports {
    /// <summary>
    ///   厳密に型指定された、ローカライズされた文字列などを検索するためのリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class StrongTypedStringTable {
        /// <summary>
        /// Cached manager shared by all lookups; it stays null until the ResourceManager getter
        /// first runs.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Culture override passed to every GetString call; it is null by default, which makes
        /// lookups follow the calling thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        /// <summary>
        /// The empty internal constructor exists only so the class can be declared; every member is
        /// static, so it is never needed, and the analysis warning about it being uncalled is
        /// suppressed.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StrongTypedStringTable() {
        }
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            // Lazily creates the manager on the first read of any string property, then reuses it.
            get {
                // ReferenceEquals tests plainly for the unset field, without going through any
                // overloaded equality.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The string returned by d.l for these arguments becomes the base name, and
                    // the assembly that holds this class is where the neutral resources are
                    // searched; culture-specific values come from that assembly's satellite
                    // assemblies when they are present.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(d.l("เŽฉବ஺ดຄຽຜເרڹรࡹລลฤࡽຆเࡹۡ\u0ee7࿢Ⴉคฤࡽ᝔Ⴚຄຽཱྀݰเฤ", 62350), typeof(StrongTypedStringTable).Assembly);
                    // The field is set only after construction has returned, so if building the
                    // manager throws, the field stays null and the next access tries again.
                    resourceMan = temp;
                }
                // Later reads return this same instance, so every property shares one resource
                // cache.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、すべての厳密に型指定されたリソース ルックアップを実行する現在のスレッドの
        ///   CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            // Returns exactly what was last assigned, with no copy or validation.
            get {
                return resourceCulture;
            }
            // The field is static, so setting this changes the culture for every property of the
            // class at once, on all threads; assigning null restores lookups by CurrentUICulture.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_ItemFail {
            get {
                // Each read calls GetString anew with the key from d.l and the current override.
                // It returns null when no value exists for that key in the chosen culture or its
                // fallbacks, and ResourceManager throws MissingManifestResourceException if no
                // resource set can be found at all.
                return ResourceManager.GetString(d.l("࠾ۣतणழդढ੦ॷुजദࣶଢ़ൡह౾౨൰", 60631), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_ItemPass {
            get {
                // Same lookup as the Fail item; only the d.l arguments differ, and they decide
                // which entry is returned.
                return ResourceManager.GetString(d.l("ࠡ౥ఎజ౥ၦڡॺषᆡӺࣸᚱԁថ\u0ebcᦪஎ", 60106), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_ItemTape {
            get {
                // Nothing is cached here, so a Culture change between two reads can give two
                // different texts.
                return ResourceManager.GetString(d.l("࠺ޯߧޭࡩࡰ޿ߕ߇࡯ɳঋ\u1cf1ࠝࡑಖःप", 57945), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_ItemTapeDesc {
            get {
                // The Desc entry is separate from ItemTape and can be localized on its own.
                return ResourceManager.GetString(d.l("ŹյʗѼʳĽǕᩪৠΟňB򹖥", 61530), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_ItemTS {
            get {
                // The key arguments are constants, so every call reads the same resource entry.
                return ResourceManager.GetString(d.l("ʥΡϯΧͻХϏϱͭ¥¹LՃϝ", 58199), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_ItemTSDesc {
            get {
                // The Desc entry for ItemTS, looked up in the same way as its pair.
                return ResourceManager.GetString(d.l("４҅ᯈނമ֘ϰ֬Ǌߔק\u009cԤ", 61308), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_AccuracyCheck1 {
            get {
                // Numbered captions 1 and 2 are separate entries; reading one neither loads nor
                // checks the other.
                return ResourceManager.GetString(d.l("Ż൦É˞ʾσ̇Լ˨ᵮࠚ\x0dťֳઊ̳ˁࡧஎळ", 60795), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_AccuracyCheck2 {
            get {
                // Second entry of the AccuracyCheck caption pair, with its own key.
                return ResourceManager.GetString(d.l("żŲᦱ²൏ŵؿୁϨਧЇᣳצ൤̀\u0da4बষ౧Ӈ", 62750), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_AccuracyCheckHorizontal1 {
            get {
                // The Horizontal and Vertical captions are extra entries beside the plain numbered
                // ones, each with a distinct key.
                return ResourceManager.GetString(d.l("ਙஞระอฟแฃฟ฼ִኰᨂೞਏࠀܑſߑির᭧", 58361), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_AccuracyCheckHorizontal2 {
            get {
                // If this entry is missing for the current culture, the neutral resources are
                // used; if it is missing there too, the result is null.
                return ResourceManager.GetString(d.l("˫Ď˥е५ᨵՎᤶϕܷಁĥ˜Ȓ؋ဋԒ¤ޙ⢷ߵƒύ", 61433), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_AccuracyCheckVertical1 {
            get {
                // Vertical caption 1; its lookup is independent of the Horizontal captions.
                return ResourceManager.GetString(d.l("ಀ¬ႂˎʮሣϫ߅ら૆̾ואஔ॔ƂΩ৾༄ˏ", 58108), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_AccuracyCheckVertical2 {
            get {
                // Vertical caption 2, read with the shared manager and culture.
                return ResourceManager.GetString(d.l("ứіߑ©ː¢Ͻൗટă˅߃༺⢐ÊȨỖ༴ɯۖԱ", 61020), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_AccuracyEquipment {
            get {
                // Unnumbered caption, so there is a single entry and no pair.
                return ResourceManager.GetString(d.l("ؾൂ؀؁္ٙىـٮٟڂዜٷݘیϕ᰻ޮޠᦇڸѬܧ", 58709), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_CheckByTS1 {
            get {
                // First of the CheckByTS caption pair.
                return ResourceManager.GetString(d.l("á൰ȕɃɆʁɗʗʛǾி޷ৈჁګݦ±඘ౕഊ", 60614), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_CheckByTS2 {
            get {
                // Second of the CheckByTS caption pair; it is resolved with the same culture rules
                // as the first.
                return ResourceManager.GetString(d.l("޻೗ܗۋޭޫܷۧوႶף¹ڣࠈއ૚ͦĺள", 59544), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_GetResultData1 {
            get {
                // First of the GetResultData caption pair.
                return ResourceManager.GetString(d.l("ʍѸǹҿѽҫǿʵျ᧽ݑǾּಀػ೤ϑࠓ", 60173), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_GetResultData2 {
            get {
                // Second of the GetResultData caption pair.
                return ResourceManager.GetString(d.l("ѰʦɨɶʢʶפͰָͲƮǓһᬊཉӄ\u1af8", 59491), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_MeasurementRecord1 {
            get {
                // First of the MeasurementRecord caption pair.
                return ResourceManager.GetString(d.l("㦍㦽咥姃姧࢜՞ԀԢ౼࿞ᔛḰӼᠯ࣓", 62158), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_MeasurementRecord2 {
            get {
                // Second of the MeasurementRecord caption pair.
                return ResourceManager.GetString(d.l("㦑姫姱娚咝姯՘৆Ԋ౪ⴰᔝḔлאߘ", 60026), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_SurveyRecord {
            get {
                // Single SurveyRecord caption; the length of the key argument has no effect on how
                // the lookup is made.
                return ResourceManager.GetString(d.l("㦑姫姱娚咘姀՟\u0984ԉ౰ᔜḽཁሎϛӾᠯ\u0871߉ṊᦷḼव\u1ba5६ᔒ㦝娷࠷᜛ݴଘ", 59406), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_TLSConfirmation1 {
            get {
                // First of the TLSConfirmation captions; the Horizontal and Vertical sets below
                // follow with their own keys.
                return ResourceManager.GetString(d.l("ࡻ༼ɾས̋ͅφƂ\u1ad9ΛૅĬѭ௿౫̴Ͷĸ", 60668), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_TLSConfirmation2 {
            get {
                // Second plain TLSConfirmation caption.
                return ResourceManager.GetString(d.l("ந▝䉢䅒䅇䇵䈗䃉㎿䌀䆒䊄䏍䍆丷䍇ቯ≬䊀䍆∜ᩊ⊗⦒㢥乾", 60089), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_TLSConfirmationHorizontal1 {
            get {
                // Horizontal caption 1 in the TLSConfirmation set.
                return ResourceManager.GetString(d.l("杝ॢᙲᑻ࡯ءڛٍݝۋयփœࢉ᛹ࡉҔ᏾э", 59190), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_TLSConfirmationHorizontal2 {
            get {
                // Horizontal caption 2 in the TLSConfirmation set.
                return ResourceManager.GetString(d.l("ༀሎᰂ႕ὼᡔὋ₇᱇⁦ⱨ┮₂ᩪᶒᥫᶄῡḬ᱒᳀ỘᶹᶈḁḜἼ", 63349), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_TLSConfirmationVertical1 {
            get {
                // Vertical caption 1 in the TLSConfirmation set.
                return ResourceManager.GetString(d.l("楖द徺થ૝൵ೌࡏљৼߟМਝँؤಋ؟ԛว", 57382), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_TLSConfirmationVertical2 {
            get {
                // Vertical caption 2; this is the last numbered caption in the class.
                return ResourceManager.GetString(d.l("ᩂ᳹ᣛῘ♅⩒ṅᱢ︍⃖⣂✜⃝⻾⦊⩪ዐ⁙ᵍ╝颊⥷⿠ᐉ敥囔歫⣙", 61018), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_VerificationEquipment {
            get {
                // Plain VerificationEquipment caption; the Horizontal and Vertical variants come
                // next.
                return ResourceManager.GetString(d.l("Œଚ٘ؤښ٨ଋ۵൜ғ༠Ⴧۆ॰ܰ࠿ير׆", 62369), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_VerificationEquipmentHorizontal {
            get {
                // Horizontal variant of the VerificationEquipment caption.
                return ResourceManager.GetString(d.l("੏ఱঽୗ୩୺ළ݁஠ญཬेೖᢂऺಗ৊ി", 63069), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_PictureCaption_VerificationEquipmentVertical {
            get {
                // Vertical variant of the VerificationEquipment caption.
                return ResourceManager.GetString(d.l("ぉけそわちどℎ▨℈ⅰ┕Ⴝᱹℰⅷℸℱ┆⋸┊ᴏ⁻┘㺤⯾㵙㼷正", 62114), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_Prop_CompanyName {
            get {
                // Prop entries come in name and Desc pairs; this one has CompanyNameDesc as its
                // pair.
                return ResourceManager.GetString(d.l("ಟӶܴۜѰݲӹに݄ۋദ݆͑ೀČ҅ঋ৸ൟۇ", 63572), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_Prop_CompanyNameDesc {
            get {
                // The Desc pair of CompanyName, read independently of it.
                return ResourceManager.GetString(d.l("ਭޭ൧\u0df0ަ൧൭๬޶൝հඳϹ൧ƔჅԆⴧ᮴ۼ൥෢⇗ϊߘ", 62559), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_Prop_SurveyorName {
            get {
                // SurveyorName entry; its Desc pair follows.
                return ResourceManager.GetString(d.l("࿣ú؃țʻƧÑȭж\u17edֱཽ·҃ȍƷ", 57878), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_Prop_SurveyorNameDesc {
            get {
                // The Desc pair of SurveyorName.
                return ResourceManager.GetString(d.l("ޠऱígiǃĤ༢׍᱄ʊد϶ᄲ١ఖ\u042fΫОǗǩၙ༈Ν", 58635), resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索したローカライズされた文字列態化された文字列を検索します。
        /// </summary>
        internal static string AccuracyVerificationTestReport_TemperatureFormat {
            get {
                // Returned as stored, with no formatting applied here; callers receive the raw
                // resource text, or null if the entry is absent.
                return ResourceManager.GetString(d.l("ךԟᯙ୙ᵍє榟ũْ৹ݭฟᱻ˜ཱིͅ৓", 61515), resourceCulture);
            }
        }
    }
}
