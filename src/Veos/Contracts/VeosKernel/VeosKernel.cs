#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using grpc = global::Grpc.Core;
using gcsv = global::Google.Protobuf.Collections;
using sys = global::System;
using scg = global::System.Collections.Generic;
using pbr = global::Google.Protobuf.Reflection;

namespace torneTec.Veos.Contracts.VeosKernel {

  #region Messages

  #endregion

  #region Enums
  /// <summary>
  /// File kinds.
  /// </summary>
  internal enum FileKind {
    /// <summary>
    /// Zero is the protobuf default, so an unset or absent field reads back as Unspecified rather
    /// than LogFile. Receivers should treat it as "not given", and the numbers must stay fixed
    /// because they are what goes over the wire.
    /// </summary>
    [pbr::OriginalName("FILEKIND_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// The log file.
    /// </summary>
    [pbr::OriginalName("FILEKIND_LOG_FILE")] LogFile = 1,
  }

  /// <summary>
  /// Message kinds.
  /// </summary>
  internal enum MessageKind {
    /// <summary>
    /// Unspecified (0) is what an unset field decodes to, so it must not be treated as Submit even
    /// though Submit is described as the default kind. The sender has to set Submit explicitly.
    /// </summary>
    [pbr::OriginalName("MESSAGEKIND_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// Message submit. This is the default kind of a message.
    /// </summary>
    [pbr::OriginalName("MESSAGEKIND_SUBMIT")] Submit = 1,
    /// <summary>
    /// Message kind for setting a message context root object.
    /// </summary>
    [pbr::OriginalName("MESSAGEKIND_SET_ROOT_CONTEXT")] SetRootContext = 2,
    /// <summary>
    /// Message kind for setting part of a message context.
    /// </summary>
    [pbr::OriginalName("MESSAGEKIND_SET_CONTEXT")] SetContext = 3,
    /// <summary>
    /// Message kind for removing part of a message context.
    /// </summary>
    [pbr::OriginalName("MESSAGEKIND_REMOVE_CONTEXT")] RemoveContext = 4,
  }

  /// <summary>
  /// Message severity types.
  /// </summary>
  internal enum MessageSeverity {
    /// <summary>
    /// A value of 0 means no severity was set. Numbering here is wire order and not a ranking,
    /// because Trace (4) sorts above Error (3), so severity must not be compared with &lt; or &gt;.
    /// </summary>
    [pbr::OriginalName("MESSAGESEVERITY_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// Message severity 'Info'; informational messages as a result of regular operation.
    /// </summary>
    [pbr::OriginalName("MESSAGESEVERITY_INFO")] Info = 1,
    /// <summary>
    /// Message severity 'Warning'; denotes abnormal behavior during the execution of a model or of certain operations.
    /// </summary>
    [pbr::OriginalName("MESSAGESEVERITY_WARNING")] Warning = 2,
    /// <summary>
    /// Message severity 'Error'; denotes an error during the execution of a model or of certain operations.
    /// </summary>
    [pbr::OriginalName("MESSAGESEVERITY_ERROR")] Error = 3,
    /// <summary>
    /// Message severity 'Trace'; trace messages with additional information about the VEOS executables behavior and commands.
    /// </summary>
    [pbr::OriginalName("MESSAGESEVERITY_TRACE")] Trace = 4,
  }

  /// <summary>
  /// Message targets.
  /// </summary>
  internal enum MessageTarget {
    /// <summary>
    /// Zero decodes from a missing field, so a message with no target set arrives as Unspecified
    /// rather than routed to the log file or log view.
    /// </summary>
    [pbr::OriginalName("MESSAGETARGET_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// Log file.
    /// </summary>
    [pbr::OriginalName("MESSAGETARGET_LOG_FILE")] LogFile = 1,
    /// <summary>
    /// Log view of VEOS User Interface.
    /// </summary>
    [pbr::OriginalName("MESSAGETARGET_LOG_VIEW")] LogView = 2,
  }

  /// <summary>
  /// Leveles for a simulator extension to be registered with a simulation to get in/out some device access.
  /// </summary>
  internal enum AccessLevel {
    /// <summary>
    /// Basic, Shared and Exclusive grow in scope with their number. Unspecified (0) is what an
    /// unset level decodes to and is not a fourth, lowest level.
    /// </summary>
    [pbr::OriginalName("ACCESSLEVEL_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// Access to basic features only.
    /// </summary>
    [pbr::OriginalName("ACCESSLEVEL_BASIC")] Basic = 1,
    /// <summary>
    /// Limited access to the environment.
    /// </summary>
    [pbr::OriginalName("ACCESSLEVEL_SHARED")] Shared = 2,
    /// <summary>
    /// Full access to the environment.
    /// </summary>
    [pbr::OriginalName("ACCESSLEVEL_EXCLUSIVE")] Exclusive = 3,
  }

  /// <summary>
  /// The application process kind.
  /// </summary>
  internal enum ApplicationProcessKind {
    /// <summary>
    /// Unspecified (0) is the value of a process kind that was never set. Renumbering any member
    /// would change how existing peers decode it, since only the number travels on the wire.
    /// </summary>
    [pbr::OriginalName("APPLICATIONPROCESSKIND_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// vehicle electronic control unit.
    /// </summary>
    [pbr::OriginalName("APPLICATIONPROCESSKIND_V_ECU")] VEcu = 1,
    /// <summary>
    /// Controller.
    /// </summary>
    [pbr::OriginalName("APPLICATIONPROCESSKIND_CONTROLLER")] Controller = 2,
    /// <summary>
    /// Environment.
    /// </summary>
    [pbr::OriginalName("APPLICATIONPROCESSKIND_ENVIRONMENT")] Environment = 3,
    /// <summary>
    /// Adaptive vehicle electronic control unit.
    /// </summary>
    [pbr::OriginalName("APPLICATIONPROCESSKIND_ADAPTIVE_V_ECU")] AdaptiveVEcu = 4,
    /// <summary>
    /// Simulator extension.
    /// </summary>
    [pbr::OriginalName("APPLICATIONPROCESSKIND_SIMULATOR_EXTENSION")] SimulatorExtension = 5,
  }

  /// <summary>
  /// Kinds of simulation states.
  /// </summary>
  internal enum SimulationState {
    /// <summary>
    /// Zero is the decoded value of an unset state and is distinct from Unloaded (1). Transitional
    /// states (7 to 14) were appended after the settled states (1 to 6), so the numeric order does
    /// not follow the simulation life cycle. Ranges of values must not stand in for groups of
    /// states.
    /// </summary>
    [pbr::OriginalName("SIMULATIONSTATE_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// Simulation has not been loaded, and it is not PreLoaded.
    /// </summary>
    [pbr::OriginalName("SIMULATIONSTATE_UNLOADED")] Unloaded = 1,
    /// <summary>
    /// Simulation has been PreLoaded and is configurable, but not yet configured and loaded.
    /// </summary>
    [pbr::OriginalName("SIMULATIONSTATE_PRE_LOADED")] PreLoaded = 2,
    /// <summary>
    /// Simulation has been initialized and stopped at initial simulation time.
    /// </summary>
    [pbr::OriginalName("SIMULATIONSTATE_STOPPED")] Stopped = 3,
    /// <summary>
    /// Simulation is running and progresses simulation time in real-time.
    /// </summary>
    [pbr::OriginalName("SIMULATIONSTATE_RUNNING")] Running = 4,
    /// <summary>
    /// Simulation is paused at a certain simulation time.
    /// </summary>
    [pbr::OriginalName("SIMULATIONSTATE_PAUSED")] Paused = 5,
    /// <summary>
    /// Simulation reached its end but is still initialized. Needs to be stopped first.
    /// </summary>
    [pbr::OriginalName("SIMULATIONSTATE_TERMINATED")] Terminated = 6,
    /// <summary>
    /// Simulation is unloading...
    /// </summary>
    [pbr::OriginalName("SIMULATIONSTATE_UNLOADING")] Unloading = 7,
    /// <summary>
    /// Simulation is PreLoading for further configuration ...
    /// </summary>
    [pbr::OriginalName("SIMULATIONSTATE_PRE_LOADING")] PreLoading = 8,
    /// <summary>
    /// Simulation is loading...
    /// </summary>
    [pbr::OriginalName("SIMULATIONSTATE_LOADING")] Loading = 9,
    /// <summary>
    /// Simulation is stopping (in transition to Stopped)...
    /// </summary>
    [pbr::OriginalName("SIMULATIONSTATE_STOPPING")] Stopping = 10,
    /// <summary>
    /// Simulation is starting (in transition to Running)...
    /// </summary>
    [pbr::OriginalName("SIMULATIONSTATE_STARTING")] Starting = 11,
    /// <summary>
    /// Simulation is continuing (in transition to Running)...
    /// </summary>
    [pbr::OriginalName("SIMULATIONSTATE_CONTINUING")] Continuing = 12,
    /// <summary>
    /// Simulation is pausing (in transition to Paused)...
    /// </summary>
    [pbr::OriginalName("SIMULATIONSTATE_PAUSING")] Pausing = 13,
    /// <summary>
    /// Simulation is terminating, eg.
    /// </summary>
    [pbr::OriginalName("SIMULATIONSTATE_TERMINATING")] Terminating = 14,
  }

  /// <summary>
  /// Different kinds of faults.
  /// </summary>
  internal enum FaultKind {
    /// <summary>
    /// Success is Ok (1), not the zero value. A fault field that was never set decodes as
    /// Unspecified and must not be read as success. Unknown numbers from a newer peer are kept as
    /// the raw integer by protobuf, so a switch needs a default branch.
    /// </summary>
    [pbr::OriginalName("FAULTKIND_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// Success, no fault / default; means no error
    /// </summary>
    [pbr::OriginalName("FAULTKIND_OK")] Ok = 1,
    /// <summary>
    /// Other errors that are not specified by any enum fault kind are ERROR (including windows exception?)
    /// </summary>
    [pbr::OriginalName("FAULTKIND_ERROR")] Error = 2,
    /// <summary>
    /// A command was not allowed / not permitted because of access restrictions (e.g. current user has no admin rights)
    /// </summary>
    [pbr::OriginalName("FAULTKIND_ACCESS_RESTRICTION")] AccessRestriction = 3,
    /// <summary>
    /// A command cannot be performed because of current state the simulation is in
    /// </summary>
    [pbr::OriginalName("FAULTKIND_INVALID_SIMULATION_STATE")] InvalidSimulationState = 4,
    /// <summary>
    /// In average, the setting of the simulation is not as required, e.g. missing environment
    /// </summary>
    [pbr::OriginalName("FAULTKIND_INVALID_SIMULATION_SETTING")] InvalidSimulationSetting = 5,
    /// <summary>
    /// In average, the setting of an application process is not correct, e.g.
    /// </summary>
    [pbr::OriginalName("FAULTKIND_INVALID_APPLICATION_PROCESS_SETTING")] InvalidApplicationProcessSetting = 6,
    /// <summary>
    /// The OSA ECU internal file description / structure is wrong or wrongly configured
    /// </summary>
    [pbr::OriginalName("FAULTKIND_INVALID_OSA_FILE")] InvalidOsaFile = 7,
    /// <summary>
    /// Indicates the current simulation run has been terminated
    /// </summary>
    [pbr::OriginalName("FAULTKIND_SIMULATION_TERMINATED")] SimulationTerminated = 8,
    /// <summary>
    /// Another user has a command in progress
    /// </summary>
    [pbr::OriginalName("FAULTKIND_PENDING_COMMAND")] PendingCommand = 9,
    /// <summary>
    /// The client application is not connected to VEOS ("not started")
    /// </summary>
    [pbr::OriginalName("FAULTKIND_NOT_CONNECTED")] NotConnected = 10,
  }

  /// <summary>
  /// Protocols for writing file via HTTP or FTP.
  /// </summary>
  internal enum Protocol {
    /// <summary>
    /// Zero means no protocol was chosen. Only Ftp and Http are defined for writing files.
    /// </summary>
    [pbr::OriginalName("PROTOCOL_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// Writing file via FTP-Client.
    /// </summary>
    [pbr::OriginalName("PROTOCOL_FTP")] Ftp = 1,
    /// <summary>
    /// Writing file via HTTP-Client.
    /// </summary>
    [pbr::OriginalName("PROTOCOL_HTTP")] Http = 2,
  }

  #endregion

}

#endregion Designer generated code
