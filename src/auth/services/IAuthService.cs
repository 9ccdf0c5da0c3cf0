/*
 * Contract for signing in with email and password asynchronously and signing out synchronously.
 */
using draterex.connect.version.service.download;
using draterex.connect.version.service.install;
using draterex.connect._infra.models;
using draterex.connect.version.service.version;
using draterex.connect.version.service.update;
using System.ComponentModel.Composition;
using System.Threading.Tasks;

namespace draterex.connect.auth.services
{

    /// <summary>
    /// Has no InheritedExport, unlike IUserService, so implementors are not exported through this
    /// interface.
    /// </summary>
    public interface IAuthService
    {
        Task LoginAsync(string email, string password);
        void Logout();
    }
}
