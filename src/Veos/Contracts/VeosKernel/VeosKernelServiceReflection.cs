#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace torneTec.Veos.Contracts.VeosKernel {

  /// <summary>Holder for reflection information generated from VeosKernelService.proto</summary>
  internal static class VeosKernelServiceReflection {
    #region Descriptor

    /// <summary>
    /// Backing store for the descriptor. It is written only in the static constructor below.
    /// Because C# runs a static constructor before any static member is first accessed, no caller
    /// can read this field while it is still null. It is never reassigned afterwards, so every
    /// reader in the process shares the same descriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    /// <summary>
    /// Entry point for reflection over the contract. The returned FileDescriptor lists the enums
    /// and messages bound in the static constructor, together with their fields and oneofs. It also
    /// exposes the Duration and Timestamp descriptors as dependencies, so reflection can follow
    /// fields that use those well-known types. Code that inspects or dynamically builds these
    /// messages, such as JSON formatting or generic field walking, resolves types through this
    /// object rather than through the CLR types directly.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // Does no work of its own. The first read of this getter, or of any other static member,
      // triggers the static constructor. If that constructor throws, for example because the
      // encoded schema and the type table disagree, the runtime raises
      // TypeInitializationException. That failure then repeats on every later access for the life
      // of the process, so a broken table makes the whole contract unusable rather than failing
      // for one message.
      get { return descriptor; }
    }

    /// <summary>
    /// Runs exactly once per process, and the runtime serializes it across threads, so concurrent
    /// first readers of Descriptor all see the same fully built object. While the arguments below
    /// are evaluated, reading DurationReflection.Descriptor and TimestampReflection.Descriptor runs
    /// those types' own static initialization first. As a result, the dependency descriptors always
    /// exist before this file's descriptor is linked against them.
    /// </summary>
    static VeosKernelServiceReflection() {
      // FromGeneratedCode parses the decoded bytes as a serialized file descriptor and resolves
      // its imports against the dependency array. It then pairs each enum and message descriptor
      // with the matching CLR type by position, and binds fields to CLR properties by the exact
      // names given. Entries must therefore follow the declaration order of the encoded schema:
      // here Continuing precedes Continued and Unloaded precedes Unloading, so the order is not
      // alphabetical. A renamed property, a reordered entry or a missing type fails when the
      // descriptor is built. Nested types show the same pairing: ApplicationProcessSetting
      // declares a Setting oneof and a nested StringList holding Items, and InitializeRequest
      // declares a oneof named Oneof over Metadata and Bytes, with a nested Metadata carrying
      // Client and OsaFilePath. SimulationSetting and SimulationSettings share property names, but
      // only the singular declares a Setting oneof. The three Ping types pass null property lists
      // because they carry no fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(
          System.Convert.FromBase64String(
              "ChdWZW9zS2VybmVsU2VydmljZS5wcm90bxIgZFNQQUNFLlZlb3MuQ29udHJh" +
              "Y3RzLlZlb3NLZXJuZWwaHmdvb2dsZS9wcm90b2J1Zi9kdXJhdGlvbi5wcm90" +
              "bxofZ29vZ2xlL3Byb3RvYnVmL3RpbWVzdGFtcC5wcm90byKxAwoSQXBwbGlj" +
              "YXRpb25Qcm9jZXNzEhYKDmFwcGxpY2F0aW9uX2lkGAEgASgNEg4KBmF1dGhv" +
              "chgCIAEoCRI6ChZjcmVhdGlvbl9kYXRlX3RpbWVfdXRjGAMgASgLMhouZ29v" +
              "Z2xlLnByb3RvYnVmLlRpbWVzdGFtcBIcChRjdXN0b21fc3RvcF9jb21tYW5k" +
              "cxgEIAMoCRITCgtkZXNjcmlwdGlvbhgFIAEoCRINCgVkcmlmdBgGIAEoARJN" +
              "CghmZWF0dXJlcxgHIAMoCzI7LmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9z" +
              "S2VybmVsLkFwcGxpY2F0aW9uUHJvY2Vzc0ZlYXR1cmUSDAoEaGFzaBgIIAEo" +
              "CRIKCgJpZBgJIAEoCRIMCgRuYW1lGAogASgJEhcKD25vcm1hbGl6ZWRfbmFt" +
              "ZRgLIAEoCRIdChVvZmZzZXRfaW5fbmFub3NlY29uZHMYDCABKAMSRgoEdHlw" +
              "ZRgNIAEoDjI4LmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLkFw" +
              "cGxpY2F0aW9uUHJvY2Vzc1R5cGUiNwoZQXBwbGljYXRpb25Qcm9jZXNzRmVh" +
              "dHVyZRILCgNrZXkYASABKAkSDQoFdmFsdWUYAiABKAki9QEKGUFwcGxpY2F0" +
              "aW9uUHJvY2Vzc1NldHRpbmcSFgoOYXBwbGljYXRpb25faWQYASABKA0SDwoF" +
              "ZHJpZnQYAiABKAFIABIfChVvZmZzZXRfaW5fbmFub3NlY29uZHMYAyABKANI" +
              "ABJmChRjdXN0b21fc3RvcF9jb21tYW5kcxgEIAEoCzJGLmRTUEFDRS5WZW9z" +
              "LkNvbnRyYWN0cy5WZW9zS2VybmVsLkFwcGxpY2F0aW9uUHJvY2Vzc1NldHRp" +
              "bmcuU3RyaW5nTGlzdEgAGhsKClN0cmluZ0xpc3QSDQoFaXRlbXMYASADKAlC" +
              "CQoHU2V0dGluZyKEAQogQXBwbGljYXRpb25Qcm9jZXNzU2V0dGluZ0NoYW5n" +
              "ZWQSYAobYXBwbGljYXRpb25fcHJvY2Vzc19zZXR0aW5nGAEgASgLMjsuZFNQ" +
              "QUNFLlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWwuQXBwbGljYXRpb25Qcm9j" +
              "ZXNzU2V0dGluZyJrCgZDbGllbnQSEQoJaG9zdF9uYW1lGAEgASgJEhIKCnBy" +
              "b2Nlc3NfaWQYAiABKAUSFAoMcHJvY2Vzc19uYW1lGAMgASgJEhEKCXVzZXJf" +
              "bmFtZRgEIAEoCRIRCgljbGllbnRfaWQYBSABKAkidAoOQ29ubmVjdFJlcXVl" +
              "c3QSOAoGY2xpZW50GAEgASgLMiguZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZl" +
              "b3NLZXJuZWwuQ2xpZW50EigKIHJlY2VpdmVfcGVyaW9kaWNfc2ltdWxhdGlv" +
              "bl90aW1lGAIgASgIIoYDCg9Db25uZWN0UmVzcG9uc2USNgoFZmF1bHQYASAB" +
              "KAsyJy5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0tlcm5lbC5GYXVsdBJX" +
              "ChZleGVjdXRhYmxlX2FwcGxpY2F0aW9uGAIgASgLMjcuZFNQQUNFLlZlb3Mu" +
              "Q29udHJhY3RzLlZlb3NLZXJuZWwuRXhlY3V0YWJsZUFwcGxpY2F0aW9uEkoK" +
              "EHZlb3Nfa2VybmVsX2luZm8YAyABKAsyMC5kU1BBQ0UuVmVvcy5Db250cmFj" +
              "dHMuVmVvc0tlcm5lbC5WZW9zS2VybmVsSW5mbxJRChNzaW11bGF0aW9uX3Nl" +
              "dHRpbmdzGAQgASgLMjQuZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZlb3NLZXJu" +
              "ZWwuU2ltdWxhdGlvblNldHRpbmdzEkMKBXN0YXRlGAUgASgOMjQuZFNQQUNF" +
              "LlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWwuU2ltdWxhdG9yU3RhdGVUeXBl" +
              "IrcMChVDb25uZWN0U3RyZWFtUmVzcG9uc2USTQoQY29ubmVjdF9yZXNwb25z" +
              "ZRgBIAEoCzIxLmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLkNv" +
              "bm5lY3RSZXNwb25zZUgAEkQKC2luaXRpYWxpemVkGAIgASgLMi0uZFNQQUNF" +
              "LlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWwuSW5pdGlhbGl6ZWRIABI6CgZs" +
              "b2FkZWQYAyABKAsyKC5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0tlcm5l" +
              "bC5Mb2FkZWRIABI+Cgh1bmxvYWRlZBgEIAEoCzIqLmRTUEFDRS5WZW9zLkNv" +
              "bnRyYWN0cy5WZW9zS2VybmVsLlVubG9hZGVkSAASPAoHc3RhcnRlZBgFIAEo" +
              "CzIpLmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLlN0YXJ0ZWRI" +
              "ABI8CgdzdG9wcGVkGAYgASgLMikuZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZl" +
              "b3NLZXJuZWwuU3RvcHBlZEgAEjoKBnBhdXNlZBgHIAEoCzIoLmRTUEFDRS5W" +
              "ZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLlBhdXNlZEgAEkAKCWNvbnRpbnVl" +
              "ZBgIIAEoCzIrLmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLkNv" +
              "bnRpbnVlZEgAEkIKCnRlcm1pbmF0ZWQYCSABKAsyLC5kU1BBQ0UuVmVvcy5D" +
              "b250cmFjdHMuVmVvc0tlcm5lbC5UZXJtaW5hdGVkSAASYAoac2ltdWxhdGlv" +
              "bl9zZXR0aW5nX2NoYW5nZWQYCiABKAsyOi5kU1BBQ0UuVmVvcy5Db250cmFj" +
              "dHMuVmVvc0tlcm5lbC5TaW11bGF0aW9uU2V0dGluZ0NoYW5nZWRIABJxCiNh" +
              "cHBsaWNhdGlvbl9wcm9jZXNzX3NldHRpbmdfY2hhbmdlZBgLIAEoCzJCLmRT" +
              "UEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLkFwcGxpY2F0aW9uUHJv" +
              "Y2Vzc1NldHRpbmdDaGFuZ2VkSAASPAoHbWVzc2FnZRgMIAEoCzIpLmRTUEFD" +
              "RS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLk1lc3NhZ2VIABIoCh5zaW11" +
              "bGF0aW9uX3RpbWVfaW5fbmFub3NlY29uZHMYDSABKANIABJGCgxpbml0aWFs" +
              "aXppbmcYDiABKAsyLi5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0tlcm5l" +
              "bC5Jbml0aWFsaXppbmdIABI8Cgdsb2FkaW5nGA8gASgLMikuZFNQQUNFLlZl" +
              "b3MuQ29udHJhY3RzLlZlb3NLZXJuZWwuTG9hZGluZ0gAEkAKCXVubG9hZGlu" +
              "ZxgQIAEoCzIrLmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLlVu" +
              "bG9hZGluZ0gAEj4KCHN0YXJ0aW5nGBEgASgLMiouZFNQQUNFLlZlb3MuQ29u" +
              "dHJhY3RzLlZlb3NLZXJuZWwuU3RhcnRpbmdIABI+CghzdG9wcGluZxgSIAEo" +
              "CzIqLmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLlN0b3BwaW5n" +
              "SAASPAoHcGF1c2luZxgTIAEoCzIpLmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5W" +
              "ZW9zS2VybmVsLlBhdXNpbmdIABJCCgpjb250aW51aW5nGBQgASgLMiwuZFNQ" +
              "QUNFLlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWwuQ29udGludWluZ0gAEkQK" +
              "C3Rlcm1pbmF0aW5nGBUgASgLMi0uZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZl" +
              "b3NLZXJuZWwuVGVybWluYXRpbmdIABI2CgRmaWxlGBYgASgLMiYuZFNQQUNF" +
              "LlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWwuRmlsZUgAEj4KBHBpbmcYFyAB" +
              "KAsyLi5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0tlcm5lbC5QaW5nQ2Fs" +
              "bGJhY2tIAEIKCghSZXNwb25zZSI0CgpDb250aW51aW5nEiYKHnNpbXVsYXRp" +
              "b25fdGltZV9pbl9uYW5vc2Vjb25kcxgBIAEoAyIzCglDb250aW51ZWQSJgoe" +
              "c2ltdWxhdGlvbl90aW1lX2luX25hbm9zZWNvbmRzGAEgASgDIk0KEURpc2Nv" +
              "bm5lY3RSZXF1ZXN0EjgKBmNsaWVudBgBIAEoCzIoLmRTUEFDRS5WZW9zLkNv" +
              "bnRyYWN0cy5WZW9zS2VybmVsLkNsaWVudCJMChJEaXNjb25uZWN0UmVzcG9u" +
              "c2USNgoFZmF1bHQYASABKAsyJy5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVv" +
              "c0tlcm5lbC5GYXVsdCKIAgoVRXhlY3V0YWJsZUFwcGxpY2F0aW9uElMKFWFw" +
              "cGxpY2F0aW9uX3Byb2Nlc3NlcxgBIAMoCzI0LmRTUEFDRS5WZW9zLkNvbnRy" +
              "YWN0cy5WZW9zS2VybmVsLkFwcGxpY2F0aW9uUHJvY2VzcxIOCgZhdXRob3IY" +
              "AiABKAkSOgoWY3JlYXRpb25fZGF0ZV90aW1lX3V0YxgDIAEoCzIaLmdvb2ds" +
              "ZS5wcm90b2J1Zi5UaW1lc3RhbXASEwoLZGVzY3JpcHRpb24YBCABKAkSEQoJ" +
              "ZmlsZV9wYXRoGAUgASgJEgwKBGhhc2gYBiABKAkSCgoCaWQYByABKAkSDAoE" +
              "bmFtZRgIIAEoCSJTCgVGYXVsdBIPCgdtZXNzYWdlGAEgASgJEjkKBHR5cGUY" +
              "AiABKA4yKy5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0tlcm5lbC5GYXVs" +
              "dFR5cGUi3AEKBEZpbGUSRQoNcHJvdG9jb2xfdHlwZRgBIAEoDjIuLmRTUEFD" +
              "RS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLlByb3RvY29sVHlwZRIMCgRw" +
              "b3J0GAIgASgFEj0KCWZpbGVfdHlwZRgDIAEoDjIqLmRTUEFDRS5WZW9zLkNv" +
              "bnRyYWN0cy5WZW9zS2VybmVsLkZpbGVUeXBlEiEKGXJlbGF0aXZlX3NlcnZl" +
              "cl9maWxlX3BhdGgYBCABKAkSHQoVZnVsbF9zZXJ2ZXJfZmlsZV9wYXRoGAUg" +
              "ASgJIkoKDkdldEluZm9SZXF1ZXN0EjgKBmNsaWVudBgBIAEoCzIoLmRTUEFD" +
              "RS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLkNsaWVudCKVAQoPR2V0SW5m" +
              "b1Jlc3BvbnNlEjYKBWZhdWx0GAEgASgLMicuZFNQQUNFLlZlb3MuQ29udHJh" +
              "Y3RzLlZlb3NLZXJuZWwuRmF1bHQSSgoQdmVvc19rZXJuZWxfaW5mbxgCIAEo" +
              "CzIwLmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLlZlb3NLZXJu" +
              "ZWxJbmZvIiUKDEluaXRpYWxpemluZxIVCg1vc2FfZmlsZV9uYW1lGAEgASgJ" +
              "ImYKC0luaXRpYWxpemVkElcKFmV4ZWN1dGFibGVfYXBwbGljYXRpb24YASAB" +
              "KAsyNy5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0tlcm5lbC5FeGVjdXRh" +
              "YmxlQXBwbGljYXRpb24i3AEKEUluaXRpYWxpemVSZXF1ZXN0ElAKCG1ldGFk" +
              "YXRhGAEgASgLMjwuZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWwu" +
              "SW5pdGlhbGl6ZVJlcXVlc3QuTWV0YWRhdGFIABIPCgVieXRlcxgCIAEoDEgA" +
              "GlsKCE1ldGFkYXRhEjgKBmNsaWVudBgBIAEoCzIoLmRTUEFDRS5WZW9zLkNv" +
              "bnRyYWN0cy5WZW9zS2VybmVsLkNsaWVudBIVCg1vc2FfZmlsZV9wYXRoGAIg" +
              "ASgJQgcKBU9uZW9mIqUBChJJbml0aWFsaXplUmVzcG9uc2USNgoFZmF1bHQY" +
              "ASABKAsyJy5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0tlcm5lbC5GYXVs" +
              "dBJXChZleGVjdXRhYmxlX2FwcGxpY2F0aW9uGAIgASgLMjcuZFNQQUNFLlZl" +
              "b3MuQ29udHJhY3RzLlZlb3NLZXJuZWwuRXhlY3V0YWJsZUFwcGxpY2F0aW9u" +
              "IjEKB0xvYWRpbmcSJgoec2ltdWxhdGlvbl90aW1lX2luX25hbm9zZWNvbmRz" +
              "GAEgASgDIjAKBkxvYWRlZBImCh5zaW11bGF0aW9uX3RpbWVfaW5fbmFub3Nl" +
              "Y29uZHMYASABKAMiRwoLTG9hZFJlcXVlc3QSOAoGY2xpZW50GAEgASgLMigu" +
              "ZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWwuQ2xpZW50Im4KDExv" +
              "YWRSZXNwb25zZRI2CgVmYXVsdBgBIAEoCzInLmRTUEFDRS5WZW9zLkNvbnRy" +
              "YWN0cy5WZW9zS2VybmVsLkZhdWx0EiYKHnNpbXVsYXRpb25fdGltZV9pbl9u" +
              "YW5vc2Vjb25kcxgCIAEoAyL3AQoHTWVzc2FnZRITCgttb2R1bGVfbmFtZRgB" +
              "IAEoCRJHCghzZXZlcml0eRgCIAEoDjI1LmRTUEFDRS5WZW9zLkNvbnRyYWN0" +
              "cy5WZW9zS2VybmVsLk1lc3NhZ2VTZXZlcml0eVR5cGUSQwoGdGFyZ2V0GAMg" +
              "ASgOMjMuZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWwuTWVzc2Fn" +
              "ZVRhcmdldFR5cGUSDAoEdGV4dBgEIAEoCRI7CgR0eXBlGAUgASgOMi0uZFNQ" +
              "QUNFLlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWwuTWVzc2FnZVR5cGUiMQoH" +
              "UGF1c2luZxImCh5zaW11bGF0aW9uX3RpbWVfaW5fbmFub3NlY29uZHMYASAB" +
              "KAMifQoGUGF1c2VkEiYKHnNpbXVsYXRpb25fdGltZV9pbl9uYW5vc2Vjb25k" +
              "cxgBIAEoAxJLCihlbGFwc2VkX3JlYWxfdGltZV9zaW5jZV9zaW11bGF0aW9u" +
              "X3N0YXJ0GAIgASgLMhkuZ29vZ2xlLnByb3RvYnVmLkR1cmF0aW9uIkgKDFBh" +
              "dXNlUmVxdWVzdBI4CgZjbGllbnQYASABKAsyKC5kU1BBQ0UuVmVvcy5Db250" +
              "cmFjdHMuVmVvc0tlcm5lbC5DbGllbnQibwoNUGF1c2VSZXNwb25zZRI2CgVm" +
              "YXVsdBgBIAEoCzInLmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVs" +
              "LkZhdWx0EiYKHnNpbXVsYXRpb25fdGltZV9pbl9uYW5vc2Vjb25kcxgCIAEo" +
              "AyIOCgxQaW5nQ2FsbGJhY2siDQoLUGluZ1JlcXVlc3QiDgoMUGluZ1Jlc3Bv" +
              "bnNlIpoBChVTZXRBY2Nlc3NMZXZlbFJlcXVlc3QSOAoGY2xpZW50GAEgASgL" +
              "MiguZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWwuQ2xpZW50EkcK" +
              "DGFjY2Vzc19sZXZlbBgCIAEoDjIxLmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5W" +
              "ZW9zS2VybmVsLkFjY2Vzc0xldmVsVHlwZSJQChZTZXRBY2Nlc3NMZXZlbFJl" +
              "c3BvbnNlEjYKBWZhdWx0GAEgASgLMicuZFNQQUNFLlZlb3MuQ29udHJhY3Rz" +
              "LlZlb3NLZXJuZWwuRmF1bHQiwQEKI1NldEFwcGxpY2F0aW9uUHJvY2Vzc1Nl" +
              "dHRpbmdSZXF1ZXN0EjgKBmNsaWVudBgBIAEoCzIoLmRTUEFDRS5WZW9zLkNv" +
              "bnRyYWN0cy5WZW9zS2VybmVsLkNsaWVudBJgChthcHBsaWNhdGlvbl9wcm9j" +
              "ZXNzX3NldHRpbmcYAiABKAsyOy5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVv" +
              "c0tlcm5lbC5BcHBsaWNhdGlvblByb2Nlc3NTZXR0aW5nIl4KJFNldEFwcGxp" +
              "Y2F0aW9uUHJvY2Vzc1NldHRpbmdSZXNwb25zZRI2CgVmYXVsdBgBIAEoCzIn" +
              "LmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLkZhdWx0IqgBChtT" +
              "ZXRTaW11bGF0aW9uU2V0dGluZ1JlcXVlc3QSOAoGY2xpZW50GAEgASgLMigu" +
              "ZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWwuQ2xpZW50Ek8KEnNp" +
              "bXVsYXRpb25fc2V0dGluZxgCIAEoCzIzLmRTUEFDRS5WZW9zLkNvbnRyYWN0" +
              "cy5WZW9zS2VybmVsLlNpbXVsYXRpb25TZXR0aW5nIlYKHFNldFNpbXVsYXRp" +
              "b25TZXR0aW5nUmVzcG9uc2USNgoFZmF1bHQYASABKAsyJy5kU1BBQ0UuVmVv" +
              "cy5Db250cmFjdHMuVmVvc0tlcm5lbC5GYXVsdCJaCg9TaHV0ZG93blJlcXVl" +
              "c3QSOAoGY2xpZW50GAEgASgLMiguZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZl" +
              "b3NLZXJuZWwuQ2xpZW50Eg0KBWZvcmNlGAIgASgIIkoKEFNodXRkb3duUmVz" +
              "cG9uc2USNgoFZmF1bHQYASABKAsyJy5kU1BBQ0UuVmVvcy5Db250cmFjdHMu" +
              "VmVvc0tlcm5lbC5GYXVsdCKUAgoRU2ltdWxhdGlvblNldHRpbmcSIAoWaXNf" +
              "YnVzX2xvZ2dpbmdfZW5hYmxlZBgBIAEoCEgAEicKHWlzX3NpbXVsYXRpb25f" +
              "bG9nZ2luZ19lbmFibGVkGAIgASgISAASIAoWaXNfeGNwX2xvZ2dpbmdfZW5h" +
              "YmxlZBgDIAEoCEgAEiMKGXBhdXNlX3RpbWVfaW5fbmFub3NlY29uZHMYBCAB" +
              "KANIABIaChByZWFsX3RpbWVfZmFjdG9yGAUgASgBSAASIgoYc3RlcF90aW1l" +
              "X2luX25hbm9zZWNvbmRzGAYgASgDSAASIgoYc3RvcF90aW1lX2luX25hbm9z" +
              "ZWNvbmRzGAcgASgDSABCCQoHU2V0dGluZyJrChhTaW11bGF0aW9uU2V0dGlu" +
              "Z0NoYW5nZWQSTwoSc2ltdWxhdGlvbl9zZXR0aW5nGAEgASgLMjMuZFNQQUNF" +
              "LlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWwuU2ltdWxhdGlvblNldHRpbmci" +
              "/AEKElNpbXVsYXRpb25TZXR0aW5ncxIeChZpc19idXNfbG9nZ2luZ19lbmFi" +
              "bGVkGAEgASgIEiUKHWlzX3NpbXVsYXRpb25fbG9nZ2luZ19lbmFibGVkGAIg" +
              "ASgIEh4KFmlzX3hjcF9sb2dnaW5nX2VuYWJsZWQYAyABKAgSIQoZcGF1c2Vf" +
              "dGltZV9pbl9uYW5vc2Vjb25kcxgEIAEoAxIYChByZWFsX3RpbWVfZmFjdG9y" +
              "GAUgASgBEiAKGHN0ZXBfdGltZV9pbl9uYW5vc2Vjb25kcxgGIAEoAxIgChhz" +
              "dG9wX3RpbWVfaW5fbmFub3NlY29uZHMYByABKAMiMgoIU3RhcnRpbmcSJgoe" +
              "c2ltdWxhdGlvbl90aW1lX2luX25hbm9zZWNvbmRzGAEgASgDIjEKB1N0YXJ0" +
              "ZWQSJgoec2ltdWxhdGlvbl90aW1lX2luX25hbm9zZWNvbmRzGAEgASgDIkgK" +
              "DFN0YXJ0UmVxdWVzdBI4CgZjbGllbnQYASABKAsyKC5kU1BBQ0UuVmVvcy5D" +
              "b250cmFjdHMuVmVvc0tlcm5lbC5DbGllbnQibwoNU3RhcnRSZXNwb25zZRI2" +
              "CgVmYXVsdBgBIAEoCzInLmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2Vy" +
              "bmVsLkZhdWx0EiYKHnNpbXVsYXRpb25fdGltZV9pbl9uYW5vc2Vjb25kcxgC" +
              "IAEoAyJHCgtTdGVwUmVxdWVzdBI4CgZjbGllbnQYASABKAsyKC5kU1BBQ0Uu" +
              "VmVvcy5Db250cmFjdHMuVmVvc0tlcm5lbC5DbGllbnQibgoMU3RlcFJlc3Bv" +
              "bnNlEjYKBWZhdWx0GAEgASgLMicuZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZl" +
              "b3NLZXJuZWwuRmF1bHQSJgoec2ltdWxhdGlvbl90aW1lX2luX25hbm9zZWNv" +
              "bmRzGAIgASgDIjIKCFN0b3BwaW5nEiYKHnNpbXVsYXRpb25fdGltZV9pbl9u" +
              "YW5vc2Vjb25kcxgBIAEoAyJ+CgdTdG9wcGVkEiYKHnNpbXVsYXRpb25fdGlt" +
              "ZV9pbl9uYW5vc2Vjb25kcxgBIAEoAxJLCihlbGFwc2VkX3JlYWxfdGltZV9z" +
              "aW5jZV9zaW11bGF0aW9uX3N0YXJ0GAIgASgLMhkuZ29vZ2xlLnByb3RvYnVm" +
              "LkR1cmF0aW9uIkcKC1N0b3BSZXF1ZXN0EjgKBmNsaWVudBgBIAEoCzIoLmRT" +
              "UEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLkNsaWVudCJuCgxTdG9w" +
              "UmVzcG9uc2USNgoFZmF1bHQYASABKAsyJy5kU1BBQ0UuVmVvcy5Db250cmFj" +
              "dHMuVmVvc0tlcm5lbC5GYXVsdBImCh5zaW11bGF0aW9uX3RpbWVfaW5fbmFu" +
              "b3NlY29uZHMYAiABKAMiNQoLVGVybWluYXRpbmcSJgoec2ltdWxhdGlvbl90" +
              "aW1lX2luX25hbm9zZWNvbmRzGAEgASgDIoEBCgpUZXJtaW5hdGVkEiYKHnNp" +
              "bXVsYXRpb25fdGltZV9pbl9uYW5vc2Vjb25kcxgBIAEoAxJLCihlbGFwc2Vk" +
              "X3JlYWxfdGltZV9zaW5jZV9zaW11bGF0aW9uX3N0YXJ0GAIgASgLMhkuZ29v" +
              "Z2xlLnByb3RvYnVmLkR1cmF0aW9uIn8KCFVubG9hZGVkEiYKHnNpbXVsYXRp" +
              "b25fdGltZV9pbl9uYW5vc2Vjb25kcxgBIAEoAxJLCihlbGFwc2VkX3JlYWxf" +
              "dGltZV9zaW5jZV9zaW11bGF0aW9uX3N0YXJ0GAIgASgLMhkuZ29vZ2xlLnBy" +
              "b3RvYnVmLkR1cmF0aW9uIjMKCVVubG9hZGluZxImCh5zaW11bGF0aW9uX3Rp" +
              "bWVfaW5fbmFub3NlY29uZHMYASABKAMiSQoNVW5sb2FkUmVxdWVzdBI4CgZj" +
              "bGllbnQYASABKAsyKC5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0tlcm5l" +
              "bC5DbGllbnQicAoOVW5sb2FkUmVzcG9uc2USNgoFZmF1bHQYASABKAsyJy5k" +
              "U1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0tlcm5lbC5GYXVsdBImCh5zaW11" +
              "bGF0aW9uX3RpbWVfaW5fbmFub3NlY29uZHMYAiABKAMiUQoOVmVvc0tlcm5l" +
              "bEluZm8SEQoJaG9zdF9uYW1lGAEgASgJEhsKE3Jvb3RfZGlyZWN0b3J5X3Bh" +
              "dGgYAiABKAkSDwoHdmVyc2lvbhgDIAEoCSqIAQoPQWNjZXNzTGV2ZWxUeXBl" +
              "Eh8KG0FjY2Vzc0xldmVsVHlwZV9VTlNQRUNJRklFRBAAEhkKFUFjY2Vzc0xl" +
              "dmVsVHlwZV9CQVNJQxABEhoKFkFjY2Vzc0xldmVsVHlwZV9TSEFSRUQQAhId" +
              "ChlBY2Nlc3NMZXZlbFR5cGVfRVhDTFVTSVZFEAMq3AEKFkFwcGxpY2F0aW9u" +
              "UHJvY2Vzc1R5cGUSJgoiQXBwbGljYXRpb25Qcm9jZXNzVHlwZV9VTlNQRUNJ" +
              "RklFRBAAEiAKHEFwcGxpY2F0aW9uUHJvY2Vzc1R5cGVfVl9FQ1UQARIlCiFB" +
              "cHBsaWNhdGlvblByb2Nlc3NUeXBlX0NPTlRST0xMRVIQAhImCiJBcHBsaWNh" +
              "dGlvblByb2Nlc3NUeXBlX0VOVklST05NRU5UEAMSKQolQXBwbGljYXRpb25Q" +
              "cm9jZXNzVHlwZV9BREFQVElWRV9WX0VDVRAEKvQCCglGYXVsdFR5cGUSGQoV" +
              "RmF1bHRUeXBlX1VOU1BFQ0lGSUVEEAASEAoMRmF1bHRUeXBlX09LEAESEwoP" +
              "RmF1bHRUeXBlX0VSUk9SEAISIAocRmF1bHRUeXBlX0FDQ0VTU19SRVNUUklD" +
              "VElPThADEiUKIUZhdWx0VHlwZV9JTlZBTElEX1NJTVVMQVRPUl9TVEFURRAE" +
              "EigKJEZhdWx0VHlwZV9JTlZBTElEX1NJTVVMQVRJT05fU0VUVElORxAFEjEK" +
              "LUZhdWx0VHlwZV9JTlZBTElEX0FQUExJQ0FUSU9OX1BST0NFU1NfU0VUVElO" +
              "RxAGEh4KGkZhdWx0VHlwZV9JTlZBTElEX09TQV9GSUxFEAcSIwofRmF1bHRU" +
              "eXBlX1NJTVVMQVRJT05fVEVSTUlOQVRFRBAIEh0KGUZhdWx0VHlwZV9QRU5E" +
              "SU5HX0NPTU1BTkQQCRIbChdGYXVsdFR5cGVfTk9UX0NPTk5FQ1RFRBAKKjsK" +
              "CEZpbGVUeXBlEhgKFEZpbGVUeXBlX1VOU1BFQ0lGSUVEEAASFQoRRmlsZVR5" +
              "cGVfTE9HX0ZJTEUQASq3AQoTTWVzc2FnZVNldmVyaXR5VHlwZRIjCh9NZXNz" +
              "YWdlU2V2ZXJpdHlUeXBlX1VOU1BFQ0lGSUVEEAASHAoYTWVzc2FnZVNldmVy" +
              "aXR5VHlwZV9JTkZPEAESHwobTWVzc2FnZVNldmVyaXR5VHlwZV9XQVJOSU5H" +
              "EAISHQoZTWVzc2FnZVNldmVyaXR5VHlwZV9FUlJPUhADEh0KGU1lc3NhZ2VT" +
              "ZXZlcml0eVR5cGVfVFJBQ0UQBCp2ChFNZXNzYWdlVGFyZ2V0VHlwZRIhCh1N" +
              "ZXNzYWdlVGFyZ2V0VHlwZV9VTlNQRUNJRklFRBAAEh4KGk1lc3NhZ2VUYXJn" +
              "ZXRUeXBlX0xPR19GSUxFEAESHgoaTWVzc2FnZVRhcmdldFR5cGVfTE9HX1ZJ" +
              "RVcQAiqhAQoLTWVzc2FnZVR5cGUSGwoXTWVzc2FnZVR5cGVfVU5TUEVDSUZJ" +
              "RUQQABIWChJNZXNzYWdlVHlwZV9TVUJNSVQQARIgChxNZXNzYWdlVHlwZV9T" +
              "RVRfUk9PVF9DT05URVhUEAISGwoXTWVzc2FnZVR5cGVfU0VUX0NPTlRFWFQQ" +
              "AxIeChpNZXNzYWdlVHlwZV9SRU1PVkVfQ09OVEVYVBAEKkIKDFByb3RvY29s" +
              "VHlwZRIcChhQcm90b2NvbFR5cGVfVU5TUEVDSUZJRUQQABIUChBQcm90b2Nv" +
              "bFR5cGVfRlRQEAEqjwQKElNpbXVsYXRvclN0YXRlVHlwZRIiCh5TaW11bGF0" +
              "b3JTdGF0ZVR5cGVfVU5TUEVDSUZJRUQQABIfChtTaW11bGF0b3JTdGF0ZVR5" +
              "cGVfVU5MT0FERUQQARIiCh5TaW11bGF0b3JTdGF0ZVR5cGVfSU5JVElBTEla" +
              "RUQQAhIeChpTaW11bGF0b3JTdGF0ZVR5cGVfU1RPUFBFRBADEh4KGlNpbXVs" +
              "YXRvclN0YXRlVHlwZV9SVU5OSU5HEAQSHQoZU2ltdWxhdG9yU3RhdGVUeXBl" +
              "X1BBVVNFRBAFEiEKHVNpbXVsYXRvclN0YXRlVHlwZV9URVJNSU5BVEVEEAYS" +
              "IAocU2ltdWxhdG9yU3RhdGVUeXBlX1VOTE9BRElORxAHEiMKH1NpbXVsYXRv" +
              "clN0YXRlVHlwZV9JTklUSUFMSVpJTkcQCBIeChpTaW11bGF0b3JTdGF0ZVR5" +
              "cGVfTE9BRElORxAJEh8KG1NpbXVsYXRvclN0YXRlVHlwZV9TVE9QUElORxAK" +
              "Eh8KG1NpbXVsYXRvclN0YXRlVHlwZV9TVEFSVElORxALEiEKHVNpbXVsYXRv" +
              "clN0YXRlVHlwZV9DT05USU5VSU5HEAwSHgoaU2ltdWxhdG9yU3RhdGVUeXBl" +
              "X1BBVVNJTkcQDRIiCh5TaW11bGF0b3JTdGF0ZVR5cGVfVEVSTUlOQVRJTkcQ" +
              "DjKtDgoRVmVvc0tlcm5lbFNlcnZpY2UScAoHR2V0SW5mbxIwLmRTUEFDRS5W" +
              "ZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLkdldEluZm9SZXF1ZXN0GjEuZFNQ" +
              "QUNFLlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWwuR2V0SW5mb1Jlc3BvbnNl" +
              "IgASeAoHQ29ubmVjdBIwLmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2Vy" +
              "bmVsLkNvbm5lY3RSZXF1ZXN0GjcuZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZl" +
              "b3NLZXJuZWwuQ29ubmVjdFN0cmVhbVJlc3BvbnNlIgAwARJ5CgpEaXNjb25u" +
              "ZWN0EjMuZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWwuRGlzY29u" +
              "bmVjdFJlcXVlc3QaNC5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0tlcm5l" +
              "bC5EaXNjb25uZWN0UmVzcG9uc2UiABJzCghTaHV0ZG93bhIxLmRTUEFDRS5W" +
              "ZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLlNodXRkb3duUmVxdWVzdBoyLmRT" +
              "UEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLlNodXRkb3duUmVzcG9u" +
              "c2UiABJpCgRQaW5nEi0uZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZlb3NLZXJu" +
              "ZWwuUGluZ1JlcXVlc3QaLi5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0tl" +
              "cm5lbC5QaW5nUmVzcG9uc2UiACgBEoUBCg5TZXRBY2Nlc3NMZXZlbBI3LmRT" +
              "UEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLlNldEFjY2Vzc0xldmVs" +
              "UmVxdWVzdBo4LmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLlNl" +
              "dEFjY2Vzc0xldmVsUmVzcG9uc2UiABKXAQoUU2V0U2ltdWxhdGlvblNldHRp" +
              "bmcSPS5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0tlcm5lbC5TZXRTaW11" +
              "bGF0aW9uU2V0dGluZ1JlcXVlc3QaPi5kU1BBQ0UuVmVvcy5Db250cmFjdHMu" +
              "VmVvc0tlcm5lbC5TZXRTaW11bGF0aW9uU2V0dGluZ1Jlc3BvbnNlIgASrwEK" +
              "HFNldEFwcGxpY2F0aW9uUHJvY2Vzc1NldHRpbmcSRS5kU1BBQ0UuVmVvcy5D" +
              "b250cmFjdHMuVmVvc0tlcm5lbC5TZXRBcHBsaWNhdGlvblByb2Nlc3NTZXR0" +
              "aW5nUmVxdWVzdBpGLmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVs" +
              "LlNldEFwcGxpY2F0aW9uUHJvY2Vzc1NldHRpbmdSZXNwb25zZSIAEnsKCklu" +
              "aXRpYWxpemUSMy5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVvc0tlcm5lbC5J" +
              "bml0aWFsaXplUmVxdWVzdBo0LmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9z" +
              "S2VybmVsLkluaXRpYWxpemVSZXNwb25zZSIAKAESZwoETG9hZBItLmRTUEFD" +
              "RS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLkxvYWRSZXF1ZXN0Gi4uZFNQ" +
              "QUNFLlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWwuTG9hZFJlc3BvbnNlIgAS" +
              "bQoGVW5sb2FkEi8uZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWwu" +
              "VW5sb2FkUmVxdWVzdBowLmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2Vy" +
              "bmVsLlVubG9hZFJlc3BvbnNlIgASagoFU3RhcnQSLi5kU1BBQ0UuVmVvcy5D" +
              "b250cmFjdHMuVmVvc0tlcm5lbC5TdGFydFJlcXVlc3QaLy5kU1BBQ0UuVmVv" +
              "cy5Db250cmFjdHMuVmVvc0tlcm5lbC5TdGFydFJlc3BvbnNlIgASZwoEU3Rv" +
              "cBItLmRTUEFDRS5WZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLlN0b3BSZXF1" +
              "ZXN0Gi4uZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWwuU3RvcFJl" +
              "c3BvbnNlIgASagoFUGF1c2USLi5kU1BBQ0UuVmVvcy5Db250cmFjdHMuVmVv" +
              "c0tlcm5lbC5QYXVzZVJlcXVlc3QaLy5kU1BBQ0UuVmVvcy5Db250cmFjdHMu" +
              "VmVvc0tlcm5lbC5QYXVzZVJlc3BvbnNlIgASZwoEU3RlcBItLmRTUEFDRS5W" +
              "ZW9zLkNvbnRyYWN0cy5WZW9zS2VybmVsLlN0ZXBSZXF1ZXN0Gi4uZFNQQUNF" +
              "LlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWwuU3RlcFJlc3BvbnNlIgBCJUgD" +
              "qgIgZFNQQUNFLlZlb3MuQ29udHJhY3RzLlZlb3NLZXJuZWxiBnByb3RvMw=="),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.DurationReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::torneTec.Veos.Contracts.VeosKernel.AccessLevelType), typeof(global::torneTec.Veos.Contracts.VeosKernel.ApplicationProcessType), typeof(global::torneTec.Veos.Contracts.VeosKernel.FaultType), typeof(global::torneTec.Veos.Contracts.VeosKernel.FileType), typeof(global::torneTec.Veos.Contracts.VeosKernel.MessageSeverityType), typeof(global::torneTec.Veos.Contracts.VeosKernel.MessageTargetType), typeof(global::torneTec.Veos.Contracts.VeosKernel.MessageType), typeof(global::torneTec.Veos.Contracts.VeosKernel.ProtocolType), typeof(global::torneTec.Veos.Contracts.VeosKernel.SimulatorStateType), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.ApplicationProcess), global::torneTec.Veos.Contracts.VeosKernel.ApplicationProcess.Parser, new[]{ "ApplicationId", "Author", "CreationDateTimeUtc", "CustomStopCommands", "Description", "Drift", "Features", "Hash", "Id", "Name", "NormalizedName", "OffsetInNanoseconds", "Type" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.ApplicationProcessFeature), global::torneTec.Veos.Contracts.VeosKernel.ApplicationProcessFeature.Parser, new[]{ "Key", "Value" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.ApplicationProcessSetting), global::torneTec.Veos.Contracts.VeosKernel.ApplicationProcessSetting.Parser, new[]{ "ApplicationId", "Drift", "OffsetInNanoseconds", "CustomStopCommands" }, new[]{ "Setting" }, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.ApplicationProcessSetting.Types.StringList), global::torneTec.Veos.Contracts.VeosKernel.ApplicationProcessSetting.Types.StringList.Parser, new[]{ "Items" }, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.ApplicationProcessSettingChanged), global::torneTec.Veos.Contracts.VeosKernel.ApplicationProcessSettingChanged.Parser, new[]{ "ApplicationProcessSetting" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Client), global::torneTec.Veos.Contracts.VeosKernel.Client.Parser, new[]{ "HostName", "ProcessId", "ProcessName", "UserName", "ClientId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.ConnectRequest), global::torneTec.Veos.Contracts.VeosKernel.ConnectRequest.Parser, new[]{ "Client", "ReceivePeriodicSimulationTime" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.ConnectResponse), global::torneTec.Veos.Contracts.VeosKernel.ConnectResponse.Parser, new[]{ "Fault", "ExecutableApplication", "VeosKernelInfo", "SimulationSettings", "State" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.ConnectStreamResponse), global::torneTec.Veos.Contracts.VeosKernel.ConnectStreamResponse.Parser, new[]{ "ConnectResponse", "Initialized", "Loaded", "Unloaded", "Started", "Stopped", "Paused", "Continued", "Terminated", "SimulationSettingChanged", "ApplicationProcessSettingChanged", "Message", "SimulationTimeInNanoseconds", "Initializing", "Loading", "Unloading", "Starting", "Stopping", "Pausing", "Continuing", "Terminating", "File", "Ping" }, new[]{ "Response" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Continuing), global::torneTec.Veos.Contracts.VeosKernel.Continuing.Parser, new[]{ "SimulationTimeInNanoseconds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Continued), global::torneTec.Veos.Contracts.VeosKernel.Continued.Parser, new[]{ "SimulationTimeInNanoseconds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.DisconnectRequest), global::torneTec.Veos.Contracts.VeosKernel.DisconnectRequest.Parser, new[]{ "Client" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.DisconnectResponse), global::torneTec.Veos.Contracts.VeosKernel.DisconnectResponse.Parser, new[]{ "Fault" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.ExecutableApplication), global::torneTec.Veos.Contracts.VeosKernel.ExecutableApplication.Parser, new[]{ "ApplicationProcesses", "Author", "CreationDateTimeUtc", "Description", "FilePath", "Hash", "Id", "Name" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Fault), global::torneTec.Veos.Contracts.VeosKernel.Fault.Parser, new[]{ "Message", "Type" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.File), global::torneTec.Veos.Contracts.VeosKernel.File.Parser, new[]{ "ProtocolType", "Port", "FileType", "RelativeServerFilePath", "FullServerFilePath" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.GetInfoRequest), global::torneTec.Veos.Contracts.VeosKernel.GetInfoRequest.Parser, new[]{ "Client" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.GetInfoResponse), global::torneTec.Veos.Contracts.VeosKernel.GetInfoResponse.Parser, new[]{ "Fault", "VeosKernelInfo" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Initializing), global::torneTec.Veos.Contracts.VeosKernel.Initializing.Parser, new[]{ "OsaFileName" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Initialized), global::torneTec.Veos.Contracts.VeosKernel.Initialized.Parser, new[]{ "ExecutableApplication" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.InitializeRequest), global::torneTec.Veos.Contracts.VeosKernel.InitializeRequest.Parser, new[]{ "Metadata", "Bytes" }, new[]{ "Oneof" }, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.InitializeRequest.Types.Metadata), global::torneTec.Veos.Contracts.VeosKernel.InitializeRequest.Types.Metadata.Parser, new[]{ "Client", "OsaFilePath" }, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.InitializeResponse), global::torneTec.Veos.Contracts.VeosKernel.InitializeResponse.Parser, new[]{ "Fault", "ExecutableApplication" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Loading), global::torneTec.Veos.Contracts.VeosKernel.Loading.Parser, new[]{ "SimulationTimeInNanoseconds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Loaded), global::torneTec.Veos.Contracts.VeosKernel.Loaded.Parser, new[]{ "SimulationTimeInNanoseconds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.LoadRequest), global::torneTec.Veos.Contracts.VeosKernel.LoadRequest.Parser, new[]{ "Client" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.LoadResponse), global::torneTec.Veos.Contracts.VeosKernel.LoadResponse.Parser, new[]{ "Fault", "SimulationTimeInNanoseconds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Message), global::torneTec.Veos.Contracts.VeosKernel.Message.Parser, new[]{ "ModuleName", "Severity", "Target", "Text", "Type" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Pausing), global::torneTec.Veos.Contracts.VeosKernel.Pausing.Parser, new[]{ "SimulationTimeInNanoseconds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Paused), global::torneTec.Veos.Contracts.VeosKernel.Paused.Parser, new[]{ "SimulationTimeInNanoseconds", "ElapsedRealTimeSinceSimulationStart" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.PauseRequest), global::torneTec.Veos.Contracts.VeosKernel.PauseRequest.Parser, new[]{ "Client" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.PauseResponse), global::torneTec.Veos.Contracts.VeosKernel.PauseResponse.Parser, new[]{ "Fault", "SimulationTimeInNanoseconds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.PingCallback), global::torneTec.Veos.Contracts.VeosKernel.PingCallback.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.PingRequest), global::torneTec.Veos.Contracts.VeosKernel.PingRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.PingResponse), global::torneTec.Veos.Contracts.VeosKernel.PingResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.SetAccessLevelRequest), global::torneTec.Veos.Contracts.VeosKernel.SetAccessLevelRequest.Parser, new[]{ "Client", "AccessLevel" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.SetAccessLevelResponse), global::torneTec.Veos.Contracts.VeosKernel.SetAccessLevelResponse.Parser, new[]{ "Fault" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.SetApplicationProcessSettingRequest), global::torneTec.Veos.Contracts.VeosKernel.SetApplicationProcessSettingRequest.Parser, new[]{ "Client", "ApplicationProcessSetting" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.SetApplicationProcessSettingResponse), global::torneTec.Veos.Contracts.VeosKernel.SetApplicationProcessSettingResponse.Parser, new[]{ "Fault" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.SetSimulationSettingRequest), global::torneTec.Veos.Contracts.VeosKernel.SetSimulationSettingRequest.Parser, new[]{ "Client", "SimulationSetting" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.SetSimulationSettingResponse), global::torneTec.Veos.Contracts.VeosKernel.SetSimulationSettingResponse.Parser, new[]{ "Fault" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.ShutdownRequest), global::torneTec.Veos.Contracts.VeosKernel.ShutdownRequest.Parser, new[]{ "Client", "Force" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.ShutdownResponse), global::torneTec.Veos.Contracts.VeosKernel.ShutdownResponse.Parser, new[]{ "Fault" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.SimulationSetting), global::torneTec.Veos.Contracts.VeosKernel.SimulationSetting.Parser, new[]{ "IsBusLoggingEnabled", "IsSimulationLoggingEnabled", "IsXcpLoggingEnabled", "PauseTimeInNanoseconds", "RealTimeFactor", "StepTimeInNanoseconds", "StopTimeInNanoseconds" }, new[]{ "Setting" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.SimulationSettingChanged), global::torneTec.Veos.Contracts.VeosKernel.SimulationSettingChanged.Parser, new[]{ "SimulationSetting" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.SimulationSettings), global::torneTec.Veos.Contracts.VeosKernel.SimulationSettings.Parser, new[]{ "IsBusLoggingEnabled", "IsSimulationLoggingEnabled", "IsXcpLoggingEnabled", "PauseTimeInNanoseconds", "RealTimeFactor", "StepTimeInNanoseconds", "StopTimeInNanoseconds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Starting), global::torneTec.Veos.Contracts.VeosKernel.Starting.Parser, new[]{ "SimulationTimeInNanoseconds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Started), global::torneTec.Veos.Contracts.VeosKernel.Started.Parser, new[]{ "SimulationTimeInNanoseconds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.StartRequest), global::torneTec.Veos.Contracts.VeosKernel.StartRequest.Parser, new[]{ "Client" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.StartResponse), global::torneTec.Veos.Contracts.VeosKernel.StartResponse.Parser, new[]{ "Fault", "SimulationTimeInNanoseconds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.StepRequest), global::torneTec.Veos.Contracts.VeosKernel.StepRequest.Parser, new[]{ "Client" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.StepResponse), global::torneTec.Veos.Contracts.VeosKernel.StepResponse.Parser, new[]{ "Fault", "SimulationTimeInNanoseconds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Stopping), global::torneTec.Veos.Contracts.VeosKernel.Stopping.Parser, new[]{ "SimulationTimeInNanoseconds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Stopped), global::torneTec.Veos.Contracts.VeosKernel.Stopped.Parser, new[]{ "SimulationTimeInNanoseconds", "ElapsedRealTimeSinceSimulationStart" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.StopRequest), global::torneTec.Veos.Contracts.VeosKernel.StopRequest.Parser, new[]{ "Client" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.StopResponse), global::torneTec.Veos.Contracts.VeosKernel.StopResponse.Parser, new[]{ "Fault", "SimulationTimeInNanoseconds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Terminating), global::torneTec.Veos.Contracts.VeosKernel.Terminating.Parser, new[]{ "SimulationTimeInNanoseconds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Terminated), global::torneTec.Veos.Contracts.VeosKernel.Terminated.Parser, new[]{ "SimulationTimeInNanoseconds", "ElapsedRealTimeSinceSimulationStart" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Unloaded), global::torneTec.Veos.Contracts.VeosKernel.Unloaded.Parser, new[]{ "SimulationTimeInNanoseconds", "ElapsedRealTimeSinceSimulationStart" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.Unloading), global::torneTec.Veos.Contracts.VeosKernel.Unloading.Parser, new[]{ "SimulationTimeInNanoseconds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.UnloadRequest), global::torneTec.Veos.Contracts.VeosKernel.UnloadRequest.Parser, new[]{ "Client" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.UnloadResponse), global::torneTec.Veos.Contracts.VeosKernel.UnloadResponse.Parser, new[]{ "Fault", "SimulationTimeInNanoseconds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::torneTec.Veos.Contracts.VeosKernel.VeosKernelInfo), global::torneTec.Veos.Contracts.VeosKernel.VeosKernelInfo.Parser, new[]{ "HostName", "RootDirectoryPath", "Version" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
