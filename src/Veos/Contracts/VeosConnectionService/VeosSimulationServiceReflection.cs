/*
 * Holds the protobuf schema for the simulator connection contract and binds it to the C# message
 * and enum types in this namespace, so that Google.Protobuf reflection can describe, parse and
 * format those types. A static constructor decodes an embedded Base64 schema into bytes. It then
 * passes those bytes to FileDescriptor.FromGeneratedCode, together with a table of five enum types
 * and twenty message types, each with its parser and property names. The result is kept in one
 * private static field, which the Descriptor property returns. No call order is needed, because
 * the runtime runs the constructor the first time the class is touched.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace torneTec.Veos.Contracts.VeosConnectionService
{
    /// <summary>
    /// Because the class is static and internal, it has no instances and is visible only inside its
    /// own assembly. Its whole state is the single descriptor built below, which the listed message
    /// and enum types are bound to. Five of the message entries name a oneof group, either Response
    /// or Message, and in protobuf that means at most one field of such a group is set at a time.
    /// </summary>
    internal static class VeosSimulationServiceReflection {

    #region Descriptor
    /// <summary>File descriptor for VeosSimulationService.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The first read of this getter triggers the static constructor, so the descriptor is fully
      // built before it is returned. After that, each call returns the same instance without doing
      // any further work. If construction threw, this getter does not return null: every later
      // access to the class raises a TypeInitializationException that wraps the original error.
      get { return descriptor; }
    }
    /// <summary>
    /// Only the static constructor writes this field. The runtime runs that constructor once, under
    /// its own lock, so concurrent first readers all see the same finished descriptor. Nothing else
    /// in this class assigns the field, so it is set exactly once and never changes afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per application domain, before the first use of any static member. The two steps
    /// have a fixed order: the schema bytes must exist before FromGeneratedCode can parse them and
    /// bind the CLR types to them. An exception from either step leaves the class unusable for the
    /// rest of the process, and any message type bound here fails along with it.
    /// </summary>
    static VeosSimulationServiceReflection() {
      // string.Concat joins the fragments, in the order they are written, into one Base64 text,
      // and Convert.FromBase64String turns that text into the serialized schema bytes. The split
      // into fragments only keeps the lines short. The bytes depend on every character and on the
      // order of the pieces, so editing, dropping or reordering one fragment corrupts the schema.
      // Text that is not valid Base64, such as a total length that is not a multiple of four,
      // makes FromBase64String throw a FormatException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtWZW9zU2ltdWxhdGlvblNlcnZpY2UucHJvdG8SK2RTUEFDRS5WZW9zLkNv",
            "bnRyYWN0cy5WZW9zQ29ubmVjdGlvblNlcnZpY2UiWAoGQ2xpZW50EhEKCWhv",
            "c3RfbmFtZRgBIAEoCRISCgpwcm9jZXNzX2lkGAIgASgFEhQKDHByb2Nlc3Nf",
            "bmFtZRgDIAEoCRIRCgl1c2VyX25hbWUYBCABKAkiXgoFRmF1bHQSDwoHbWVz",
            "c2FnZRgBIAEoCRJECgRraW5kGAIgASgOMjYuZFNQQUNFLlZlb3MuQ29udHJh",
            "Y3RzLlZlb3NDb25uZWN0aW9uU2VydmljZS5GYXVsdEtpbmQibwoXR2V0U2lt",
            "dWxhdG9ySW5mb1JlcXVlc3QSQwoGY2xpZW50GAEgASgLMjMuZFNQQUNFLlZl",
            "b3MuQ29udHJhY3RzLlZlb3NDb25uZWN0aW9uU2VydmljZS5DbGllbnQSDwoH",
            "dmVyc2lvbhgCIAEoCSKxAQoYR2V0U2ltdWxhdG9ySW5mb1Jlc3BvbnNlEkEK",
            "BWZhdWx0GAEgASgLMjIuZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZlb3NDb25u",
            "ZWN0aW9uU2VydmljZS5GYXVsdBJSCg5zaW11bGF0b3JfaW5mbxgCIAEoCzI6",
            "LmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zQ29ubmVjdGlvblNlcnZpY2Uu",
            "U2ltdWxhdG9ySW5mbyLQAQoeR2V0U2ltdWxhdG9ySW5mb1N0cmVhbVJlc3Bv",
            "bnNlElkKCHJlc3BvbnNlGAEgASgLMkUuZFNQQUNFLlZlb3MuQ29udHJhY3Rz",
            "LlZlb3NDb25uZWN0aW9uU2VydmljZS5HZXRTaW11bGF0b3JJbmZvUmVzcG9u",
            "c2VIABJHCgdtZXNzYWdlGAIgASgLMjQuZFNQQUNFLlZlb3MuQ29udHJhY3Rz",
            "LlZlb3NDb25uZWN0aW9uU2VydmljZS5NZXNzYWdlSABCCgoIUmVzcG9uc2Ui",
            "yAEKB01lc3NhZ2USEwoLbW9kdWxlX25hbWUYASABKAkSTgoIc2V2ZXJpdHkY",
            "AiABKA4yPC5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0Nvbm5lY3Rpb25T",
            "ZXJ2aWNlLk1lc3NhZ2VTZXZlcml0eRJKCgZ0YXJnZXQYAyABKA4yOi5kU1BB",
            "Q0UuVmVvcy5Db250cmFjdHMuVmVvc0Nvbm5lY3Rpb25TZXJ2aWNlLk1lc3Nh",
            "Z2VUYXJnZXQSDAoEdGV4dBgEIAEoCSLHAQoXUmVxdWVzdFNpbXVsYXRvclJl",
            "cXVlc3QSQwoGY2xpZW50GAEgASgLMjMuZFNQQUNFLlZlb3MuQ29udHJhY3Rz",
            "LlZlb3NDb25uZWN0aW9uU2VydmljZS5DbGllbnQSDwoHdmVyc2lvbhgCIAEo",
            "CRJWCgRraW5kGAMgASgOMkguZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZlb3ND",
            "b25uZWN0aW9uU2VydmljZS5SZXF1ZXN0U2ltdWxhdG9yUmVxdWVzdEtpbmQi",
            "yAEKGFJlcXVlc3RTaW11bGF0b3JSZXNwb25zZRJBCgVmYXVsdBgBIAEoCzIy",
            "LmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zQ29ubmVjdGlvblNlcnZpY2Uu",
            "RmF1bHQSDAoEcG9ydBgCIAEoBRJbCgZzdGF0dXMYAyABKA4ySy5kU1BBQ0Uu",
            "VmVvcy5Db250cmFjdHMuVmVvc0Nvbm5lY3Rpb25TZXJ2aWNlLlJlcXVlc3RT",
            "aW11bGF0b3JSZXNwb25zZVN0YXR1cyLQAQoeUmVxdWVzdFNpbXVsYXRvclN0",
            "cmVhbVJlc3BvbnNlElkKCHJlc3BvbnNlGAEgASgLMkUuZFNQQUNFLlZlb3Mu",
            "Q29udHJhY3RzLlZlb3NDb25uZWN0aW9uU2VydmljZS5SZXF1ZXN0U2ltdWxh",
            "dG9yUmVzcG9uc2VIABJHCgdtZXNzYWdlGAIgASgLMjQuZFNQQUNFLlZlb3Mu",
            "Q29udHJhY3RzLlZlb3NDb25uZWN0aW9uU2VydmljZS5NZXNzYWdlSABCCgoI",
            "UmVzcG9uc2UiWgoPU2h1dGRvd25SZXF1ZXN0EhEKCXJlcXVlc3RlchgBIAEo",
            "CRIfChdpZ25vcmVBY2Nlc3NSZXN0cmljdGlvbhgCIAEoCBITCgtuZXdfdmVy",
            "c2lvbhgDIAEoCSJVChBTaHV0ZG93blJlc3BvbnNlEkEKBWZhdWx0GAEgASgL",
            "MjIuZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZlb3NDb25uZWN0aW9uU2Vydmlj",
            "ZS5GYXVsdCKAAQoYU2h1dGRvd25TaW11bGF0b3JSZXF1ZXN0EkMKBmNsaWVu",
            "dBgBIAEoCzIzLmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zQ29ubmVjdGlv",
            "blNlcnZpY2UuQ2xpZW50Eh8KF2lnbm9yZUFjY2Vzc1Jlc3RyaWN0aW9uGAIg",
            "ASgIIl4KGVNodXRkb3duU2ltdWxhdG9yUmVzcG9uc2USQQoFZmF1bHQYASAB",
            "KAsyMi5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0Nvbm5lY3Rpb25TZXJ2",
            "aWNlLkZhdWx0ItIBCh9TaHV0ZG93blNpbXVsYXRvclN0cmVhbVJlc3BvbnNl",
            "EloKCHJlc3BvbnNlGAEgASgLMkYuZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZl",
            "b3NDb25uZWN0aW9uU2VydmljZS5TaHV0ZG93blNpbXVsYXRvclJlc3BvbnNl",
            "SAASRwoHbWVzc2FnZRgCIAEoCzI0LmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5W",
            "ZW9zQ29ubmVjdGlvblNlcnZpY2UuTWVzc2FnZUgAQgoKCFJlc3BvbnNlIqMB",
            "Cg1TaW11bGF0b3JJbmZvEhEKCWhvc3RfbmFtZRgBIAEoCRIbChNyb290X2Rp",
            "cmVjdG9yeV9wYXRoGAIgASgJEhcKD2V4ZWN1dGFibGVfcGF0aBgDIAEoCRIP",
            "Cgd2ZXJzaW9uGAQgASgJEhYKDnNpbXVsYXRvcl9wb3J0GAUgASgFEiAKGGlz",
            "X3JlbW90ZV9hY2Nlc3NfZW5hYmxlZBgGIAEoCCJmChBTaW11bGF0b3JTdGFy",
            "dGVkElIKDnNpbXVsYXRvcl9pbmZvGAEgASgLMjouZFNQQUNFLlZlb3MuQ29u",
            "dHJhY3RzLlZlb3NDb25uZWN0aW9uU2VydmljZS5TaW11bGF0b3JJbmZvItcB",
            "ChJTaW11bGF0b3JUb1NlcnZpY2USWgoRc2ltdWxhdG9yX3N0YXJ0ZWQYASAB",
            "KAsyPS5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0Nvbm5lY3Rpb25TZXJ2",
            "aWNlLlNpbXVsYXRvclN0YXJ0ZWRIABJaChFzaHV0ZG93bl9yZXNwb25zZRgC",
            "IAEoCzI9LmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zQ29ubmVjdGlvblNl",
            "cnZpY2UuU2h1dGRvd25SZXNwb25zZUgAQgkKB21lc3NhZ2UieQoSU2Vydmlj",
            "ZVRvU2ltdWxhdG9yElgKEHNodXRkb3duX3JlcXVlc3QYASABKAsyPC5kU1BB",
            "Q0UuVmVvcy5Db250cmFjdHMuVmVvc0Nvbm5lY3Rpb25TZXJ2aWNlLlNodXRk",
            "b3duUmVxdWVzdEgAQgkKB21lc3NhZ2UiVwoQQnJvYWRjYXN0UmVxdWVzdBJD",
            "CgZjbGllbnQYASABKAsyMy5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0Nv",
            "bm5lY3Rpb25TZXJ2aWNlLkNsaWVudCJoChFCcm9hZGNhc3RSZXNwb25zZRJT",
            "Cg9zaW11bGF0b3JfaW5mb3MYASADKAsyOi5kU1BBQ0UuVmVvcy5Db250cmFj",
            "dHMuVmVvc0Nvbm5lY3Rpb25TZXJ2aWNlLlNpbXVsYXRvckluZm8qbwoJRmF1",
            "bHRLaW5kEhkKFUZBVUxUS0lORF9VTlNQRUNJRklFRBAAEhAKDEZBVUxUS0lO",
            "RF9PSxABEhMKD0ZBVUxUS0lORF9FUlJPUhACEiAKHEZBVUxUS0lORF9BQ0NF",
            "U1NfUkVTVFJJQ1RJT04QAyqfAQoPTWVzc2FnZVNldmVyaXR5Eh8KG01FU1NB",
            "R0VTRVZFUklUWV9VTlNQRUNJRklFRBAAEhgKFE1FU1NBR0VTRVZFUklUWV9J",
            "TkZPEAESGwoXTUVTU0FHRVNFVkVSSVRZX1dBUk5JTkcQAhIZChVNRVNTQUdF",
            "U0VWRVJJVFlfRVJST1IQAxIZChVNRVNTQUdFU0VWRVJJVFlfVFJBQ0UQBCpm",
            "Cg1NZXNzYWdlVGFyZ2V0Eh0KGU1FU1NBR0VUQVJHRVRfVU5TUEVDSUZJRUQQ",
            "ABIaChZNRVNTQUdFVEFSR0VUX0xPR19GSUxFEAESGgoWTUVTU0FHRVRBUkdF",
            "VF9MT0dfVklFVxACKq4BChtSZXF1ZXN0U2ltdWxhdG9yUmVxdWVzdEtpbmQS",
            "KwonUkVRVUVTVFNJTVVMQVRPUlJFUVVFU1RLSU5EX1VOU1BFQ0lGSUVEEAAS",
            "OAo0UkVRVUVTVFNJTVVMQVRPUlJFUVVFU1RLSU5EX1BSRVBBUkVfRk9SX0xP",
            "Q0FMX0NMSUVOVBABEigKJFJFUVVFU1RTSU1VTEFUT1JSRVFVRVNUS0lORF9D",
            "T01QTEVURRACKrwBCh5SZXF1ZXN0U2ltdWxhdG9yUmVzcG9uc2VTdGF0dXMS",
            "LgoqUkVRVUVTVFNJTVVMQVRPUlJFU1BPTlNFU1RBVFVTX1VOU1BFQ0lGSUVE",
            "EAASPAo4UkVRVUVTVFNJTVVMQVRPUlJFU1BPTlNFU1RBVFVTX1BSRVBBUkVE",
            "X0ZPUl9MT0NBTF9DTElFTlQQARIsCihSRVFVRVNUU0lNVUxBVE9SUkVTUE9O",
            "U0VTVEFUVVNfQ09NUExFVEVEEAIyuwUKFVZlb3NDb25uZWN0aW9uU2Vydmlj",
            "ZRKpAQoQR2V0U2ltdWxhdG9ySW5mbxJELmRTUEFDRS5WZW9zLkNvbnRyYWN0",
            "cy5WZW9zQ29ubmVjdGlvblNlcnZpY2UuR2V0U2ltdWxhdG9ySW5mb1JlcXVl",
            "c3QaSy5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0Nvbm5lY3Rpb25TZXJ2",
            "aWNlLkdldFNpbXVsYXRvckluZm9TdHJlYW1SZXNwb25zZSIAMAESqQEKEFJl",
            "cXVlc3RTaW11bGF0b3ISRC5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0Nv",
            "bm5lY3Rpb25TZXJ2aWNlLlJlcXVlc3RTaW11bGF0b3JSZXF1ZXN0GksuZFNQ",
            "QUNFLlZlb3MuQ29udHJhY3RzLlZlb3NDb25uZWN0aW9uU2VydmljZS5SZXF1",
            "ZXN0U2ltdWxhdG9yU3RyZWFtUmVzcG9uc2UiADABEqwBChFTaHV0ZG93blNp",
            "bXVsYXRvchJFLmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zQ29ubmVjdGlv",
            "blNlcnZpY2UuU2h1dGRvd25TaW11bGF0b3JSZXF1ZXN0GkwuZFNQQUNFLlZl",
            "b3MuQ29udHJhY3RzLlZlb3NDb25uZWN0aW9uU2VydmljZS5TaHV0ZG93blNp",
            "bXVsYXRvclN0cmVhbVJlc3BvbnNlIgAwARKaAQoQU2ltdWxhdG9yU2Vzc2lv",
            "bhI/LmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zQ29ubmVjdGlvblNlcnZp",
            "Y2UuU2ltdWxhdG9yVG9TZXJ2aWNlGj8uZFNQQUNFLlZlb3MuQ29udHJhY3Rz",
            "LlZlb3NDb25uZWN0aW9uU2VydmljZS5TZXJ2aWNlVG9TaW11bGF0b3IiACgB",
            "MAFCLqoCK2RTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zQ29ubmVjdGlvblNl",
            "cnZpY2ViBnByb3RvMw=="));
      // FromGeneratedCode parses the bytes and attaches the CLR type information. The empty array
      // passes no dependency descriptors, so the schema can only resolve types it defines itself.
      // The outer GeneratedClrTypeInfo lists five enum types, then null for extensions, then
      // twenty message entries. These are matched by position to the schema's enums and messages,
      // so this order must follow the schema's declaration order. Each message entry gives its
      // type, its static Parser, its property names in field order and any oneof names. For
      // example, ShutdownResponse lists the single name Fault, which binds to that message's first
      // field.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::torneTec.Veos.Contracts.VeosConnectionService.FaultKind), typeof(global::torneTec.Veos.Contracts.VeosConnectionService.MessageSeverity), typeof(global::torneTec.Veos.Contracts.VeosConnectionService.MessageTarget), typeof(global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorRequestKind), typeof(global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorResponseStatus), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.Client), global::torneTec.Veos.Contracts.VeosConnectionService.Client.Parser, new[]{ "HostName", "ProcessId", "ProcessName", "UserName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.Fault), global::torneTec.Veos.Contracts.VeosConnectionService.Fault.Parser, new[]{ "Message", "Kind" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoRequest), global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoRequest.Parser, new[]{ "Client", "Version" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoResponse), global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoResponse.Parser, new[]{ "Fault", "SimulatorInfo" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoStreamResponse), global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoStreamResponse.Parser, new[]{ "Response", "Message" }, new[]{ "Response" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.Message), global::torneTec.Veos.Contracts.VeosConnectionService.Message.Parser, new[]{ "ModuleName", "Severity", "Target", "Text" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorRequest), global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorRequest.Parser, new[]{ "Client", "Version", "Kind" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorResponse), global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorResponse.Parser, new[]{ "Fault", "Port", "Status" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorStreamResponse), global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorStreamResponse.Parser, new[]{ "Response", "Message" }, new[]{ "Response" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownRequest), global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownRequest.Parser, new[]{ "Requester", "IgnoreAccessRestriction", "NewVersion" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownResponse), global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownResponse.Parser, new[]{ "Fault" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorRequest), global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorRequest.Parser, new[]{ "Client", "IgnoreAccessRestriction" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorResponse), global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorResponse.Parser, new[]{ "Fault" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorStreamResponse), global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorStreamResponse.Parser, new[]{ "Response", "Message" }, new[]{ "Response" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.SimulatorInfo), global::torneTec.Veos.Contracts.VeosConnectionService.SimulatorInfo.Parser, new[]{ "HostName", "RootDirectoryPath", "ExecutablePath", "Version", "SimulatorPort", "IsRemoteAccessEnabled" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.SimulatorStarted), global::torneTec.Veos.Contracts.VeosConnectionService.SimulatorStarted.Parser, new[]{ "SimulatorInfo" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.SimulatorToService), global::torneTec.Veos.Contracts.VeosConnectionService.SimulatorToService.Parser, new[]{ "SimulatorStarted", "ShutdownResponse" }, new[]{ "Message" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.ServiceToSimulator), global::torneTec.Veos.Contracts.VeosConnectionService.ServiceToSimulator.Parser, new[]{ "ShutdownRequest" }, new[]{ "Message" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.BroadcastRequest), global::torneTec.Veos.Contracts.VeosConnectionService.BroadcastRequest.Parser, new[]{ "Client" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosConnectionService.BroadcastResponse), global::torneTec.Veos.Contracts.VeosConnectionService.BroadcastResponse.Parser, new[]{ "SimulatorInfos" }, null, null, null, null)
          }));
    }
    #endregion
  }
}
