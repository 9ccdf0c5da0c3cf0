/*
 * Contract for reading the running and latest app versions, whether updates exist, and the latest
 * version's URL.
 */
using System.Threading.Tasks;
using System;

namespace draterex.connect.version.service.version
{
    enum AppVersionStatusEnum
    {
        /// <summary>
        /// None comes first, so it is the default value.
        /// </summary>
        None, VersionIsOk, VersionIsStale, Error
    }

    public interface IAppVersionService
    {
        Version VersionCurrent { get; }
        Task<bool> GetHasUpdatesAsync();
        Task<Version> GetVersionLatestAsync();
        Task<string> GetVersionLatestUrlAsync();
    }
}
