/*
 * UserInfo's role defaults to NOT_LOGGED_IN, the enum's first value.
 */
namespace draterex.connect.user
{
    public enum UserRoleEnum
    {
        NOT_LOGGED_IN, USER
    }

    public class UserInfo
    {
        public UserRoleEnum Role { get; set; }
    }
}
