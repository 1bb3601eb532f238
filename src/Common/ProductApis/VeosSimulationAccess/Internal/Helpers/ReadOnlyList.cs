using System.Collections.ObjectModel;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;

/// <summary>
/// Read-only view of a list, handed out where the public interfaces expose <see cref="IReadOnlyList{T}"/>.
/// </summary>
internal sealed class ReadOnlyList<T>(IList<T> list) : ReadOnlyCollection<T>(list);
