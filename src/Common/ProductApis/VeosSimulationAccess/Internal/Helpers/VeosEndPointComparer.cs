/*
 * Orders VEOS end points: local hosts first, then host names alphabetically ignoring case, then
 * versions, then installation paths. Among versions, the current major.minor comes first and the
 * rest follow newest first. Null end points sort last.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;

[SuppressMessage(null, "S3925", Justification = "Not needed.")]
internal sealed class VeosEndPointComparer: IComparer<IVeosEndPoint>
{
    private readonly string currentVersion;

    public VeosEndPointComparer(Version currentVersion) => this.currentVersion = currentVersion.ToString(2);

    public int Compare(IVeosEndPoint? x, IVeosEndPoint? y)
    {
        // Gives 1 when only x is null, so null entries move to the end.
        if (x == null || y == null)
            return (x == null).CompareTo(y == null);

        var result = x.IsLocal.CompareTo(y.IsLocal);

        if (result != 0)
            return -result;

        result = string.Compare(x.HostName, y.HostName, StringComparison.InvariantCultureIgnoreCase);

        if (result != 0)
            return result;

        var versionX = x.Version.ToString(2);
        var versionY = y.Version.ToString(2);
        // Compares "major.minor" as versions, so "10.0" sorts after "9.0".
        result = (x.Version.Major, x.Version.Minor).CompareTo((y.Version.Major, y.Version.Minor));

        // The current-version rule applies only when versions differ. With current 5.2, end points
        // at 5.2 and 6.0 order 5.2 first, while 5.0 and 6.0 order 6.0 first.
        if (result != 0)
        {
            if (versionX.Equals(currentVersion))
                return -1;

            if (versionY.Equals(currentVersion))
                return 1;

            return -result;
        }

        return string.Compare(
            x.InstallationPath,
            y.InstallationPath,
            StringComparison.InvariantCultureIgnoreCase);
    }
}
