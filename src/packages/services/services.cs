/*
 * Package service contracts, each exported through InheritedExport: reading the user's packages
 * and the hosts they use, reading per-user package registry entries, and syncing packages.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using draterex.core.constants;
using draterex.connect.package.models;
using System.ComponentModel.Composition;

namespace draterex.connect.packages.services
{

    [InheritedExport]
    public interface IPackagesGetService
    {
        Task<EnumHost[]> GetUsedHosts();
        /// <summary>
        /// noCache defaults to false, here and in SyncPackages.
        /// </summary>
        Task<Package[]> GetUserPackagesAsync(bool noCache = false);
    }


    [InheritedExport]
    public interface IPackagesRegService
    {
        /// <summary>
        /// Returns a string-to-string map for the given user id.
        /// </summary>
        Dictionary<string, string> GetPackagesRegKeys(string userId);
        Package GetPackage(string userId, PackageRemote packageRemote);
    }

    [InheritedExport]
    public interface IPackagesSyncService
    {
        Task<PackagesSyncResult> SyncPackages(bool noCache = false);
    }
}
