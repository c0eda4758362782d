/*
 * Gives UI text through read-only static string properties, each of which looks up one resource
 * through ResourceManager.GetString for resourceCulture. Every getter builds its resource key at
 * the moment it is read by calling b.j with a string literal and an integer, then passes the
 * result straight to GetString. Nothing is cached in these properties, so each read repeats both
 * the b.j call and the lookup. The getters share no state except ResourceManager and
 * resourceCulture, and they can be read in any order.
 */
namespace Brimeto.Sdk.UI {
    internal partial class StringTable {
        
        /// <summary>
        /// Because the getter reads resourceCulture on every access, a change to that value between
        /// two reads can return different text for the same property.
        /// </summary>
        internal static string PciCollectionNode_Root_Text {
            get {
                // The key is whatever b.j returns for this literal and number. GetString returns
                // null when the resources hold no entry for that key, so callers displaying this
                // text should allow for null.
                return ResourceManager.GetString(b.j("田斞䱺龼⼾", 59822), resourceCulture);
            }
        }
        
        internal static string PciConditionNode_Text {
            get {
                // The property does only the lookup. Any trimming, formatting or placeholder
                // filling of the returned text is left to the caller.
                return ResourceManager.GetString(b.j("ⵉ㵋㊍㩏㬑⣓⫕", 63495), resourceCulture);
            }
        }
        
