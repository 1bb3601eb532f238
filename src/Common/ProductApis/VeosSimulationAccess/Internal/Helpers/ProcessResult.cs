namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;

/// <summary>
/// Internal type to store the result of the invocation of an external command.
/// </summary>
/// <param name="IsSuccess">Success state of the command execution (i.e. <c>true</c> if the command has succeeded).</param>
/// <param name="Output">Response of the command.</param>
internal record ProcessResult(bool IsSuccess, string Output);
