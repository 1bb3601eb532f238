#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using grpc = global::Grpc.Core;
using gcsv = global::Google.Protobuf.Collections;
using sys = global::System;
using scg = global::System.Collections.Generic;
using pbr = global::Google.Protobuf.Reflection;

namespace torneTec.Veos.Contracts.VeosConnectionService {

  #region Messages

  #endregion

  #region Enums
  internal enum RequestSimulatorRequestKind {
    /// <summary>
    /// Unspecified (0) is what an omitted request kind decodes to. A request therefore must name
    /// PrepareForLocalClient or Complete explicitly.
    /// </summary>
    [pbr::OriginalName("REQUESTSIMULATORREQUESTKIND_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// The request kind to prepare a session to request a simulator from a remote VEOS in order to launch a local simulator client.
    /// </summary>
    [pbr::OriginalName("REQUESTSIMULATORREQUESTKIND_PREPARE_FOR_LOCAL_CLIENT")] PrepareForLocalClient = 1,
    /// <summary>
    /// The request kind to complete a simulator request and, eventually, to free the remote simulator if the local client launch failed.
    /// </summary>
    [pbr::OriginalName("REQUESTSIMULATORREQUESTKIND_COMPLETE")] Complete = 2,
  }

  internal enum RequestSimulatorResponseStatus {
    /// <summary>
    /// Success is reported as PreparedForLocalClient or Completed. Zero only comes from a status
    /// that was never set, so it must not count as a successful reply.
    /// </summary>
    [pbr::OriginalName("REQUESTSIMULATORRESPONSESTATUS_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// The response status to indicate the session has successfully been prepared for launching a local simulator client. The .SessionId and .SimulatorId are provided within the response and the the .LockId only if locking is requested.
    /// </summary>
    [pbr::OriginalName("REQUESTSIMULATORRESPONSESTATUS_PREPARED_FOR_LOCAL_CLIENT")] PreparedForLocalClient = 1,
    /// <summary>
    /// The response status to indicate the successful completion of a simulator request.
    /// </summary>
    [pbr::OriginalName("REQUESTSIMULATORRESPONSESTATUS_COMPLETED")] Completed = 2,
  }

  #endregion

}

#endregion Designer generated code
