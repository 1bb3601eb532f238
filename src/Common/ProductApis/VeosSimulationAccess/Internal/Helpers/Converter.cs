/*
 * Translates the VEOS kernel and connection-service contract types into this library's own enums,
 * entities and messages, and turns one local client record into its contract type. Each public
 * method is an extension or static helper that maps field by field. Private overloads of Convert
 * handle the nested parts (files, processes, features, message targets and severities), so the
 * public methods call Convert on each child. Enum values without a match become an Unknown member,
 * and ids that are not GUIDs become Guid.Empty. The methods keep no state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Messages;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Simulation;
using torneTec.Common.ProductApis.VeosSimulationAccess.Messages;
using torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;
using torneTec.Veos.Contracts.VeosConnectionService;
using torneTec.Veos.Contracts.VeosKernel;
using File = torneTec.Veos.Contracts.VeosKernel.File;
using Message = torneTec.Veos.Contracts.VeosKernel.Message;
using MessageSeverity = torneTec.Veos.Contracts.VeosConnectionService.MessageSeverity;
using MessageTarget = torneTec.Veos.Contracts.VeosConnectionService.MessageTarget;
using Properties = torneTec.Common.ProductApis.VeosSimulationAccess.Properties;
using KernelSimulationSetting = torneTec.Veos.Contracts.VeosKernel.SimulationSetting;
using SimulationSetting = torneTec.Common.ProductApis.VeosSimulationAccess.Simulation.SimulationSetting;
using SimulationState = torneTec.Common.ProductApis.VeosSimulationAccess.Simulation.SimulationState;
using ApplicationProcessKind = torneTec.Common.ProductApis.VeosSimulationAccess.Simulation.ApplicationProcessKind;
using Target = torneTec.Common.ProductApis.VeosSimulationAccess.Messages.Target;
using Severity = torneTec.Common.ProductApis.VeosSimulationAccess.Messages.Severity;
using SimulatorInfo = torneTec.Veos.Contracts.VeosKernel.SimulatorInfo;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;

internal static class Converter
{
    /// <summary>
    /// Maps kernel simulation states one to one by name; any value not listed yields
    /// SimulationState.Unknown.
    /// </summary>
    public static SimulationState Convert(this torneTec.Veos.Contracts.VeosKernel.SimulationState state)
    {
        return state switch
        {
            torneTec.Veos.Contracts.VeosKernel.SimulationState.Unloaded => SimulationState.Unloaded,
            torneTec.Veos.Contracts.VeosKernel.SimulationState.PreLoaded => SimulationState.PreLoaded,
            torneTec.Veos.Contracts.VeosKernel.SimulationState.Stopped => SimulationState.Stopped,
            torneTec.Veos.Contracts.VeosKernel.SimulationState.Running => SimulationState.Running,
            torneTec.Veos.Contracts.VeosKernel.SimulationState.Paused => SimulationState.Paused,
            torneTec.Veos.Contracts.VeosKernel.SimulationState.Terminated => SimulationState.Terminated,
            torneTec.Veos.Contracts.VeosKernel.SimulationState.Unloading => SimulationState.Unloading,
            torneTec.Veos.Contracts.VeosKernel.SimulationState.PreLoading => SimulationState.PreLoading,
            torneTec.Veos.Contracts.VeosKernel.SimulationState.Loading => SimulationState.Loading,
            torneTec.Veos.Contracts.VeosKernel.SimulationState.Stopping => SimulationState.Stopping,
            torneTec.Veos.Contracts.VeosKernel.SimulationState.Starting => SimulationState.Starting,
            torneTec.Veos.Contracts.VeosKernel.SimulationState.Continuing => SimulationState.Continuing,
            torneTec.Veos.Contracts.VeosKernel.SimulationState.Pausing => SimulationState.Pausing,
            torneTec.Veos.Contracts.VeosKernel.SimulationState.Terminating => SimulationState.Terminating,
            _ => SimulationState.Unknown,
        };
    }

    /// <summary>
    /// Maps the field that is set in the setting's oneof to the public setting identifier, and None
    /// and unlisted cases give Unknown. The three nanosecond fields map to PauseTime, StepTime and
    /// StopTime, and GetValue returns their values as SimulationTime.
    /// </summary>
    public static SimulationSetting Convert(this KernelSimulationSetting.SettingOneofCase settingCase)
    {
        return settingCase switch
        {
            KernelSimulationSetting.SettingOneofCase.None => SimulationSetting.Unknown,
            KernelSimulationSetting.SettingOneofCase.IsBusLoggingEnabled => SimulationSetting.IsBusLoggingEnabled,
            KernelSimulationSetting.SettingOneofCase.IsSimulationLoggingEnabled => SimulationSetting.IsSimulationLoggingEnabled,
            KernelSimulationSetting.SettingOneofCase.IsXcpLoggingEnabled => SimulationSetting.IsXcpLoggingEnabled,
            KernelSimulationSetting.SettingOneofCase.PauseTimeInNanoseconds => SimulationSetting.PauseTime,
            KernelSimulationSetting.SettingOneofCase.AccelerationFactor => SimulationSetting.AccelerationFactor,
            KernelSimulationSetting.SettingOneofCase.StepTimeInNanoseconds => SimulationSetting.StepTime,
            KernelSimulationSetting.SettingOneofCase.StopTimeInNanoseconds => SimulationSetting.StopTime,
            KernelSimulationSetting.SettingOneofCase.IsEventTracingEnabled => SimulationSetting.IsEventTracingEnabled,
            _ => SimulationSetting.Unknown,
        };
    }

    /// <summary>
    /// Returns the value of whichever oneof field is set, boxed as object: the four flags as bool,
    /// the nanosecond fields wrapped in SimulationTime and the acceleration factor in Factor. This
    /// lets a caller pair the value with the identifier from the Convert overload above. When no
    /// listed field is set, the boxed SimulationSetting.Unknown member is returned in place of a
    /// value.
    /// </summary>
    public static object GetValue(this torneTec.Veos.Contracts.VeosKernel.SimulationSetting simulationSetting)
    {
        return simulationSetting.SettingCase switch
        {
            KernelSimulationSetting.SettingOneofCase.IsBusLoggingEnabled => simulationSetting.IsBusLoggingEnabled,
            KernelSimulationSetting.SettingOneofCase.IsSimulationLoggingEnabled => simulationSetting.IsSimulationLoggingEnabled,
            KernelSimulationSetting.SettingOneofCase.IsXcpLoggingEnabled => simulationSetting.IsXcpLoggingEnabled,
            KernelSimulationSetting.SettingOneofCase.PauseTimeInNanoseconds => SimulationTime.FromNanoseconds(simulationSetting.PauseTimeInNanoseconds),
            KernelSimulationSetting.SettingOneofCase.AccelerationFactor => Factor.FromDouble(simulationSetting.AccelerationFactor),
            KernelSimulationSetting.SettingOneofCase.StepTimeInNanoseconds => SimulationTime.FromNanoseconds(simulationSetting.StepTimeInNanoseconds),
            KernelSimulationSetting.SettingOneofCase.StopTimeInNanoseconds => SimulationTime.FromNanoseconds(simulationSetting.StopTimeInNanoseconds),
            KernelSimulationSetting.SettingOneofCase.IsEventTracingEnabled => simulationSetting.IsEventTracingEnabled,
            _ => SimulationSetting.Unknown,
        };
    }

    /// <summary>
    /// Builds an endpoint from the simulator's description plus the address passed in by the
    /// caller. System.Version.Parse throws when the reported version string is not of the form
    /// major.minor[.build[.revision]], so a malformed version makes the whole conversion fail.
    /// </summary>
    public static VeosEndPoint Convert(this SimulatorInfo simulatorInfo, IPAddress ipAddress)
    {
        return new VeosEndPoint
        {
            HostName = simulatorInfo.HostName,
            InstallationPath = simulatorInfo.RootDirectoryPath,
            IpAddress = ipAddress,
            Version = System.Version.Parse(simulatorInfo.Version)
        };
    }

    /// <summary>
    /// For example, 1,500,000,000 ns gives 1.5 s; dividing by the double literal keeps the fraction
    /// instead of doing integer division.
    /// </summary>
    public static double ConvertToSeconds(long nanoseconds) => nanoseconds / 1e9;

    public static string ConvertTimeInNsToString(long nanoseconds) => SimulationTimeParser.Convert(nanoseconds);

    /// <summary>
    /// Joins the items with a comma and a space, so ["a", "b"] becomes "a, b"; an empty list gives
    /// an empty string.
    /// </summary>
    public static string ConvertToString(ApplicationProcessSetting.Types.StringList stringList) => string.Join(", ", stringList.Items);

    /// <summary>
    /// Copies the four identifying fields of the local client into the connection-service contract,
    /// the one conversion in this class that produces a contract type.
    /// </summary>
    public static torneTec.Veos.Contracts.VeosConnectionService.Client Convert(this ClientData clientData)
    {
        return new torneTec.Veos.Contracts.VeosConnectionService.Client
        {
            HostName = clientData.HostName,
            ProcessId = clientData.ProcessId,
            ProcessName = clientData.ProcessName,
            UserName = clientData.UserName
        };
    }

    /// <summary>
    /// A null input returns null, so callers can pass an absent application straight through. A
    /// missing creation timestamp becomes DateTime.MinValue, and an id that is not a valid GUID
    /// becomes Guid.Empty.
    /// </summary>
    public static IExecutableApplication? Convert(this torneTec.Veos.Contracts.VeosKernel.ExecutableApplication executable)
    {
        if (executable == null)
        {
            return null;
        }

        // Pre-sized to the process count, since every process is converted and none are filtered
        // out.
        List<IApplicationProcess> processes = new(executable.ApplicationProcesses.Count);
        processes.AddRange(executable.ApplicationProcesses.Select(Convert));
        return new Internal.Simulation.ExecutableApplication
        {
            ApplicationProcesses = processes,
            Author = executable.Author,
            BuildTime = executable.CreationDateTimeUtc?.ToDateTime() ?? System.DateTime.MinValue,
            Description = executable.Description,
            FilePath = executable.FilePath,
            Id = ConvertToGuid(executable.Id),
            Name = executable.Name,
            Hash = executable.Hash
        };
    }

    /// <summary>
    /// Protocol and file kind go through the private mappers, which recognise only FTP and log
    /// files; anything else becomes Unknown.
    /// </summary>
    public static IFile Convert(this File file)
    {
        return new FileInformation
        {
            FileKind = Convert(file.Kind),
            FullServerFilePath = file.FullServerFilePath,
            Port = file.Port,
            Protocol = Convert(file.Protocol),
            RelativeServerFilePath = file.RelativeServerFilePath
        };
    }

    /// <summary>
    /// Both branches return a new list that the caller owns; an empty input skips building a LINQ
    /// pipeline.
    /// </summary>
    public static List<IFile> Convert(this IReadOnlyCollection<File> files)
    {
        List<IFile> result;
        if (files.Count == 0)
        {
            result = new List<IFile>();
        }
        else
        {
            result = files.Select(Convert).ToList();
        }

        return result;
    }

    /// <summary>
    /// Returns null for a null message or for one whose text is empty or whitespace. Otherwise the
    /// sender is named "VEOS[&lt;converted address&gt;]/&lt;module name&gt;", so the log shows
    /// which simulator the message came from.
    /// </summary>
    public static torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Messages.Message? Convert(this Message message, IPAddress ipAddress)
    {
        if (message == null || string.IsNullOrWhiteSpace(message.Text))
        {
            return null;
        }

        var convertedIpAddress = Utilities.ConvertForPrefix(ipAddress);
        GenericMessage result = new GenericMessage($"VEOS[{convertedIpAddress}]/{message.ModuleName}", message.Text, Convert(message.Target), Convert(message.Severity));
        // Children are converted recursively with the same address. A child that converts to null
        // is dropped together with all of its own children, while its siblings are kept.
        foreach (var childMessage in message.ChildMessages)
        {
            torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Messages.Message? converted = Convert(childMessage, ipAddress);
            if (converted != null)
            {
                result.AddChild(converted);
            }
        }

        return result;
    }

    /// <summary>
    /// Connection-service messages are converted without children or a module name of their own.
    /// The sender comes from a resource format string filled with the converted address, and null
    /// or blank text again yields null.
    /// </summary>
    public static torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Messages.Message? Convert(this torneTec.Veos.Contracts.VeosConnectionService.Message message, IPAddress ipAddress)
    {
        if (message == null || string.IsNullOrWhiteSpace(message.Text))
        {
            return null;
        }

        var convertedIpAddress = Utilities.ConvertForPrefix(ipAddress);
        return new GenericMessage(string.Format(Properties.Resources.ModuleNameSimulationService, convertedIpAddress), message.Text, Convert(message.Target), Convert(message.Severity));
    }

    /// <summary>
    /// Only FTP is recognised; every other protocol maps to Unknown.
    /// </summary>
    private static ProtocolKind Convert(this Protocol protocol)
    {
        return protocol == Protocol.Ftp ? ProtocolKind.Ftp : ProtocolKind.Unknown;
    }

    /// <summary>
    /// Only log files are recognised; every other kind maps to Unknown.
    /// </summary>
    private static FileKind Convert(this torneTec.Veos.Contracts.VeosKernel.FileKind kind)
    {
        return kind == torneTec.Veos.Contracts.VeosKernel.FileKind.LogFile ? FileKind.LogFile : FileKind.Unknown;
    }

    /// <summary>
    /// A null, empty or malformed id gives Guid.Empty instead of an exception, so a result of
    /// Guid.Empty cannot be told apart from a missing id.
    /// </summary>
    private static Guid ConvertToGuid(string id)
    {
        var success = Guid.TryParse(id, out Guid result);
        return success ? result : Guid.Empty;
    }

    /// <summary>
    /// Maps the scalar fields directly: drift becomes a Factor and the nanosecond offset a
    /// SimulationTime. The same DateTime.MinValue and Guid.Empty fallbacks apply as in the
    /// application conversion.
    /// </summary>
    private static Internal.Simulation.ApplicationProcess Convert(this torneTec.Veos.Contracts.VeosKernel.ApplicationProcess process)
    {
        Internal.Simulation.ApplicationProcess result = new Internal.Simulation.ApplicationProcess
        {
            Id = ConvertToGuid(process.Id),
            Name = process.Name,
            NormalizedName = process.NormalizedName,
            ApplicationId = process.ApplicationId,
            Author = process.Author,
            BuildTime = process.CreationDateTimeUtc?.ToDateTime() ?? System.DateTime.MinValue,
            Description = process.Description,
            Hash = process.Hash,
            Kind = Convert(process.Kind),
            Drift = Factor.FromDouble(process.Drift),
            Offset = SimulationTime.FromNanoseconds(process.OffsetInNanoseconds)
        };

        // Features are copied into a list and wrapped read-only, so consumers of the result cannot
        // add or remove features.
        List<IApplicationProcessFeature> features = new List<IApplicationProcessFeature>();
        features.AddRange(process.Features.Select(Convert));
        result.Features = new ReadOnlyCollection<IApplicationProcessFeature>(features);

        return result;
    }

    /// <summary>
    /// Process kinds map by name; unlisted kinds give Unknown.
    /// </summary>
    private static ApplicationProcessKind Convert(this torneTec.Veos.Contracts.VeosKernel.ApplicationProcessKind kind)
    {
        return kind switch
        {
            torneTec.Veos.Contracts.VeosKernel.ApplicationProcessKind.Controller => ApplicationProcessKind.Controller,
            torneTec.Veos.Contracts.VeosKernel.ApplicationProcessKind.Environment => ApplicationProcessKind.Environment,
            torneTec.Veos.Contracts.VeosKernel.ApplicationProcessKind.VEcu => ApplicationProcessKind.VEcu,
            torneTec.Veos.Contracts.VeosKernel.ApplicationProcessKind.AdaptiveVEcu => ApplicationProcessKind.AdaptiveVEcu,
            torneTec.Veos.Contracts.VeosKernel.ApplicationProcessKind.SimulatorExtension => ApplicationProcessKind.SimulatorExtension,
            _ => ApplicationProcessKind.Unknown,
        };
    }

    private static Internal.Simulation.ApplicationProcessFeature Convert(this torneTec.Veos.Contracts.VeosKernel.ApplicationProcessFeature feature)
    {
        return new Internal.Simulation.ApplicationProcessFeature()
        {
            Key = feature.Key,
            Value = feature.Value
        };
    }

    /// <summary>
    /// Handles connection-service targets, and the kernel overload below repeats this for its own
    /// enum. Anything other than LogFile or LogView is Unknown.
    /// </summary>
    private static Target Convert(this MessageTarget target)
    {
        return target switch
        {
            MessageTarget.LogFile => Target.LogFile,
            MessageTarget.LogView => Target.LogView,
            _ => Target.Unknown,
        };
    }

    /// <summary>
    /// Connection-service severities Info, Warning, Error and Trace map by name; other values give
    /// Unknown.
    /// </summary>
    private static Severity Convert(this MessageSeverity severity)
    {
        return severity switch
        {
            MessageSeverity.Info => Severity.Info,
            MessageSeverity.Warning => Severity.Warning,
            MessageSeverity.Error => Severity.Error,
            MessageSeverity.Trace => Severity.Trace,
            _ => Severity.Unknown,
        };
    }

    /// <summary>
    /// Same target mapping as above, for the kernel's enum.
    /// </summary>
    private static Target Convert(this torneTec.Veos.Contracts.VeosKernel.MessageTarget target)
    {
        return target switch
        {
            torneTec.Veos.Contracts.VeosKernel.MessageTarget.LogFile => Target.LogFile,
            torneTec.Veos.Contracts.VeosKernel.MessageTarget.LogView => Target.LogView,
            _ => Target.Unknown,
        };
    }

    /// <summary>
    /// Same severity mapping as above, for the kernel's enum.
    /// </summary>
    private static Severity Convert(this torneTec.Veos.Contracts.VeosKernel.MessageSeverity severity)
    {
        return severity switch
        {
            torneTec.Veos.Contracts.VeosKernel.MessageSeverity.Info => Severity.Info,
            torneTec.Veos.Contracts.VeosKernel.MessageSeverity.Warning => Severity.Warning,
            torneTec.Veos.Contracts.VeosKernel.MessageSeverity.Error => Severity.Error,
            torneTec.Veos.Contracts.VeosKernel.MessageSeverity.Trace => Severity.Trace,
            _ => Severity.Unknown,
        };
    }
}
