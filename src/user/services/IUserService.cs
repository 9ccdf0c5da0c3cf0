/*
 * MEF-exported contract to load the user from the registry, return the current user and reset it.
 */
using draterex.connect.auth.services;
using System.ComponentModel.Composition;

namespace draterex.connect.user.services
{
    [InheritedExport]
    public interface IUserService
    {
        void LoadUserFromReg();
        UserInfo GetUser();

        void ResetUser();
    }
}
