/*
 * Builds the protocol buffer file descriptor for the serialization messages and the
 * SerializationStatus enum once, then exposes it through a read-only property. The static
 * constructor fills an array with pieces of Base64 text and joins them in index order. It decodes
 * the joined text into bytes and passes those bytes to Google.Protobuf. With them goes a table
 * that pairs each generated message class with its parser and its property names. The library
 * reads the message definitions from the bytes and attaches them to the listed classes by
 * position, so the order of the table and the order of the encoded messages have to agree.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Brimeto.Sdk.Serialization {

  /// <summary>Holder for reflection information of the serialization messages.</summary>
  public static class BrimetoSdkSerializationReflection {
    #region Descriptor
    /// <summary>
    /// Assigned only by the static constructor below. The runtime runs that constructor before the
    /// first access to a static member, so readers never see this field unassigned. If the
    /// constructor throws, every later access throws TypeInitializationException instead of
    /// returning a value.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    /// <summary>
    /// Has no setter, so all callers share the one instance built at type initialization and none
    /// can replace it. Reading this property is enough to trigger the static constructor if nothing
    /// else in the class has done so yet.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get {
        return descriptor;
      }
    }
    /// <summary>
    /// Runs once, before the class is first used, and its steps must stay in this order. Every text
    /// piece must be stored before the join, the bytes must be decoded before FromGeneratedCode
    /// reads them, and the message table must be built before that call binds the classes. Any
    /// exception here leaves the whole type unusable for the rest of the process.
    /// </summary>
    static BrimetoSdkSerializationReflection() {
      // Every index written below must be smaller than the length given here. An index outside it
      // throws IndexOutOfRangeException, which inside a static constructor turns into a
      // TypeInitializationException.
      string[] descriptorParts = new string[global::a.jh(26)];
      // The slots are filled in a scattered order, but string.Concat later joins them strictly by
      // index, not by the order of these statements. Moving a statement therefore changes nothing,
      // while changing an index moves that piece within the encoded bytes and corrupts the
      // descriptor.
      descriptorParts[global::a.jh(1)] = "C ";
      descriptorParts[global::a.jh(0)] = "AN829AJod";
      descriptorParts[global::a.jh(10)] = "LwIQjV4qHAoSc3";
      descriptorParts[global::a.jh(11)] = "Vic3RfYmFzZV9tZXRhG";
      descriptorParts[global::a.jh(6)] = "AKE0BCgoSDmNvbXBvbmVudF9pZHgB";
      descriptorParts[global::a.jh(7)] = "ZAMoAdgCABI8CgtzdWJfY2xhc3";
      descriptorParts[global::a.jh(2)] = "aBzIHQoFAAClBTyqAgbiAqTT0sUC";
      descriptorParts[global::a.jh(3)] = "Q4El3K0KEq0BChJpbnRwcl9jbGFz";
      descriptorParts[global::a.jh(4)] = "I2ZLRmIKCwoHFhQXGRobZQ0nDScOL";
      descriptorParts[global::a.jh(12)] = "cb21wb25lbnRfbWV0YWRhdGEYAyABKAdユTFCA0xJ";
      descriptorParts[global::a.jh(8)] = "hyYXlfbnVsbHMYBCADKAI9BRbQNVMKTAlI";
      descriptorParts[global::a.jh(13)] = "CTFoKL3A8XQoIaW50MzJfYXJyYXkYBSADKAVCA";
      descriptorParts[global::a.jh(14)] = "GAw2CgpsYWJlbDZfZGF0YRgYIAEoCUoq";
      descriptorParts[global::a.jh(9)] = "Q19KCbTQzyEtIwCgEoBCizOBEwdhc1VpbnQ4YgZwcm90bw";
      descriptorParts[global::a.jh(15)] = "9YBxI1Cg9jbGFzcw==6ECAHiAgpTdHJp";
      // A piece does not have to be valid Base64 by itself: this one is five characters long,
      // which is not a multiple of four. Only the joined string has to decode, so pieces can be
      // any length as long as their contents and order are kept.
      descriptorParts[global::a.jh(16)] = "MyRbd";
      descriptorParts[global::a.jh(17)] = "5ZwoOChFzdWJfY2xhc3NfdG9rZW42AfgBARICCAkSGgoHbmFtZV90b19pcjoD";
      descriptorParts[global::a.jh(18)] = "GG84JDAKF19wIEdzdcrYBaZGwpjCg9tZW1iZXJfdmFsdWVzGA1AA0oGCBYCGAgSCwoGZGF0YV";
      descriptorParts[global::a.jh(5)] = "HRm1jrR8blJGYEISowJtAzxtCgtOYW1lT2";
      descriptorParts[global::a.jh(19)] = "M9Vj2DoICgFzGAIgASgJSgUIUzABMAFz";
      descriptorParts[global::a.jh(20)] = "y1WwsI";
      descriptorParts[global::a.jh(21)] = "TEHWsIHTMgKTFScM03MqAktlNThhY";
      descriptorParts[global::a.jh(22)] = "TE7CkJiAGoKuwIHElwoSCgtlcNwnsQ==RtB";
      descriptorParts[global::a.jh(23)] = "IwCgFlGAcSKmAiEKbAwhEmRkjxy5ADFTEjoxRdMOCg50b2tlbl92YWx1ZTI+kRwafAoObWZBk60LCg4SDwsKBUNkb3VibBIfCgRlbnVtEkYKBkJvb2xFYhqCAW";
      descriptorParts[global::a.jh(24)] = "a2VTCgVUcmlwbGUSDAoDYXJlGEYKCkZyYW5jZRoIEAEYZgQcBRIkChRzdWJfY29tcG9uZW50X3Rva2VuMgcS";
      descriptorParts[global::a.jh(27)] = "M5YE6IC1BgpDEj";
      descriptorParts[global::a.jh(28)] = "YPiwsBPtcCCk5JConC2BhYXX9uHsNCg1FbnRpdHlFdw3Cg1ORVdfWk";
      descriptorParts[global::a.jh(29)] = "HKCg";
      descriptorParts[global::a.jh(30)] = "Ggplc3VsdF9oAiOdBFMHQUREMjk3UC0kJAKXBFBwb";
      descriptorParts[global::a.jh(31)] = "3J0X3YFAaMFssHCoYCN3CwoG";
      descriptorParts[global::a.jh(32)] = "FNYRABOdBCAETWVtYmVyVG9rZW4SDgoGdmFsdWVzGANAATKohAGE";
      descriptorParts[global::a.jh(33)] = "BN8IBPwUQpAEWA2CBnJvb3RzGAFBoR8KCmIGcHJvdG8zZgM";
      descriptorParts[global::a.jh(34)] = "jIRyKHwoIVGVzdE5hbWVWYWx1ZU9ubHlWYWx1ZXMSCwoBQhgBIAEoGAECOCldEmQKI1Rlc3RUb2tlblZhbHVlT25seVZhbHVlcxILC4MCKSACCzEBScsQUBsgAUCdBEEgFgt5ZRUWFRkLQR8hUXQuHk88UwsQRdEQc0tTMNMUPOgaKAsQVNIcbFQZFR5tYgsxeEkZEVMIQ6IW6CoRMqngGnIuCgEB";
      // From this slot on, the pieces come from b.j calls, each with an empty first argument and a
      // different number. Their results go into the same array and are joined exactly like the
      // literal pieces above, so each still counts only by its index.
      descriptorParts[global::a.jh(35)] = global::b.j("", 60165);
      descriptorParts[global::a.jh(36)] = global::b.j("", 62237);
      descriptorParts[global::a.jh(37)] = global::b.j("", 58369);
      descriptorParts[global::a.jh(38)] = global::b.j("", 63046);
      descriptorParts[global::a.jh(39)] = global::b.j("", 60581);
      descriptorParts[global::a.jh(40)] = global::b.j("", 59770);
      descriptorParts[global::a.jh(41)] = global::b.j("", 63669);
      descriptorParts[global::a.jh(42)] = global::b.j("", 61990);
      descriptorParts[global::a.jh(43)] = global::b.j("", 58601);
      descriptorParts[global::a.jh(44)] = global::b.j("", 57779);
      descriptorParts[global::a.jh(45)] = global::b.j("", 61038);
      descriptorParts[global::a.jh(46)] = global::b.j("", 58183);
      descriptorParts[global::a.jh(47)] = global::b.j("", 58480);
      descriptorParts[global::a.jh(48)] = global::b.j("", 63470);
      descriptorParts[global::a.jh(49)] = global::b.j("", 63292);
      descriptorParts[global::a.jh(50)] = global::b.j("", 62279);
      descriptorParts[global::a.jh(51)] = global::b.j("", 61862);
      descriptorParts[global::a.jh(52)] = global::b.j("", 59449);
      descriptorParts[global::a.jh(53)] = global::b.j("", 57716);
      descriptorParts[global::a.jh(54)] = global::b.j("", 57603);
      descriptorParts[global::a.jh(55)] = global::b.j("", 63087);
      descriptorParts[global::a.jh(56)] = global::b.j("", 63393);
      descriptorParts[global::a.jh(57)] = global::b.j("", 61582);
      descriptorParts[global::a.jh(58)] = global::b.j("", 60259);
      descriptorParts[global::a.jh(59)] = global::b.j("", 57402);
      descriptorParts[global::a.jh(60)] = global::b.j("", 60280);
      descriptorParts[global::a.jh(61)] = global::b.j("", 58964);
      descriptorParts[global::a.jh(62)] = global::b.j("", 62493);
      descriptorParts[global::a.jh(63)] = global::b.j("", 62712);
      descriptorParts[global::a.jh(64)] = global::b.j("", 63017);
      descriptorParts[global::a.jh(65)] = global::b.j("", 59217);
      descriptorParts[global::a.jh(66)] = global::b.j("", 58271);
      descriptorParts[global::a.jh(67)] = global::b.j("", 60329);
      // The same arguments appear again in the last slot. Each result is stored and concatenated
      // at its own index, independently of the other.
      descriptorParts[global::a.jh(68)] = global::b.j("", 61205);
      descriptorParts[global::a.jh(69)] = global::b.j("", 62338);
      descriptorParts[global::a.jh(70)] = global::b.j("", 59542);
      descriptorParts[global::a.jh(71)] = global::b.j("", 59043);
      descriptorParts[global::a.jh(72)] = global::b.j("", 58347);
      descriptorParts[global::a.jh(73)] = global::b.j("", 62193);
      descriptorParts[global::a.jh(74)] = global::b.j("", 58373);
      descriptorParts[global::a.jh(75)] = global::b.j("", 59129);
      descriptorParts[global::a.jh(76)] = global::b.j("", 62635);
      descriptorParts[global::a.jh(77)] = global::b.j("", 60569);
      descriptorParts[global::a.jh(78)] = global::b.j("", 58196);
      descriptorParts[global::a.jh(79)] = global::b.j("", 62956);
      descriptorParts[global::a.jh(80)] = global::b.j("", 57753);
      descriptorParts[global::a.jh(81)] = global::b.j("", 57827);
      descriptorParts[global::a.jh(82)] = global::b.j("", 61854);
      descriptorParts[global::a.jh(83)] = global::b.j("", 58017);
      descriptorParts[global::a.jh(84)] = global::b.j("", 61035);
      descriptorParts[global::a.jh(85)] = global::b.j("", 60848);
      descriptorParts[global::a.jh(86)] = global::b.j("", 59110);
      descriptorParts[global::a.jh(87)] = global::b.j("", 60841);
      descriptorParts[global::a.jh(88)] = global::b.j("", 59994);
      descriptorParts[global::a.jh(89)] = global::b.j("", 58909);
      descriptorParts[global::a.jh(90)] = global::b.j("", 61325);
      descriptorParts[global::a.jh(91)] = global::b.j("", 58926);
      descriptorParts[global::a.jh(92)] = global::b.j("", 58952);
      descriptorParts[global::a.jh(93)] = global::b.j("", 63028);
      descriptorParts[global::a.jh(94)] = global::b.j("", 60727);
      descriptorParts[global::a.jh(95)] = global::b.j("", 61531);
      descriptorParts[global::a.jh(96)] = global::b.j("", 59631);
      descriptorParts[global::a.jh(97)] = global::b.j("", 58240);
      descriptorParts[global::a.jh(98)] = global::b.j("", 61400);
      descriptorParts[global::a.jh(99)] = global::b.j("", 62657);
      descriptorParts[global::a.jh(100)] = global::b.j("", 57695);
      descriptorParts[global::a.jh(101)] = global::b.j("", 58142);
      descriptorParts[global::a.jh(102)] = global::b.j("", 59365);
      descriptorParts[global::a.jh(103)] = global::b.j("", 61598);
      descriptorParts[global::a.jh(104)] = global::b.j("", 61887);
      descriptorParts[global::a.jh(105)] = global::b.j("", 58759);
      // This is the last assignment. After it, the array holds every piece that is joined below.
      descriptorParts[global::a.jh(106)] = global::b.j("", 61205);
      // string.Concat treats any null element as an empty string, then Convert.FromBase64String
      // turns the joined text into the serialized FileDescriptorProto. Characters outside the
      // Base64 alphabet, or a malformed total length, throw FormatException, which surfaces as a
      // TypeInitializationException on first use of the class.
      byte[] descriptorData = System.Convert.FromBase64String(string.Concat(descriptorParts));
      // The array is created with default elements and none are written here, so every entry stays
      // null when it is passed to FromGeneratedCode.
      pbr::FileDescriptor[] dependencies = new pbr::FileDescriptor[global::a.jh(1)];
      // Has one entry per message class, 33 in all, in the same order as the messages in the
      // encoded bytes, because FromGeneratedCode matches them by position. The third argument
      // names the C# properties for the fields in field order. A fourth argument, given only for
      // Member, MemberTokenized and SubComponentSerializationResponse, names the properties for
      // their oneof groups. The last two arguments are null in every entry, so no nested enums or
      // nested messages are registered per message. A new message needs its entry, with its
      // parser, inserted at the matching position.
      pbr::GeneratedClrTypeInfo[] generatedTypes = new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.ComponentReference), global::Brimeto.Sdk.Serialization.ComponentReference.Parser, new[]{ global::b.j("", 60439) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.ComponentReferenceIfValid), global::Brimeto.Sdk.Serialization.ComponentReferenceIfValid.Parser, new[]{ global::b.j("", 60439), global::b.j("", 62432) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.NullableBool), global::Brimeto.Sdk.Serialization.NullableBool.Parser, new[]{ global::b.j("", 58871), global::b.j("", 60390) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.UIntArray), global::Brimeto.Sdk.Serialization.UIntArray.Parser, new[]{ global::b.j("", 60390) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.StringArray), global::Brimeto.Sdk.Serialization.StringArray.Parser, new[]{ global::b.j("", 60390) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.DoubleArray), global::Brimeto.Sdk.Serialization.DoubleArray.Parser, new[]{ global::b.j("", 60390) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.IntArray), global::Brimeto.Sdk.Serialization.IntArray.Parser, new[]{ global::b.j("", 60390) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.BoolArray), global::Brimeto.Sdk.Serialization.BoolArray.Parser, new[]{ global::b.j("", 60390) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.ComponentReferenceArray), global::Brimeto.Sdk.Serialization.ComponentReferenceArray.Parser, new[]{ global::b.j("", 60390) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.SubComponent), global::Brimeto.Sdk.Serialization.SubComponent.Parser, new[]{ global::b.j("", 61755) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.SubComponentArray), global::Brimeto.Sdk.Serialization.SubComponentArray.Parser, new[]{ global::b.j("", 60390) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.FloatArray), global::Brimeto.Sdk.Serialization.FloatArray.Parser, new[]{ global::b.j("", 60390) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.LongArray), global::Brimeto.Sdk.Serialization.LongArray.Parser, new[]{ global::b.j("", 60390) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.ULongArray), global::Brimeto.Sdk.Serialization.ULongArray.Parser, new[]{ global::b.j("", 60390) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.ShortArray), global::Brimeto.Sdk.Serialization.ShortArray.Parser, new[]{ global::b.j("", 60390) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.NullArray), global::Brimeto.Sdk.Serialization.NullArray.Parser, new[]{ global::b.j("", 60390) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.Member), global::Brimeto.Sdk.Serialization.Member.Parser, new[]{ global::b.j("", 58231), global::b.j("", 58341), global::b.j("", 60513), global::b.j("", 62222), global::b.j("", 58163), global::b.j("", 63699), global::b.j("", 61577), global::b.j("", 57999), global::b.j("", 58636), global::b.j("", 61420), global::b.j("", 60806), global::b.j("", 59535), global::b.j("", 62286), global::b.j("", 59692), global::b.j("", 58163), global::b.j("", 61106), global::b.j("", 59290), global::b.j("", 60635), global::b.j("", 58210), global::b.j("", 61157), global::b.j("", 63254), global::b.j("", 59229), global::b.j("", 58761), global::b.j("", 60356), global::b.j("", 59399) }, new[]{ global::b.j("", 60390) }, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.SubComponentTokenized), global::Brimeto.Sdk.Serialization.SubComponentTokenized.Parser, new[]{ global::b.j("", 61755) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.SubComponentTokenizedArray), global::Brimeto.Sdk.Serialization.SubComponentTokenizedArray.Parser, new[]{ global::b.j("", 60390) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.MemberTokenized), global::Brimeto.Sdk.Serialization.MemberTokenized.Parser, new[]{ global::b.j("", 62516), global::b.j("", 58341), global::b.j("", 60513), global::b.j("", 62222), global::b.j("", 58163), global::b.j("", 63699), global::b.j("", 61577), global::b.j("", 57999), global::b.j("", 61321), global::b.j("", 61420), global::b.j("", 60806), global::b.j("", 59535), global::b.j("", 62286), global::b.j("", 59692), global::b.j("", 58163), global::b.j("", 61106), global::b.j("", 59290), global::b.j("", 60635), global::b.j("", 61930), global::b.j("", 61157), global::b.j("", 63254), global::b.j("", 59229), global::b.j("", 58761), global::b.j("", 60356), global::b.j("", 59399) }, new[]{ global::b.j("", 60390) }, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.TestNameValueOnly), global::Brimeto.Sdk.Serialization.TestNameValueOnly.Parser, new[]{ global::b.j("", 58231), global::b.j("", 60390) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.TestTokenValueOnly), global::Brimeto.Sdk.Serialization.TestTokenValueOnly.Parser, new[]{ global::b.j("", 62516), global::b.j("", 60390) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.TestNameValueOnlyValues), global::Brimeto.Sdk.Serialization.TestNameValueOnlyValues.Parser, new[]{ global::b.j("", 62228) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.TestTokenValueOnlyValues), global::Brimeto.Sdk.Serialization.TestTokenValueOnlyValues.Parser, new[]{ global::b.j("", 62228) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.TestMemberValues), global::Brimeto.Sdk.Serialization.TestMemberValues.Parser, new[]{ global::b.j("", 62228) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.TestMemberTokenizedValues), global::Brimeto.Sdk.Serialization.TestMemberTokenizedValues.Parser, new[]{ global::b.j("", 62228) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.Component), global::Brimeto.Sdk.Serialization.Component.Parser, new[]{ global::b.j("", 62144), global::b.j("", 60439), global::b.j("", 58299), global::b.j("", 58492), global::b.j("", 61755) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.ComponentTokenized), global::Brimeto.Sdk.Serialization.ComponentTokenized.Parser, new[]{ global::b.j("", 62516), global::b.j("", 60439), global::b.j("", 58299), global::b.j("", 58492), global::b.j("", 61755) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.ComponentToken), global::Brimeto.Sdk.Serialization.ComponentToken.Parser, new[]{ global::b.j("", 62516), global::b.j("", 62144) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.MemberToken), global::Brimeto.Sdk.Serialization.MemberToken.Parser, new[]{ global::b.j("", 62516), global::b.j("", 58231) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.Project), global::Brimeto.Sdk.Serialization.Project.Parser, new[]{ global::b.j("", 62947), global::b.j("", 59189), global::b.j("", 62771), global::b.j("", 62046) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.ProjectTokenized), global::Brimeto.Sdk.Serialization.ProjectTokenized.Parser, new[]{ global::b.j("", 62947), global::b.j("", 59189), global::b.j("", 62771), global::b.j("", 62046), global::b.j("", 57789), global::b.j("", 61072) }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Brimeto.Sdk.Serialization.SubComponentSerializationResponse), global::Brimeto.Sdk.Serialization.SubComponentSerializationResponse.Parser, new[]{ global::b.j("", 61610) }, new[]{ global::b.j("", 61610) }, null, null)
      };
      // Parses the decoded bytes together with the dependency array, then binds each entry of
      // generatedTypes and the SerializationStatus enum to its definition, and stores the result
      // in the field that Descriptor returns. The table and the bytes have to agree in count and
      // order, or the classes end up attached to the wrong definitions.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData, dependencies, new pbr::GeneratedClrTypeInfo(new[]{ typeof(global::Brimeto.Sdk.Serialization.SerializationStatus) }, null, generatedTypes));
    }
    #endregion
  }
}

#endregion Designer generated code
