using System;

namespace torneTec.Common.ProductApis.VeosSimulationAccess;

/// <summary>
/// Contains product metadata.</summary>
internal static class GlobalSpecs
{
  /// <summary>
  /// The major part of the product version.</summary>
  internal const int VersionMajorPart = 25;

  /// <summary>
  /// The minor part of the product version.</summary>
  internal const int VersionMinorPart = 2;

  /// <summary>
  /// A readable string that represents the version of the product.</summary>
  internal const string VersionAsString = "25.2";

  /// <summary>
  /// Name of this product.</summary>
  internal const string ProductName = "VEOS";

  /// <summary>
  /// Name of the vendor.</summary>
  internal const string VendorName = "torneTec";

  /// <summary>
  /// A readable string that represents the product release.</summary>
  internal const string ProductRelease = "2025-B";

  /// <summary>
  /// A readable string that represents the product release,
  /// but not taking patches into account.</summary>
  internal const string EffectiveProductRelease = "2025-B";

  /// <summary>
  /// The version of the product.</summary>
  internal static readonly Version Version = new Version(VersionMajorPart, VersionMinorPart);
}