        internal static string Pick_a_Point_In_Plan_View_or_Sheet_View {
            get {
                // Like every getter here, this one takes no arguments and has no side effect in
                // this class beyond the b.j call and the resource lookup.
                return ResourceManager.GetString(b.j("楡㘣焥䴧朩戫ㅭⵯㅱ㴳㕵㵷㨹㵻㉽㭿㭁潃⽅㩇⑉⩋≍⭏㵑搓搕", 58686), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_Cancel {
            get {
                // The literal and the number are passed together as the only inputs to b.j.
                // Changing either one changes the input from which the lookup key is built.
                return ResourceManager.GetString(b.j("䍘䡚䉜䍞䱠㙢㩤", 60934), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_Caption {
            get {
                return ResourceManager.GetString(b.j("䝘䱚乜䍞䅠切", 59380), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_CommandName {
            get {
                // Each getter has its own literal and number, and none reuses another getter's key
                // expression, so properties stay independent of one another.
                return ResourceManager.GetString(b.j("䝘畚癜疞瑠畢畤モ", 58406), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_Compute {
            get {
                return ResourceManager.GetString(b.j("⍱⁳ⵕ⁗≙≛≝ 㩡④", 61897), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_ComputeOnlyPointPerStation {
            get {
                // This getter's literal is far longer than most, but the code path is the same as
                // for the short ones: one b.j call, then one GetString call.
                return ResourceManager.GetString(b.j("ⱉ潋畍敏獑湓偕獖整摚⁜灞≠散捡督硥∧㩩ㅫ⭭夯奱≳Ⱶㅷㅹ⁻楽捁慃祅⽆ㅉ⩋≍潏湒⁔偖瑩∠啢㜤Ⱍ楔琨敒癖⡡㥣㩥ㅧ819308+05'00'", 59603), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_DataSelectionExpander {
            get {
                return ResourceManager.GetString(b.j("䑘散慬⵾䱀散捡督敤偕獖牡整湯㵜挦ㅨ≪㰬Ɱㅰ╲㩴ぶ", 57648), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_Distance_NotValid {
            get {
                // The returned string is used as is. No check on its content is made here, so an
                // empty or null resource value reaches the caller unchanged.
                return ResourceManager.GetString(b.j("正晡湳渵□汖敥慶楴湯⁀湯砠偖灯瑥映된楓湣淦摅致湡≥㩩ㅫ㹭Ɐⅱ╳㩵⥷㡹", 59183), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_FilterBy {
            get {
                return ResourceManager.GetString(b.j("䝘散慬㹾呀汬瑥⹯敋졾", 59883), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_FilterComboboxChoice1 {
            get {
                // This getter and the one for the second choice pass literals that begin with the
                // same run of characters. They differ only later in the literal and in the number,
                // so editing one must not be copied into the other.
                return ResourceManager.GetString(b.j("潑瑩汩獥猠汯捥整渠楗潤猠牯晟散畔汬癟丠⽘卨慈敲湗ⵎ㩵ㅷ㽹ⱻㅽ㍿、", 60892), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_FilterComboboxChoice2 {
            get {
                return ResourceManager.GetString(b.j("潑瑩汩獥猠汯捥整渠楗潤猠牯晟散挀敬污ĀⱎㅰⱲ挴睒⁍獁ⱋⱍㅯ㍱⹳ⵅ♷ⵉ㵋㥍ㅏ≑㵓㡕㵗㭙㝛㽝㑟㩡⍣≥さⵧ㡩㕫㱭㍯㡱㑳㝵㱷⡹ⱻㅽ㡿⹁", 61068), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_OffsetComboboxChoice1 {
            get {
                return ResourceManager.GetString(b.j("潆獦瑥〠汯捥整楘潷浵獥佡敦≠㹋㌍㩏ㅑ㽓⍕≗⡙⍛⑝", 58999), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_OffsetComboboxChoice2 {
            get {
                // This is one of the shorter literals. Length has no effect on the flow, since the
                // getter only forwards b.j's result as the key.
                return ResourceManager.GetString(b.j("潆獦瑥 ㅯ呀卨慈敲湗", 63532), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_OffsetExpander {
            get {
                return ResourceManager.GetString(b.j("䑘散慬⽀䥀晦敳ㅴ散捡督敤偕獖牡整湯㙜挦ㅨ≪㐬⹮㩰ⅲ╴㩶㽸㩺", 61294), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_OffsetLeft {
            get {
                return ResourceManager.GetString(b.j("潆獦瑥䰠晥ぬ散捡督敤偕獖牡整湯㍜挦ㅨ≪㌬⑮⵰ㅲ╴⹶㕸⥺✼", 60255), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_OffsetRadius {
            get {
                // The literals for the OffsetRadius and OffsetRight getters share their first
                // characters, with distinct numbers passed to b.j.
                return ResourceManager.GetString(b.j("潆獦瑥删慤畩正", 60074), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_OffsetRight {
            get {
                return ResourceManager.GetString(b.j("潆獦瑥删楧瑨正", 61086), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_Option_DistanceAbove {
            get {
                return ResourceManager.GetString(b.j("潏瑰潩⁮湉湡捥′癡", 58934), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_Option_DistanceBelow {
            get {
                return ResourceManager.GetString(b.j("潏瑰潩⁮湉湡捥′汢睯", 60815), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_Options_ElevationCheckBox {
            get {
                return ResourceManager.GetString(b.j("潏瑰潩猠敛捡整⁤汅癥瑡潩⁮桃捥⁫潂数㵜昦Ⅰㅂ≄ⵆ㵈⭊ⱌ㵎㕐〒", 59039), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_Options_RegionPrefix {
            get {
                // This literal and the one for the Initialization variant below start identically.
                // Keep each paired with its own number when editing.
                return ResourceManager.GetString(b.j("潏瑰潩猠敇湩敲偯敦楦楸⤠ᨤ㩦⅏丑ⱓ㑕↗ⵙⱛ㥝⥟㹡㡣㉥㘧㴩戫中㩯▱㍳㍵⡷生㵻㽽㡿⹁", 62850), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_Options_RegionPrefix_Initialization {
            get {
                return ResourceManager.GetString(b.j("潏瑰潩猠敇湩敲偯敦楦楸⤠ᨤ㩦⭏⍑≓⹕≗戙⽛╝ⱟ㕁㍃㑅ⱇ㍉▋㕍⭏≑愓䵕≗㵙卛ⱝ♟㉡●㭥ㅧ㕩㘫㵍㑯⥱㍳㱵⡷生㵻㽽㡿⹁", 63523), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_OptionsExpander {
            get {
                return ResourceManager.GetString(b.j("䑘散慬⩾䵀瑰潩獮ㅥ散捡督敤偕獖牡整湯本⹦ⱨⅪ╬㱮ⰰ㥲╴╶㕸⍺", 57673), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_PointCloudSelection {
            get {
                // The literals for the PolylineTable getters below open with the same characters
                // as each other, and each one is passed with its own number.
                return ResourceManager.GetString(b.j("䝘散慬㵾倀潯瑮汃畯猠汥捥整", 59776), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_PointCloudSelection_Empty {
            get {
                return ResourceManager.GetString(b.j("䭘潰瑮呃慡敢佌潲楧湩崩睥浩樠潮搠瑥捥整搠灯捩杮硥⹤", 63637), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_PolylineTable {
            get {
                return ResourceManager.GetString(b.j("䭘潰物湩呃慡敢", 61041), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_PolylineTable_Category {
            get {
                return ResourceManager.GetString(b.j("䭘潰物湩呃慡敢倀牯灯敲瑴捩佳瑰物渠", 59609), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_PolylineTable_IsUsed {
            get {
                // This literal is identical to the one in
                // PointCloudFilteringCommand_StationTable_IsUsed. The two calls differ only in the
                // integer given to b.j.
                return ResourceManager.GetString(b.j("ⅅⱇ⑉⅋ㅍ⍏❑⭓㡕", 58194), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_PolylineTable_Name {
            get {
                return ResourceManager.GetString(b.j("䭘潰物湩呃慡敢获浡", 59898), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_SeclectedPolyline_Empty {
            get {
                return ResourceManager.GetString(b.j("㉍捥整渠汯楰敮∨汅敳慴整搠晡楌汥獣捥整搠灯楩敮嬤", 61637), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_SeclectedStation_Empty {
            get {
                // As with the other Empty messages, this property only fetches text. Deciding when
                // the selection is empty happens in the caller.
                return ResourceManager.GetString(b.j("愍捥整渠瑡瑩潩∨漛癥敲摹獦汹捥整搠瑡獩湯猠畳敶猠汩晥慤敲猠灯獹", 61531), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_SelectAllStation {
            get {
                return ResourceManager.GetString(b.j("ㅙ汥捥⁴汁渠瑡瑩湯㹳崪潯彌战⨰", 61668), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_StationTable {
            get {
                return ResourceManager.GetString(b.j("ⵙⵛ欝桟愡敢汄獴瑥爠⽙硙⡭絛欁⥣ⱥⱨ⑮⑰ⅲ∰㑴挶笁〄渆◈≚ㅜⱞ◠≢◤ⵦㅨ㩪╬⑮⩰⭲", 57473), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_StationTable_IsUsed {
            get {
                // This literal matches the one in PolylineTable_IsUsed character for character, so
                // the integer argument is the only input that sets the two calls apart.
                return ResourceManager.GetString(b.j("ⅅⱇ⑉⅋ㅍ⍏❑⭓㡕", 60366), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_StationTable_Name {
            get {
                return ResourceManager.GetString(b.j("ⵙⵛ欝桟愡敢ⵄⵆ₈ⵊⵌ㥎㱐㕒㥔も捖睘硙ㄭ몵ㄷミㅻ户", 60099), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_ToolTip_Text {
            get {
                // A long literal, handled exactly like the rest. Whatever b.j returns for it and
                // this number is the key handed to GetString.
                return ResourceManager.GetString(b.j("⩙潔汯呉灯整崠牥畴獲⁳潂敬慮渠敭慭敤天献ㅼⅾ≀☂㕄ⱆ㩈㽊ⱌ♎✐≒ⵔ㩖㝘≚✜㭞㩠㡢㵤㹦㑨〪⍬㑮夰㥲ㅴㅶ㱸㩺㭼㑾", 58425), resourceCulture);
            }
        }
        
        internal static string PointCloudFilteringCommand_ToolTip_Title {
            get {
                return ResourceManager.GetString(b.j("呙潯⵬䥉景牯慭楴湯", 63163), resourceCulture);
            }
        }
        
        internal static string ProjectLibrary_ActionUserCancelled {
            get {
                // The ProjectLibrary getters follow the same pattern as the point-cloud ones,
                // reading the same ResourceManager and resourceCulture.
                return ResourceManager.GetString(b.j("䑟捴潩⡮䁵敳⡲㑃湡散整摬", 58411), resourceCulture);
            }
        }
        
        internal static string ProjectLibrary_Component {
            get {
                return ResourceManager.GetString(b.j("䥟浯潰湥瑮", 61575), resourceCulture);
            }
        }
        
        internal static string ProjectLibrary_Component_AvoidanceZones {
            get {
                return ResourceManager.GetString(b.j("潄欬畴潹杬猠敵⁤癁楯慤据敚敮猠⽨␊", 59014), resourceCulture);
            }
        }
        
        internal static string ProjectLibrary_Component_ControlPoints {
            get {
                // The literal opens with the same characters as the one in
                // ProjectLibrary_Component_AvoidanceZones, but its tail and the number passed to
                // b.j differ.
                return ResourceManager.GetString(b.j("潄欬畴潹杬猠敵⁤坡瑮汯➳崊挨睯摮⽧ㅕ≗", 60547), resourceCulture);
            }
        }
        
        internal static string ProjectLibrary_Component_Design {
            get {
                return ResourceManager.GetString(b.j("⍄笁潄歲杬⁤欔慴偬楬扲牡彙敔瑭汰瑡獥〠佤东啩挨睯摮⍧ⵕ∗", 60806), resourceCulture);
            }
        }
        
        internal static string ProjectLibrary_Component_FeatureCodes {
            get {
                return ResourceManager.GetString(b.j("⍄笁潄歲杬猠摥牯⁯䍁湯汤渠晥整捡牥摥素红䥲坳彜摥卟獥嵩ㄵㅷ⡹⍻≽⹿㱁㑃樅㡇⑉㑋㩍≏㹑", 59400), resourceCulture);
            }
        }
        
        internal static string ProjectLibrary_Component_GeoData {
            get {
                return ResourceManager.GetString(b.j("⍄笁潄歲杬猠摥牯⁯ぃ彗愹獯攍⍮ⵤ⁨告敨享瑲杭ⵙ㝛⹝㔟敜慤≤捧档桯≬㩮➰⥲㙴㽶ㅸ⵺⩼⩾㹀", 63321), resourceCulture);
            }
        }
        
        internal static string ProjectLibrary_Component_SiteCalibration {
            get {
                // Like the other Component getters, this one returns null rather than throwing
                // when GetString finds no entry for the computed key.
                return ResourceManager.GetString(b.j("⍄笁潄歲杬猠摥牯⁯摂籆瑳杬癩湡潩⁮呌杲≥ⱷ㡹㩻㹽⡿", 60189), resourceCulture);
            }
        }
    }
}
