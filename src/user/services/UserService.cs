using draterex.connect._event;
using draterex.core.services.reg;
using System;
using System.Threading.Tasks;

namespace draterex.connect.user.services
{
    /// <summary>
    /// Holds the signed-in user. Signing in happens outside this app, which leaves the user's role
    /// in the registry value UserRole.
    /// </summary>
    class UserService : IUserService, IOnAppStartedHandler
    {
        UserInfo _user = new UserInfo();


        public void LoadUserFromReg()
        {
            // A missing or unknown role leaves the default, NOT_LOGGED_IN.
            Enum.TryParse(RegLandera.GetValue("UserRole") as string, out UserRoleEnum role);
            _user = new UserInfo { Role = role };
        }

        public UserInfo GetUser()
        {
            return _user;
        }

        public void ResetUser()
        {
            _user = new UserInfo();
        }


        //draterex.connect._event.IOnAppStartedHandler.
        public Task RunOnAppStart()
        {
            LoadUserFromReg();
            if (_user.Role != UserRoleEnum.NOT_LOGGED_IN)
                return OnUserLoaded.Emit(_user);

            OnAuthMissing.Emit();
            return Task.CompletedTask;
        }
    }
}
