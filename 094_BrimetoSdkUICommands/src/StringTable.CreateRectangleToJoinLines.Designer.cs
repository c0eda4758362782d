namespace Brimeto.Sdk.UI.Commands {
    internal partial class StringTable {
        
        internal static string CreateRectangle_Execute_Corner_one {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮剥⥰湡敇吠砥", 60857), resourceCulture);
            }
        }
        
        internal static string CreateRectangle_Execute_Corner_two {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮剥⥰湡敇剔桥", 61461), resourceCulture);
            }
        }
        
        internal static string CreateRectangle_Execute_Elevation {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮剥⥰湡敇䕔敬慶潴涥", 57861), resourceCulture);
            }
        }
        
        internal static string CreateRectangle_Execute_Layer {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮剥⥰湡敇圔祡", 62100), resourceCulture);
            }
        }
        
        internal static string CreateRectangle_Execute_Name {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮剥⥰湡敇义慮", 58288), resourceCulture);
            }
        }
        
        internal static string CreateRectangle_Execute_OK {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮剥⥰湡敇义打", 62326), resourceCulture);
            }
        }
        
        internal static string CreateRectangle_Execute_Project_required_to_create_a_rectangle_ {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮剥⥰湡敇义坒据", 59268), resourceCulture);
            }
        }
        
        internal static string CreateRectangle_Execute_Project_required_to_create_a_rectangle_1 {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮剥⥰湡敇义坒获", 58762), resourceCulture);
            }
        }
        
        internal static string CreateRectangle_ShortCaption {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮剥⥰湡敇义散牥瑡牥捥慴杮敬㰿", 63625), resourceCulture);
            }
        }
        
        internal static string CreateRectangle_ToolTip_Text {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮剥⥰湡敇义瑔扯呩瑸∽⤿", 59585), resourceCulture);
            }
        }
        
        internal static string CreateRectangle_ToolTip_Title {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮剥⥰湡敇义瑔扯呩瑬∽⤿", 58853), resourceCulture);
            }
        }
        
        internal static string Delete_Execute_NumberOfDeletedObjects {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮敬整ⵥ慍楴火攲散畵散瑩湡∽⤿", 62404), resourceCulture);
            }
        }
        
        internal static string Delete_Execute_Project_required_to_delete {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮敬整ⵥ慍楴火䵥慲⢤", 61894), resourceCulture);
            }
        }
        
        internal static string DivideLine_Execute_NoObjectsChanged {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮敤楩敬乥桳", 60613), resourceCulture);
            }
        }
        
        internal static string DivideLine_Execute_ObjectsAreDivided {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮敤楩敬䥥獳桳", 59035), resourceCulture);
            }
        }
        
        internal static string DivideLine_Execute_Project_required_to_divide_lines {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮敤楩敬伥紽繟捉", 62919), resourceCulture);
            }
        }
        
        internal static string Explode_Execute_NoObjectExplode {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮數灬摯乥累紮煬泲挭⵩桲⡯縬穚扸縂牚″", 57958), resourceCulture);
            }
        }
        
        internal static string Explode_Execute_ObjectsAreExploded {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮數灬摯䥥敭獳桳", 61712), resourceCulture);
            }
        }
        
        internal static string Explode_Execute_Project_required {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮數灬摯吥細", 57823), resourceCulture);
            }
        }
        
        internal static string ExtendLine_Execute_Project_required_to_extend_lines_ {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮數灸湥䕤敬敮⵳敲畱楩摥⥤⥯.", 58294), resourceCulture);
            }
        }
        
        internal static string Fillet_Execute_Project_required_to_fillet {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整䥤敲筶椬瑬整饤挭⥤桳", 62450), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_Angle_Invalid {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整銥牁潲敲楦䍴汩敡浲物捱數.", 60773), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_AngleCannotBe0or180 {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整漥牃湡瑯䍢捡汬瑵数摂ル牢桴物汥⁦渨瑅慥敇瑥敂湰慴㭬⁴瑥物皦祯湬⁩敋牰彮䍩潬湳㨩0桴卹⡡牄⡩0寀畯湴牯ⅡⅡⅩⅣ‭Ⅳ″鉬汲瑽猽歫个ㄵ⑩削䰢稩扏絡ⴴ紹Ⅎⓣ絺⸨þ", 61125), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_CanNotComputeByEntireLine {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整津癒机整彥摉≥献敥楨敮≥䙁汩整銥氁捇瑵慥煮桳湯坹楬匢獴景株ⴳ潎栠栠栠挠牯湥牥慦整纭漩剮捑散威畦╩ℬ㄰‬≣猬礨捁敹畣䙦汩整潄㈠崰椼尨剁策ⵔ㙢⸪", 58360), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_CannotComputeFilletingArc {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整괥楈䍴捲浭汢攥散捬杧整絯慍楴火⌠⤾", 59808), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_CanNotCreateFilletArc {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整䥥睮捡⡥桴乡≵匨捹汥愯汲°⤿", 59823), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_CannotDetermineTargetLineSegment {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整獥整瑴扡敬楔⡭ㅣㄶ浫⡯切恆⽂挦潲敭整湥佩敬累紮猴牕≔牧瑥慌睬湯捡敲潦㪲", 61287), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_InvalidAngle {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整猥档䑥瑡氡湩⡥桴敇弽桴匨牁苽桴汉敢氹㡩⁤潶椬慶⁬湡敧⸾", 63648), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_InvalidDistance {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整猥档䑥瑩慳散⵮潔爠湡条獹桴桴潴畊正汀敮椪漠楴慭杣畨捳慨敲潤楦瑳浡捣桥牴瑡捣畡敳數祴木灭汳牮睥散翭湉档乤⁡捯畣牲湓污慬牟佩敬紲ℬ祌", 61668), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_InvalidRadius {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整猥档剥摡獩⤾", 61248), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_OnlyLineAndArcSegmentCanBeSelected {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整湥湯氥湩⡥桴敇弽朸慬摴捯渠癡瑨桳潹湬湧濯⡥桴牄极慩摮牃汯湯映湡捲敇牰無条慭▽īĀ楍桳湯圳歧猩楤⦴⹭", 58693), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_OnlyLineSegmentCanBeSelected {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整湥湯氥湩⡥桴敇弽朸慬獴椨ā⻁⽔Ā", 59523), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_OnlyNormalArcSegmentCanBeTreatedAsArcSegment {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整湥湯牳浯氼捡獳椨ā⻁⽔Ā", 59814), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_TargetLineDoesNotSupportTrim {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整汥湩汥潄敳獵乮爠愯物摢汩敮牅瑡∠python", 61281), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_TargetLineNotSelected {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整汥湩敉⵳慌牴敧٬桴獥橥捥敬楔⥭", 61775), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_TargetLinesAreParallel {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整汥湩敉⵳慈整晲爠潴橥捥楔正牁整攠捆档档档洠畡景浲潡彤∺⹭", 60113), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_TargetLinesDoNotIntersect {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整汥湩敉⵳慉整挰牯獳湴⁯桴牃橥捥畍湩佳敬┽⤿", 63577), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_TargetLinesInDifferentUCS {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整汥湩敉⵳慉整楃䑥瑦牥湥啧卣防坠摥档档档渠潲摩楳瑩楩止ℹ╩睔捨捅腩改桭⹊", 62409), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_TooLargeRadius {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整整潯牬条数物摡湵氧瑡摥桴潦⡲桴敇弽朸湡彵瑵彳搥慲彤潦戲瑴湥牴来敬湥敥猴数瑩穨㬡捰牯獥湯楤杮浡整敥灭整敹牳景术汥L潷乳敲敤敨限", 60306), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_TooLongDistance {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整整潯湬䑤獩慴散爠敥牁潇檠瑯瑳摡散爠瑔雵搠蠱楓敤挠牯敮眠牴祡琠獭瑡档档档档渠潲彴汩湩⤾", 60247), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_TooNarrowAngle {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整整潯潴来慲渧敲≤桴湩敌〵∪楴牡瑧桴敇弽桴摎楲瑣楬湥潒牀潂⁴敨敥汬㡲慎牲愭潭⡤‱∱渠潲摩楳瑩楩止ℹ╩獔牲楁杧桴獔桯敲琠目汬桴", 57738), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_TooSmallDistance {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整整潯栬汥摤畉瑳湡散愠潢条整瑦渠渢瑙桴湩敎椪瑎敲散瑳獩渠潲彭汩湩数⡥档档档档崦积映浵桴潲景桳污⽌牴利整敤琩浥湤歨癓摥摡散渠漰畮慳‭⁜瑅瑥愭漰潧譯癍揧琠捜洰昮剩睌湩牥潰摳楔⥭", 60886), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_TooSmallRadius {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整整潯潴獳污氬摡畉瑳湡散猠污污散潴牓摡畉猠慥散湥漦档洠湡摩潯摬来浡档浰祴∖偃〳慆汩整湥瑯捆潫敭氬摡畉啳差副摡⵩摡摡敬浹ℹ態慓→ 桴摡摮慴潴不档洠湡摩潯摬来浡档樠潡㨯", 60556), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_Error_TooWideAngle {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整整潯楗敤最污摥慑栬牯步畉氬摡猠敥牃汯湯映湡捲敇孭椨⁴捯犦湭ℒ╨睔捨捅潨传湵∀楍桳湯圳歧猩楤⦴⹭", 58675), resourceCulture);
            }
        }
        
        internal static string FilletChamfer_ValidRadiusRange {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮数汩整整潯汥慲敤畓敲慄桴洠潳獬潧啬桴湥慆換偰漴潴慴楳䑥浦獯整戣瑥敷档档档档渠潲敲浰坢滪᜺JVPN䭏试楫一牲慭汥牣捥慥敭瑳湯潄物਩∪睔乯捴牦洭瑧２整汲ⴾ楍摮牥散湡牡楃楣∱ⵅ潈牲朳潠牴敨∲ⵅ卐潄横攺慤愠浲桳瑯搭物湥楓整潄整牣", 57946), resourceCulture);
            }
        }
        
        internal static string JoinLines_Execute_LinesJoinedToMulti {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮噬湯戬敨挮ⵥ乯慍楴湩桳", 61031), resourceCulture);
            }
        }
        
        internal static string JoinLines_Execute_LinesJoinedToOne {
            get {
                return ResourceManager.GetString(global::b.k("䔆⌨〬挮噬湯戬敨挮ⵥ義敶浥瑳冢牨浧纱", 60195), resourceCulture);
            }
        }
    }
}
