/*
 * Defines the outcome codes of an API request and a window contract that hosts a user control.
 * Each error member carries a Description attribute holding a message for the user; the errors
 * count up from 0, and SUCCESS uses 200, the HTTP OK code.
 */
namespace draterex.connect._infra
{
    enum ApiRequestStatus
    {
        [System.ComponentModel.Description("Internal error.\r\n\r\nTry again later.")]
        ERROR_INTERNAL = 0,
        [System.ComponentModel.Description("Landera server is not accessible.\r\n\r\nTry again later.")]
        ERROR_NETWORK = 1,
        /// <summary>
        /// Carries the same text as ERROR_CREDENTIALS, so a user sees one message for an unknown
        /// email and for wrong credentials.
        /// </summary>
        [System.ComponentModel.Description("Invalid credentials.")]
        ERROR_EMAIL_NOT_FOUND = 2,
        [System.ComponentModel.Description("Internal server error.\r\n\r\nTry again later.")]
        ERROR_SERVER = 3,
        [System.ComponentModel.Description("Missing credentials.")]
        ERROR_MISSING_CREDENTIALS = 4,
        [System.ComponentModel.Description("Invalid credentials.")]
        ERROR_CREDENTIALS = 5,
        [System.ComponentModel.Description("Invalid input.")]
        ERROR_DATA_VALIDATION = 6,
        [System.ComponentModel.Description("Invalid server response.\r\n\r\nTry again later.")]
        ERROR_INVALID_RESPONSE = 7,
        /// <summary>
        /// Has no Description attribute, unlike every error member.
        /// </summary>
        SUCCESS = 200
    }


    public interface IForm
    {
        System.Windows.Forms.Form SetControl(System.Windows.Forms.UserControl control);
        void Close();
    }
}
