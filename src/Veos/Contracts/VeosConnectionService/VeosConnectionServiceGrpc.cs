#pragma warning disable 0414, 1591, 1573, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace torneTec.Veos.Contracts.VeosConnectionService {
  /// <summary>
  /// Static holder for the gRPC method descriptors, marshallers and the client and server types of
  /// one service. Client and server must agree on every name and message type declared here, or
  /// calls fail on the wire.
  /// </summary>
  internal static class VeosConnectionService
  {
    /// <summary>
    /// Fully qualified service name sent on every call. It must match the name the server
    /// registers, so renaming the namespace or this string breaks interoperability with existing
    /// servers.
    /// </summary>
    static readonly string __ServiceName = "torneTec.Veos.Contracts.VeosConnectionService.VeosConnectionService";

    /// <summary>
    /// Each marshaller pairs protobuf binary serialization with the matching parser. A message type
    /// and its parser must stay matched, or the receiving side fails to parse the bytes.
    /// </summary>
    static readonly grpc::Marshaller<global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoRequest> __Marshaller_torneTec_Veos_Contracts_VeosConnectionService_GetSimulatorInfoRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoStreamResponse> __Marshaller_torneTec_Veos_Contracts_VeosConnectionService_GetSimulatorInfoStreamResponse = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoStreamResponse.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorRequest> __Marshaller_torneTec_Veos_Contracts_VeosConnectionService_RequestSimulatorRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorStreamResponse> __Marshaller_torneTec_Veos_Contracts_VeosConnectionService_RequestSimulatorStreamResponse = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorStreamResponse.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorRequest> __Marshaller_torneTec_Veos_Contracts_VeosConnectionService_ShutdownSimulatorRequest = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorRequest.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorStreamResponse> __Marshaller_torneTec_Veos_Contracts_VeosConnectionService_ShutdownSimulatorStreamResponse = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorStreamResponse.Parser.ParseFrom);
    /// <summary>
    /// The session marshallers cover both directions of the duplex call: SimulatorToService is what
    /// the client writes, and ServiceToSimulator is what it reads.
    /// </summary>
    static readonly grpc::Marshaller<global::torneTec.Veos.Contracts.VeosConnectionService.SimulatorToService> __Marshaller_torneTec_Veos_Contracts_VeosConnectionService_SimulatorToService = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::torneTec.Veos.Contracts.VeosConnectionService.SimulatorToService.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::torneTec.Veos.Contracts.VeosConnectionService.ServiceToSimulator> __Marshaller_torneTec_Veos_Contracts_VeosConnectionService_ServiceToSimulator = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::torneTec.Veos.Contracts.VeosConnectionService.ServiceToSimulator.Parser.ParseFrom);

    /// <summary>
    /// Server streaming, so one request yields a stream of responses. The method name string is
    /// part of the wire path and must not be changed independently of the server.
    /// </summary>
    static readonly grpc::Method<global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoRequest, global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoStreamResponse> __Method_GetSimulatorInfo = new grpc::Method<global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoRequest, global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoStreamResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "GetSimulatorInfo",
        __Marshaller_torneTec_Veos_Contracts_VeosConnectionService_GetSimulatorInfoRequest,
        __Marshaller_torneTec_Veos_Contracts_VeosConnectionService_GetSimulatorInfoStreamResponse);

    /// <summary>
    /// Requesting a simulator is server streaming too, so the caller reads progress responses until
    /// the stream ends rather than getting a single reply.
    /// </summary>
    static readonly grpc::Method<global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorRequest, global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorStreamResponse> __Method_RequestSimulator = new grpc::Method<global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorRequest, global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorStreamResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "RequestSimulator",
        __Marshaller_torneTec_Veos_Contracts_VeosConnectionService_RequestSimulatorRequest,
        __Marshaller_torneTec_Veos_Contracts_VeosConnectionService_RequestSimulatorStreamResponse);

    /// <summary>
    /// Shutdown follows the same server-streaming pattern, so callers must drain or cancel the
    /// response stream to finish the call.
    /// </summary>
    static readonly grpc::Method<global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorRequest, global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorStreamResponse> __Method_ShutdownSimulator = new grpc::Method<global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorRequest, global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorStreamResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "ShutdownSimulator",
        __Marshaller_torneTec_Veos_Contracts_VeosConnectionService_ShutdownSimulatorRequest,
        __Marshaller_torneTec_Veos_Contracts_VeosConnectionService_ShutdownSimulatorStreamResponse);

    /// <summary>
    /// The only duplex method. Both sides read and write concurrently over one call, and the call
    /// lasts as long as the session.
    /// </summary>
    static readonly grpc::Method<global::torneTec.Veos.Contracts.VeosConnectionService.SimulatorToService, global::torneTec.Veos.Contracts.VeosConnectionService.ServiceToSimulator> __Method_SimulatorSession = new grpc::Method<global::torneTec.Veos.Contracts.VeosConnectionService.SimulatorToService, global::torneTec.Veos.Contracts.VeosConnectionService.ServiceToSimulator>(
        grpc::MethodType.DuplexStreaming,
        __ServiceName,
        "SimulatorSession",
        __Marshaller_torneTec_Veos_Contracts_VeosConnectionService_SimulatorToService,
        __Marshaller_torneTec_Veos_Contracts_VeosConnectionService_ServiceToSimulator);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Index zero assumes this service is the first and only service in its reflection file.
      // Adding a service ahead of it would shift the index.
      get { return global::torneTec.Veos.Contracts.VeosConnectionService.VeosSimulationServiceReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of VeosConnectionService</summary>
    [grpc::BindServiceMethod(typeof(VeosConnectionService), "BindService")]
    public abstract class VeosConnectionServiceBase
    {
      /// <summary>
      /// Sends a simulator description for each simulator on this platform
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="responseStream">Used for sending responses back to the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>A task indicating completion of the handler.</returns>
      public virtual global::System.Threading.Tasks.Task GetSimulatorInfo(global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoRequest request, grpc::IServerStreamWriter<global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoStreamResponse> responseStream, grpc::ServerCallContext context)
      {
        // The default for any handler not overridden: clients receive the Unimplemented status
        // instead of a hang or an empty stream.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Triggers a request for a simulator on this platform
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="responseStream">Used for sending responses back to the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>A task indicating completion of the handler.</returns>
      public virtual global::System.Threading.Tasks.Task RequestSimulator(global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorRequest request, grpc::IServerStreamWriter<global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorStreamResponse> responseStream, grpc::ServerCallContext context)
      {
        // The default for any handler not overridden: clients receive the Unimplemented status
        // instead of a hang or an empty stream.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Triggers a shutdown request for a simulator on this platform
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="responseStream">Used for sending responses back to the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>A task indicating completion of the handler.</returns>
      public virtual global::System.Threading.Tasks.Task ShutdownSimulator(global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorRequest request, grpc::IServerStreamWriter<global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorStreamResponse> responseStream, grpc::ServerCallContext context)
      {
        // The default for any handler not overridden: clients receive the Unimplemented status
        // instead of a hang or an empty stream.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Streaming communication between services.
      /// </summary>
      /// <param name="requestStream">Used for reading requests from the client.</param>
      /// <param name="responseStream">Used for sending responses back to the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>A task indicating completion of the handler.</returns>
      public virtual global::System.Threading.Tasks.Task SimulatorSession(grpc::IAsyncStreamReader<global::torneTec.Veos.Contracts.VeosConnectionService.SimulatorToService> requestStream, grpc::IServerStreamWriter<global::torneTec.Veos.Contracts.VeosConnectionService.ServiceToSimulator> responseStream, grpc::ServerCallContext context)
      {
        // The default for any handler not overridden: clients receive the Unimplemented status
        // instead of a hang or an empty stream.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for VeosConnectionService</summary>
    public class VeosConnectionServiceClient : grpc::ClientBase<VeosConnectionServiceClient>
    {
      /// <summary>Creates a new client for VeosConnectionService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public VeosConnectionServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for VeosConnectionService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public VeosConnectionServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected VeosConnectionServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected VeosConnectionServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Sends a simulator description for each simulator on this platform
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncServerStreamingCall<global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoStreamResponse> GetSimulatorInfo(global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Folds the optional headers, deadline and token into CallOptions, so both overloads share
        // one code path.
        return GetSimulatorInfo(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Sends a simulator description for each simulator on this platform
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncServerStreamingCall<global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoStreamResponse> GetSimulatorInfo(global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoRequest request, grpc::CallOptions options)
      {
        // The null host argument leaves the target host to the channel or call invoker.
        return CallInvoker.AsyncServerStreamingCall(__Method_GetSimulatorInfo, null, options, request);
      }
      /// <summary>
      /// Triggers a request for a simulator on this platform
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncServerStreamingCall<global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorStreamResponse> RequestSimulator(global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Folds the optional headers, deadline and token into CallOptions, so both overloads share
        // one code path.
        return RequestSimulator(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Triggers a request for a simulator on this platform
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncServerStreamingCall<global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorStreamResponse> RequestSimulator(global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorRequest request, grpc::CallOptions options)
      {
        // The null host argument leaves the target host to the channel or call invoker.
        return CallInvoker.AsyncServerStreamingCall(__Method_RequestSimulator, null, options, request);
      }
      /// <summary>
      /// Triggers a shutdown request for a simulator on this platform
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncServerStreamingCall<global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorStreamResponse> ShutdownSimulator(global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Folds the optional headers, deadline and token into CallOptions, so both overloads share
        // one code path.
        return ShutdownSimulator(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Triggers a shutdown request for a simulator on this platform
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncServerStreamingCall<global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorStreamResponse> ShutdownSimulator(global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorRequest request, grpc::CallOptions options)
      {
        // The null host argument leaves the target host to the channel or call invoker.
        return CallInvoker.AsyncServerStreamingCall(__Method_ShutdownSimulator, null, options, request);
      }
      /// <summary>
      /// Streaming communication between services.
      /// </summary>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncDuplexStreamingCall<global::torneTec.Veos.Contracts.VeosConnectionService.SimulatorToService, global::torneTec.Veos.Contracts.VeosConnectionService.ServiceToSimulator> SimulatorSession(grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // A duplex call takes no request argument, because messages are written to the returned
        // call's request stream afterwards.
        return SimulatorSession(new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Streaming communication between services.
      /// </summary>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncDuplexStreamingCall<global::torneTec.Veos.Contracts.VeosConnectionService.SimulatorToService, global::torneTec.Veos.Contracts.VeosConnectionService.ServiceToSimulator> SimulatorSession(grpc::CallOptions options)
      {
        // The returned call owns the session streams, so the caller must complete its request
        // stream and dispose the call to end the session.
        return CallInvoker.AsyncDuplexStreamingCall(__Method_SimulatorSession, null, options);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override VeosConnectionServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        // Used by ClientBase when deriving clients with changed configuration, so every subclass
        // gets the same method set.
        return new VeosConnectionServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static grpc::ServerServiceDefinition BindService(VeosConnectionServiceBase serviceImpl)
    {
      // All four methods are registered on one definition, so the server exposes either the whole
      // service or none of it.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_GetSimulatorInfo, serviceImpl.GetSimulatorInfo)
          .AddMethod(__Method_RequestSimulator, serviceImpl.RequestSimulator)
          .AddMethod(__Method_ShutdownSimulator, serviceImpl.ShutdownSimulator)
          .AddMethod(__Method_SimulatorSession, serviceImpl.SimulatorSession).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, VeosConnectionServiceBase serviceImpl)
    {
      // A null implementation still registers the method descriptors with no handler, which lets a
      // binder inspect methods without a service instance.
      serviceBinder.AddMethod(__Method_GetSimulatorInfo, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoRequest, global::torneTec.Veos.Contracts.VeosConnectionService.GetSimulatorInfoStreamResponse>(serviceImpl.GetSimulatorInfo));
      serviceBinder.AddMethod(__Method_RequestSimulator, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorRequest, global::torneTec.Veos.Contracts.VeosConnectionService.RequestSimulatorStreamResponse>(serviceImpl.RequestSimulator));
      serviceBinder.AddMethod(__Method_ShutdownSimulator, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorRequest, global::torneTec.Veos.Contracts.VeosConnectionService.ShutdownSimulatorStreamResponse>(serviceImpl.ShutdownSimulator));
      serviceBinder.AddMethod(__Method_SimulatorSession, serviceImpl == null ? null : new grpc::DuplexStreamingServerMethod<global::torneTec.Veos.Contracts.VeosConnectionService.SimulatorToService, global::torneTec.Veos.Contracts.VeosConnectionService.ServiceToSimulator>(serviceImpl.SimulatorSession));
    }

  }
}
#endregion
