/*
 * Mirrors, as internal enums, the protobuf enum types of the kernel contract. Each member carries
 * an OriginalName attribute with its schema name, which Google.Protobuf uses when it maps values
 * by name, such as in JSON text. Every type reserves 0 for Unspecified, the value proto3 gives a
 * field that was never set, so readers must treat 0 as missing rather than as a real choice.
 */
using Google.Protobuf.Reflection;

namespace torneTec.Veos.Contracts.VeosKernel
{
    /// <summary>
    /// Numeric values 0 to 3 line up by position with the public AccessLevelType, where Unknown
    /// stands at position 0 in place of Unspecified.
    /// </summary>
    internal enum AccessLevelType
    {
        [OriginalName("AccessLevelType_UNSPECIFIED")] Unspecified = 0,
        [OriginalName("AccessLevelType_BASIC")] Basic = 1,
        [OriginalName("AccessLevelType_SHARED")] Shared = 2,
        [OriginalName("AccessLevelType_EXCLUSIVE")] Exclusive = 3,
    }

    internal enum ApplicationProcessType
    {
        [OriginalName("ApplicationProcessType_UNSPECIFIED")] Unspecified = 0,
        [OriginalName("ApplicationProcessType_V_ECU")] VEcu = 1,
        [OriginalName("ApplicationProcessType_CONTROLLER")] Controller = 2,
        [OriginalName("ApplicationProcessType_ENVIRONMENT")] Environment = 3,
        [OriginalName("ApplicationProcessType_ADAPTIVE_V_ECU")] AdaptiveVEcu = 4,
    }

    /// <summary>
    /// Besides Ok, each value names a reason a call failed. Several share names with the exception
    /// classes in the document, such as InvalidOsaFile with InvalidOsaFileException, while Error,
    /// AccessRestriction and NotConnected have no class of the same name.
    /// </summary>
    internal enum FaultType
    {
        [OriginalName("FaultType_UNSPECIFIED")] Unspecified = 0,
        [OriginalName("FaultType_OK")] Ok = 1,
        [OriginalName("FaultType_ERROR")] Error = 2,
        [OriginalName("FaultType_ACCESS_RESTRICTION")] AccessRestriction = 3,
        [OriginalName("FaultType_INVALID_SIMULATOR_STATE")] InvalidSimulatorState = 4,
        [OriginalName("FaultType_INVALID_SIMULATION_SETTING")] InvalidSimulationSetting = 5,
        [OriginalName("FaultType_INVALID_APPLICATION_PROCESS_SETTING")] InvalidApplicationProcessSetting = 6,
        [OriginalName("FaultType_INVALID_OSA_FILE")] InvalidOsaFile = 7,
        [OriginalName("FaultType_SIMULATION_TERMINATED")] SimulationTerminated = 8,
        [OriginalName("FaultType_PENDING_COMMAND")] PendingCommand = 9,
        [OriginalName("FaultType_NOT_CONNECTED")] NotConnected = 10,
    }

    internal enum FileType
    {
        [OriginalName("FileType_UNSPECIFIED")] Unspecified = 0,
        [OriginalName("FileType_LOG_FILE")] LogFile = 1,
    }

    /// <summary>
    /// Holds only the first five severities of the public VeosAccessMessageSeverityType, matching
    /// it position by position from 0 to 4; SevereError, SystemError and Question have no value
    /// here.
    /// </summary>
    internal enum MessageSeverityType
    {
        [OriginalName("MessageSeverityType_UNSPECIFIED")] Unspecified = 0,
        [OriginalName("MessageSeverityType_INFO")] Info = 1,
        [OriginalName("MessageSeverityType_WARNING")] Warning = 2,
        [OriginalName("MessageSeverityType_ERROR")] Error = 3,
        [OriginalName("MessageSeverityType_TRACE")] Trace = 4,
    }

    internal enum MessageTargetType
    {
        [OriginalName("MessageTargetType_UNSPECIFIED")] Unspecified = 0,
        [OriginalName("MessageTargetType_LOG_FILE")] LogFile = 1,
        [OriginalName("MessageTargetType_LOG_VIEW")] LogView = 2,
    }

    /// <summary>
    /// Follows the same order as the public VeosAccessMessageType, with Submit standing where that
    /// type has SubmitMessage.
    /// </summary>
    internal enum MessageType
    {
        [OriginalName("MessageType_UNSPECIFIED")] Unspecified = 0,
        [OriginalName("MessageType_SUBMIT")] Submit = 1,
        [OriginalName("MessageType_SET_ROOT_CONTEXT")] SetRootContext = 2,
        [OriginalName("MessageType_SET_CONTEXT")] SetContext = 3,
        [OriginalName("MessageType_REMOVE_CONTEXT")] RemoveContext = 4,
    }

    internal enum ProtocolType
    {
        [OriginalName("ProtocolType_UNSPECIFIED")] Unspecified = 0,
        [OriginalName("ProtocolType_FTP")] Ftp = 1,
    }

    /// <summary>
    /// Values 0 to 14 follow the same order as the public SimulatorStateType, so each state keeps
    /// its position, with Unspecified at 0 in place of Unknown.
    /// </summary>
    internal enum SimulatorStateType
    {
        [OriginalName("SimulatorStateType_UNSPECIFIED")] Unspecified = 0,
        [OriginalName("SimulatorStateType_UNLOADED")] Unloaded = 1,
        [OriginalName("SimulatorStateType_INITIALIZED")] Initialized = 2,
        [OriginalName("SimulatorStateType_STOPPED")] Stopped = 3,
        [OriginalName("SimulatorStateType_RUNNING")] Running = 4,
        [OriginalName("SimulatorStateType_PAUSED")] Paused = 5,
        [OriginalName("SimulatorStateType_TERMINATED")] Terminated = 6,
        [OriginalName("SimulatorStateType_UNLOADING")] Unloading = 7,
        [OriginalName("SimulatorStateType_INITIALIZING")] Initializing = 8,
        [OriginalName("SimulatorStateType_LOADING")] Loading = 9,
        [OriginalName("SimulatorStateType_STOPPING")] Stopping = 10,
        [OriginalName("SimulatorStateType_STARTING")] Starting = 11,
        [OriginalName("SimulatorStateType_CONTINUING")] Continuing = 12,
        [OriginalName("SimulatorStateType_PAUSING")] Pausing = 13,
        [OriginalName("SimulatorStateType_TERMINATING")] Terminating = 14,
    }
}
