/*
 * Internal protobuf enum for shutdown requests, choosing whether access restrictions are respected
 * or ignored; 0 means unset.
 */
using Google.Protobuf.Reflection;

namespace torneTec.Veos.Contracts.VeosService
{
    internal enum ShutdownKind
    {
        [OriginalName("ShutdownKind_UNSPECIFIED")] Unspecified = 0,
        [OriginalName("ShutdownKind_RespectAccessRestriction")] RespectAccessRestriction = 1,
        [OriginalName("ShutdownKind_IgnoreAccessRestriction")] IgnoreAccessRestriction = 2,
    }
}
