using System.Drawing;

namespace draterex.connect.Properties
{
    class Resources
    {
        /// <summary>
        /// A blank placeholder: the app's art is missing.
        /// </summary>
        internal static Icon icon_app_loading =>
            new Icon(typeof(Resources).Assembly.GetManifestResourceStream("draterex.connect.Properties.icon_app_loading.ico"));
    }
}
