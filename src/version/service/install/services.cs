/*
 * Contracts for running an MSI installer interactively or silently.
 */
using System.Threading.Tasks;

namespace draterex.connect.version.service.install
{

    enum InstallationStatus
    {
        OK, CANCELLED, ERROR
    }


    /// <summary>
    /// Holds no members, so a silent install's result carries no status.
    /// </summary>
    class InstallationResult
    {
    }


    interface IAppInstallService
    {
        void StartMsi(string installerFilePath);
        Task<InstallationResult> StartMsiSilentAsync(string installerFilePath);
    }
}
