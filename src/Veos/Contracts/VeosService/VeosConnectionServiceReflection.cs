/*
 * Builds, once per process, a protobuf file descriptor and links each message it describes to the
 * matching C# class, parser and property names. The static constructor first decodes an embedded
 * Base64 text into serialized descriptor bytes. It then passes those bytes to
 * FileDescriptor.FromGeneratedCode together with a table that registers one enum and twenty
 * message types. Callers reach the result only through the Descriptor property, so the first
 * access runs the whole construction. Later accesses reuse the same instance, because nothing here
 * reassigns the field after the constructor finishes.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace torneTec.Veos.Contracts.VeosService {

  /// <summary>Holder for reflection information generated from VeosConnectionService.proto</summary>
  internal static class VeosConnectionServiceReflection {

    #region Descriptor
    /// <summary>File descriptor for VeosConnectionService.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The first read of this property triggers the static constructor. The runtime runs a type's
      // static constructor at most once and makes other threads wait until it completes, so every
      // caller sees the same fully built descriptor. The getter returns that cached instance and
      // never rebuilds it, so repeated reads are cheap.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only inside the static constructor and private, so no outside code can replace it.
    /// If construction throws, the type becomes unusable, and every later access to Descriptor
    /// raises a TypeInitializationException instead of returning a null or partly built descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The two steps must run in this order: the bytes are decoded before the descriptor is built
    /// from them. The type table in the second step must list the messages in the same order as the
    /// decoded descriptor declares them, because FromGeneratedCode pairs descriptor entries with C#
    /// types by position. A reordered or missing entry would bind a message to the wrong class,
    /// parser or property names.
    /// </summary>
    static VeosConnectionServiceReflection() {
      // The Base64 text is split into chunks that string.Concat joins back without separators,
      // giving one continuous Base64 string. Convert.FromBase64String throws a FormatException if
      // any character falls outside the Base64 alphabet or the padding is invalid, which fails the
      // whole type initialiser. Because of that, chunks can be re-wrapped freely, but their
      // characters must stay exactly as they are. The decoded bytes are the serialized descriptor
      // that the next statement parses.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtWZW9zQ29ubmVjdGlvblNlcnZpY2UucHJvdG8SK2RTUEFDRS5WZW9zLkNv",
            "bnRyYWN0cy5WZW9zQ29ubmVjdGlvblNlcnZpY2UiWAoGQ2xpZW50EhEKCWhv",
            "c3RfbmFtZRgBIAEoCRISCgpwcm9jZXNzX2lkGAIgASgFEhQKDHByb2Nlc3Nf",
            "bmFtZRgDIAEoCRIRCgl1c2VyX25hbWUYBCABKAkitwEKBUZhdWx0Eg8KB21l",
            "c3NhZ2UYASABKAkSRQoEdHlwZRgCIAEoDjI3LmRTUEFDRS5WZW9zLkNvbnRy",
            "YWN0cy5WZW9zQ29ubmVjdGlvblNlcnZpY2UuRmF1bHQuS2luZCJWCgRLaW5k",
            "EhQKEEtpbmRfVU5TUEVDSUZJRUQQABILCgdLaW5kX09LEAESDgoKS2luZF9F",
            "UlJPUhACEhsKF0tpbmRfQUNDRVNTX1JFU1RSSUNUSU9OEAMibwoXR2V0U2lt",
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
            "jQMKB01lc3NhZ2USEwoLbW9kdWxlX25hbWUYASABKAkSTwoIc2V2ZXJpdHkY",
            "AiABKA4yPS5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0Nvbm5lY3Rpb25T",
            "ZXJ2aWNlLk1lc3NhZ2UuU2V2ZXJpdHkSSwoGdGFyZ2V0GAMgASgOMjsuZFNQ",
            "QUNFLlZlb3MuQ29udHJhY3RzLlZlb3NDb25uZWN0aW9uU2VydmljZS5NZXNz",
            "YWdlLlRhcmdldBIMCgR0ZXh0GAQgASgJInUKCFNldmVyaXR5EhgKFFNldmVy",
            "aXR5X1VOU1BFQ0lGSUVEEAASEQoNU2V2ZXJpdHlfSU5GTxABEhQKEFNldmVy",
            "aXR5X1dBUk5JTkcQAhISCg5TZXZlcml0eV9FUlJPUhADEhIKDlNldmVyaXR5",
            "X1RSQUNFEAQiSgoGVGFyZ2V0EhYKElRhcmdldF9VTlNQRUNJRklFRBAAEhMK",
            "D1RhcmdldF9MT0dfRklMRRABEhMKD1RhcmdldF9MT0dfVklFVxACIm8KF1Jl",
            "cXVlc3RTaW11bGF0b3JSZXF1ZXN0EkMKBmNsaWVudBgBIAEoCzIzLmRTUEFD",
            "RS5WZW9zLkNvbnRyYWN0cy5WZW9zQ29ubmVjdGlvblNlcnZpY2UuQ2xpZW50",
            "Eg8KB3ZlcnNpb24YAiABKAkiawoYUmVxdWVzdFNpbXVsYXRvclJlc3BvbnNl",
            "EkEKBWZhdWx0GAEgASgLMjIuZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZlb3ND",
            "b25uZWN0aW9uU2VydmljZS5GYXVsdBIMCgRwb3J0GAIgASgFItABCh5SZXF1",
            "ZXN0U2ltdWxhdG9yU3RyZWFtUmVzcG9uc2USWQoIcmVzcG9uc2UYASABKAsy",
            "RS5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0Nvbm5lY3Rpb25TZXJ2aWNl",
            "LlJlcXVlc3RTaW11bGF0b3JSZXNwb25zZUgAEkcKB21lc3NhZ2UYAiABKAsy",
            "NC5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0Nvbm5lY3Rpb25TZXJ2aWNl",
            "Lk1lc3NhZ2VIAEIKCghSZXNwb25zZSJaCg9TaHV0ZG93blJlcXVlc3QSEQoJ",
            "cmVxdWVzdGVyGAEgASgJEh8KF2lnbm9yZUFjY2Vzc1Jlc3RyaWN0aW9uGAIg",
            "ASgIEhMKC25ld192ZXJzaW9uGAMgASgJIlUKEFNodXRkb3duUmVzcG9uc2US",
            "QQoFZmF1bHQYASABKAsyMi5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0Nv",
            "bm5lY3Rpb25TZXJ2aWNlLkZhdWx0IoABChhTaHV0ZG93blNpbXVsYXRvclJl",
            "cXVlc3QSQwoGY2xpZW50GAEgASgLMjMuZFNQQUNFLlZlb3MuQ29udHJhY3Rz",
            "LlZlb3NDb25uZWN0aW9uU2VydmljZS5DbGllbnQSHwoXaWdub3JlQWNjZXNz",
            "UmVzdHJpY3Rpb24YAiABKAgiXgoZU2h1dGRvd25TaW11bGF0b3JSZXNwb25z",
            "ZRJBCgVmYXVsdBgBIAEoCzIyLmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9z",
            "Q29ubmVjdGlvblNlcnZpY2UuRmF1bHQi0gEKH1NodXRkb3duU2ltdWxhdG9y",
            "U3RyZWFtUmVzcG9uc2USWgoIcmVzcG9uc2UYASABKAsyRi5kU1BBQ0UuVmVv",
            "cy5Db250cmFjdHMuVmVvc0Nvbm5lY3Rpb25TZXJ2aWNlLlNodXRkb3duU2lt",
            "dWxhdG9yUmVzcG9uc2VIABJHCgdtZXNzYWdlGAIgASgLMjQuZFNQQUNFLlZl",
            "b3MuQ29udHJhY3RzLlZlb3NDb25uZWN0aW9uU2VydmljZS5NZXNzYWdlSABC",
            "CgoIUmVzcG9uc2UirAEKDVNpbXVsYXRvckluZm8SEQoJaG9zdF9uYW1lGAEg",
            "ASgJEhsKE3Jvb3RfZGlyZWN0b3J5X3BhdGgYAiABKAkSFwoPZXhlY3V0YWJs",
            "ZV9wYXRoGAMgASgJEg8KB3ZlcnNpb24YBCABKAkSIgoac2ltdWxhdG9yX3Nl",
            "cnZpY2VfdGNwX3BvcnQYBSABKAUSHQoVcmVtb3RlX2FjY2Vzc19lbmFibGVk",
            "GAYgASgIImYKEFNpbXVsYXRvclN0YXJ0ZWQSUgoOc2ltdWxhdG9yX2luZm8Y",
            "ASABKAsyOi5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0Nvbm5lY3Rpb25T",
            "ZXJ2aWNlLlNpbXVsYXRvckluZm8i1wEKElNpbXVsYXRvclRvU2VydmljZRJa",
            "ChFzaW11bGF0b3Jfc3RhcnRlZBgBIAEoCzI9LmRTUEFDRS5WZW9zLkNvbnRy",
            "YWN0cy5WZW9zQ29ubmVjdGlvblNlcnZpY2UuU2ltdWxhdG9yU3RhcnRlZEgA",
            "EloKEXNodXRkb3duX3Jlc3BvbnNlGAIgASgLMj0uZFNQQUNFLlZlb3MuQ29u",
            "dHJhY3RzLlZlb3NDb25uZWN0aW9uU2VydmljZS5TaHV0ZG93blJlc3BvbnNl",
            "SABCCQoHbWVzc2FnZSJ5ChJTZXJ2aWNlVG9TaW11bGF0b3ISWAoQc2h1dGRv",
            "d25fcmVxdWVzdBgBIAEoCzI8LmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9z",
            "Q29ubmVjdGlvblNlcnZpY2UuU2h1dGRvd25SZXF1ZXN0SABCCQoHbWVzc2Fn",
            "ZSJXChBCcm9hZGNhc3RSZXF1ZXN0EkMKBmNsaWVudBgBIAEoCzIzLmRTUEFD",
            "RS5WZW9zLkNvbnRyYWN0cy5WZW9zQ29ubmVjdGlvblNlcnZpY2UuQ2xpZW50",
            "ImgKEUJyb2FkY2FzdFJlc3BvbnNlElMKD3NpbXVsYXRvcl9pbmZvcxgBIAMo",
            "CzI6LmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zQ29ubmVjdGlvblNlcnZp",
            "Y2UuU2ltdWxhdG9ySW5mbyqBAQoMU2h1dGRvd25LaW5kEhwKGFNodXRkb3du",
            "S2luZF9VTlNQRUNJRklFRBAAEikKJVNodXRkb3duS2luZF9SZXNwZWN0QWNj",
            "ZXNzUmVzdHJpY3Rpb24QARIoCiRTaHV0ZG93bktpbmRfSWdub3JlQWNjZXNz",
            "UmVzdHJpY3Rpb24QAjK7BQoVVmVvc0Nvbm5lY3Rpb25TZXJ2aWNlEqkBChBH",
            "ZXRTaW11bGF0b3JJbmZvEkQuZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZlb3ND",
            "b25uZWN0aW9uU2VydmljZS5HZXRTaW11bGF0b3JJbmZvUmVxdWVzdBpLLmRT",
            "UEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zQ29ubmVjdGlvblNlcnZpY2UuR2V0",
            "U2ltdWxhdG9ySW5mb1N0cmVhbVJlc3BvbnNlIgAwARKpAQoQUmVxdWVzdFNp",
            "bXVsYXRvchJELmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zQ29ubmVjdGlv",
            "blNlcnZpY2UuUmVxdWVzdFNpbXVsYXRvclJlcXVlc3QaSy5kU1BBQ0UuVmVv",
            "cy5Db250cmFjdHMuVmVvc0Nvbm5lY3Rpb25TZXJ2aWNlLlJlcXVlc3RTaW11",
            "bGF0b3JTdHJlYW1SZXNwb25zZSIAMAESrAEKEVNodXRkb3duU2ltdWxhdG9y",
            "EkUuZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZlb3NDb25uZWN0aW9uU2Vydmlj",
            "ZS5TaHV0ZG93blNpbXVsYXRvclJlcXVlc3QaTC5kU1BBQ0UuVmVvcy5Db250",
            "cmFjdHMuVmVvc0Nvbm5lY3Rpb25TZXJ2aWNlLlNodXRkb3duU2ltdWxhdG9y",
            "U3RyZWFtUmVzcG9uc2UiADABEpoBChBTaW11bGF0b3JTZXNzaW9uEj8uZFNQ",
            "QUNFLlZlb3MuQ29udHJhY3RzLlZlb3NDb25uZWN0aW9uU2VydmljZS5TaW11",
            "bGF0b3JUb1NlcnZpY2UaPy5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0Nv",
            "bm5lY3Rpb25TZXJ2aWNlLlNlcnZpY2VUb1NpbXVsYXRvciIAKAEwAUIkqgIh",
            "ZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZlb3NTZXJ2aWNlYgZwcm90bzM="));
      // The empty array means this descriptor depends on no other descriptor file. The table
      // registers the top-level enum ShutdownKind and twenty messages. Each entry gives the class,
      // its parser, its property names in declaration order, its oneof group names, its nested
      // enums and its nested messages, with null where there are none.
      // GetSimulatorInfoStreamResponse, RequestSimulatorStreamResponse and
      // ShutdownSimulatorStreamResponse each hold Response and Message in one oneof called
      // Response, so setting one clears the other. SimulatorToService and ServiceToSimulator use a
      // oneof called Message. Fault nests Kind, and Message nests Severity and Target.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::torneTec.Veos.Contracts.VeosService.ShutdownKind), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.Client), global::torneTec.Veos.Contracts.VeosService.Client.Parser, new[]{ "HostName", "ProcessId", "ProcessName", "UserName" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.Fault), global::torneTec.Veos.Contracts.VeosService.Fault.Parser, new[]{ "Message", "Type" }, null, new[]{ typeof(global::torneTec.Veos.Contracts.VeosService.Fault.Types.Kind) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.GetSimulatorInfoRequest), global::torneTec.Veos.Contracts.VeosService.GetSimulatorInfoRequest.Parser, new[]{ "Client", "Version" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.GetSimulatorInfoResponse), global::torneTec.Veos.Contracts.VeosService.GetSimulatorInfoResponse.Parser, new[]{ "Fault", "SimulatorInfo" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.GetSimulatorInfoStreamResponse), global::torneTec.Veos.Contracts.VeosService.GetSimulatorInfoStreamResponse.Parser, new[]{ "Response", "Message" }, new[]{ "Response" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.Message), global::torneTec.Veos.Contracts.VeosService.Message.Parser, new[]{ "ModuleName", "Severity", "Target", "Text" }, null, new[]{ typeof(global::torneTec.Veos.Contracts.VeosService.Message.Types.Severity), typeof(global::torneTec.Veos.Contracts.VeosService.Message.Types.Target) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.RequestSimulatorRequest), global::torneTec.Veos.Contracts.VeosService.RequestSimulatorRequest.Parser, new[]{ "Client", "Version" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.RequestSimulatorResponse), global::torneTec.Veos.Contracts.VeosService.RequestSimulatorResponse.Parser, new[]{ "Fault", "Port" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.RequestSimulatorStreamResponse), global::torneTec.Veos.Contracts.VeosService.RequestSimulatorStreamResponse.Parser, new[]{ "Response", "Message" }, new[]{ "Response" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.ShutdownRequest), global::torneTec.Veos.Contracts.VeosService.ShutdownRequest.Parser, new[]{ "Requester", "IgnoreAccessRestriction", "NewVersion" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.ShutdownResponse), global::torneTec.Veos.Contracts.VeosService.ShutdownResponse.Parser, new[]{ "Fault" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.ShutdownSimulatorRequest), global::torneTec.Veos.Contracts.VeosService.ShutdownSimulatorRequest.Parser, new[]{ "Client", "IgnoreAccessRestriction" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.ShutdownSimulatorResponse), global::torneTec.Veos.Contracts.VeosService.ShutdownSimulatorResponse.Parser, new[]{ "Fault" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.ShutdownSimulatorStreamResponse), global::torneTec.Veos.Contracts.VeosService.ShutdownSimulatorStreamResponse.Parser, new[]{ "Response", "Message" }, new[]{ "Response" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.SimulatorInfo), global::torneTec.Veos.Contracts.VeosService.SimulatorInfo.Parser, new[]{ "HostName", "RootDirectoryPath", "ExecutablePath", "Version", "SimulatorServiceTcpPort", "RemoteAccessEnabled" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.SimulatorStarted), global::torneTec.Veos.Contracts.VeosService.SimulatorStarted.Parser, new[]{ "SimulatorInfo" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.SimulatorToService), global::torneTec.Veos.Contracts.VeosService.SimulatorToService.Parser, new[]{ "SimulatorStarted", "ShutdownResponse" }, new[]{ "Message" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.ServiceToSimulator), global::torneTec.Veos.Contracts.VeosService.ServiceToSimulator.Parser, new[]{ "ShutdownRequest" }, new[]{ "Message" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.BroadcastRequest), global::torneTec.Veos.Contracts.VeosService.BroadcastRequest.Parser, new[]{ "Client" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosService.BroadcastResponse), global::torneTec.Veos.Contracts.VeosService.BroadcastResponse.Parser, new[]{ "SimulatorInfos" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
