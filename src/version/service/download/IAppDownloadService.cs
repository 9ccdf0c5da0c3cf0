/*
 * Maps a latest-version URL to the local save path.
 */
using draterex.connect.user.services;

namespace draterex.connect.version.service.download
{
    interface IAppDownloadService
    {
        string GetFileSavePath(string versionLatestUrl);
    }
}
