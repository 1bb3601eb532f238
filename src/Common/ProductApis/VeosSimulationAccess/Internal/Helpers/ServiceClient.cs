/*
 * Talks to the VEOS connection service on one IP address to query, request and shut down VEOS
 * Simulators. Every request is a server-streaming gRPC call. Interim message entries are passed on
 * through Utilities.SendMessage, and the loop stops at the first final response. That response's
 * fault must be present and Ok, or a VeosAccessException is raised. Deadlines come from the caller
 * or, if missing, from the configured command timeout, and Dispose closes the shared channel.
 */
using System;
using System.Net;
using Grpc.Core;

using torneTec.Veos.Contracts.VeosConnectionService;
using torneTec.Veos.Simulator.SharedDataDefinitions;

using VeosAccessException = torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions.VeosAccessException;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers
{

  internal sealed class ServiceClient : IDisposable
  {

    /// <summary>
    /// Owned by this instance and closed in Dispose, so the service stub built on it becomes
    /// unusable afterwards.
    /// </summary>
    private readonly GrpcChannelAdapter channel;
    private readonly VeosConnectionService.VeosConnectionServiceClient serviceClient;

    /// <summary>
    /// Converted once in the constructor and attached to every request this instance sends.
    /// </summary>
    private readonly Client client;

    private readonly IPAddress ipAddress;

    // CTOR
    public ServiceClient(ClientData clientData, IPAddress ipAddress)
    {
      this.ipAddress = ipAddress;
      client = Converter.Convert(clientData);
      // Always use the common port for communicating with the service, as we in fact want to ask if the service
      // on the "ipAddress" is alive; it then handles the communication with the simulation application on its own,
      // independent of the port it is running with.
      channel = new GrpcChannelAdapter(this.ipAddress, SharedVeosEnvironment.ServicePort);
      serviceClient = new VeosConnectionService.VeosConnectionServiceClient(channel);
    }


    // IDisposable
    public void Dispose()
    {
      channel.Dispose();
    }


    /// <summary>
    /// Returns the simulator information for the given version. It throws if the stream ends
    /// without a final response, if the fault is not Ok, or if the response carries no simulator
    /// information.
    /// </summary>
    public async System.Threading.Tasks.Task<SimulatorInfo> GetSimulatorInfoAsync(Version veosVersion,
                                                                                   CallOptions callOptions)
    {
      Utilities.SendTraceMessage("Getting information about " +
                                 $"VEOS Simulator {veosVersion} " +
                                 $"from VEOS Simulation Service " +
                                 $"on {this.ipAddress}...",
                                 this.ipAddress);
      GetSimulatorInfoRequest request =
        new GetSimulatorInfoRequest()
        {
          Client = this.client,
          Version = veosVersion.ToString()
        };
      // The using declaration disposes the call when the method exits, including after the early
      // break below.
      using var call = this.GetServiceClient().GetSimulatorInfo(request, Convert(callOptions));
      GetSimulatorInfoResponse responseFromStream = null;
      // Passing the caller's token lets a cancelled read end the wait. ConfigureAwait(false)
      // resumes without the captured synchronization context.
      while (await call.ResponseStream.MoveNext(callOptions.CancellationToken).
                                       ConfigureAwait(continueOnCapturedContext: false))
      {
        GetSimulatorInfoStreamResponse response = call.ResponseStream.Current;
        // Only the Response and Message cases are acted on; entries of any other case are skipped
        // and reading continues.
        if (response.ResponseCase == GetSimulatorInfoStreamResponse.ResponseOneofCase.Response)
        {
          responseFromStream = response.Response;
          break;
        }
        else if (response.ResponseCase == GetSimulatorInfoStreamResponse.ResponseOneofCase.Message)
        {
          Utilities.SendMessage(Converter.Convert(response.Message, this.ipAddress), this.ipAddress);
        }
      }

      // If the stream ended before a final response, this receives null and throws the
      // missing-fault exception, so a final response is effectively required.
      CheckForFault(responseFromStream?.Fault);
      // An Ok fault alone is not enough; the response must also carry the simulator information.
      if (responseFromStream?.SimulatorInfo == null)
      {
        throw new VeosAccessException("Could not find VEOS Simulator information in get information response.");
      }
      return responseFromStream.SimulatorInfo;
    }


    /// <summary>
    /// Asks the service for a complete simulator of the given version and returns the port reported
    /// in the final response.
    /// </summary>
    public async System.Threading.Tasks.Task<Int32> RequestSimulatorAsync(Version veosVersion,
                                                                           CallOptions callOptions)
    {
      Utilities.SendTraceMessage($"Requesting VEOS Simulator {veosVersion} " +
                                 $"from VEOS Simulation Service " +
                                 $"on {this.ipAddress}...",
                                 this.ipAddress);
      RequestSimulatorRequest request =
        new RequestSimulatorRequest()
        {
          Client = this.client,
          Version = veosVersion.ToString(),
          Kind = RequestSimulatorRequestKind.Complete
        };
      using var call = this.GetServiceClient().RequestSimulator(request, Convert(callOptions));
      RequestSimulatorResponse responseFromStream = null;
      while (await call.ResponseStream.MoveNext(callOptions.CancellationToken).
                                       ConfigureAwait(continueOnCapturedContext: false))
      {
        RequestSimulatorStreamResponse response = call.ResponseStream.Current;
        if (response.ResponseCase == RequestSimulatorStreamResponse.ResponseOneofCase.Response)
        {
          responseFromStream = response.Response;
          break;
        }
        else if (response.ResponseCase == RequestSimulatorStreamResponse.ResponseOneofCase.Message)
        {
          Utilities.SendMessage(Converter.Convert(response.Message, this.ipAddress), this.ipAddress);
        }
      }

      CheckForFault(responseFromStream?.Fault);
      if (responseFromStream == null)
      {
        throw new InvalidOperationException("A port must be known at this point.");
      }
      return responseFromStream.Port;
    }


    /// <summary>
    /// Asks the service to shut the simulator down with access restrictions ignored. It returns
    /// nothing on success and throws through CheckForFault otherwise.
    /// </summary>
    public async System.Threading.Tasks.Task ShutdownSimulatorAsync(CallOptions callOptions)
    {
      ShutdownSimulatorRequest request =
        new ShutdownSimulatorRequest()
        {
          Client = this.client,
          IgnoreAccessRestriction = true
        };
      using var call = this.GetServiceClient().ShutdownSimulator(request, Convert(callOptions));
      ShutdownSimulatorResponse responseFromStream = null;
      while (await call.ResponseStream.MoveNext(callOptions.CancellationToken).
                                       ConfigureAwait(continueOnCapturedContext: false))
      {
        ShutdownSimulatorStreamResponse response = call.ResponseStream.Current;
        if (response.ResponseCase == ShutdownSimulatorStreamResponse.ResponseOneofCase.Response)
        {
          responseFromStream = response.Response;
          break;
        }
        else if (response.ResponseCase == ShutdownSimulatorStreamResponse.ResponseOneofCase.Message)
        {
          Utilities.SendMessage(Converter.Convert(response.Message, this.ipAddress), this.ipAddress);
        }
      }

      CheckForFault(responseFromStream?.Fault);
    }



    /// <summary>
    /// Maps the library's own CallOptions to gRPC options with no headers. Example: with no
    /// deadline and a configured timeout of 30 seconds, a call started at 12:00:00 UTC gets a
    /// deadline of 12:00:30 UTC. The default is computed at each call, not once.
    /// </summary>
    private static Grpc.Core.CallOptions Convert(CallOptions callOptions)
    {
      var defaultDeadline = DateTime.UtcNow + ConfigurationWrapper.Instance.TimeoutForCommands;
      var deadline = (callOptions.Deadline == null) ? defaultDeadline : callOptions.Deadline;

      return new Grpc.Core.CallOptions(headers: null, deadline: deadline, cancellationToken: callOptions.CancellationToken);
    }

    /// <summary>
    /// A missing fault and a fault whose kind is not Ok are both errors. The second reports the
    /// service's own message text.
    /// </summary>
    private static void CheckForFault(Fault fault)
    {
      if (fault == null)
      {
        throw new VeosAccessException("Could not find fault information in VEOS Simulation Service response.");
      }
      if (fault.Kind != FaultKind.Ok)
      {
        throw new VeosAccessException(fault.Message);
      }
    }


    /// <summary>
    /// Used by every call method before opening a stream, so an instance without a stub fails with
    /// an exception naming the target address.
    /// </summary>
    private VeosConnectionService.VeosConnectionServiceClient GetServiceClient()
    {
      if (this.serviceClient == null)
      {
        throw new VeosAccessException(
          string.Format(torneTec.Common.ProductApis.VeosSimulationAccess.Properties.Resources.NotConnectedToVeosSimulationService, this.ipAddress));
      }
      return this.serviceClient;
    }

  }


}
