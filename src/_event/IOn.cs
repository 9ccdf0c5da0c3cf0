using draterex.connect.package.models;
using draterex.connect.user;
using draterex.connect.version.service.version;
using Newtonsoft.Json;
using System.ComponentModel.Composition;
using System.Threading.Tasks;

namespace draterex.connect._event
{
    //dotnet event subscriber ;)

    //dotnet dynamic package.composite - uses this interface as InheritedExport
    // BEWARE: all implementors are marked as exported and become part of the MEF dynamic composition              :
    // BEWARE: mark those that not require DI as non exported! [Export(typeof(IMyInterface))] as by default when using[InheritedExport] these will inherit [Export(typeof(IMyInterface))]               :

    //[InheritedExport]
    //-if [Export(typeof(IMyInterface))] NOT specified then they are exported by default through inherited interface from IMyInterface

    [InheritedExport]
    interface IOnAuthLoginHandler
    {
        void RunOnUserLogin();
    }

    [InheritedExport]
    interface IOnAuthMissingHandler
    {
        void RunOnAuthMissing();
    }

    [InheritedExport]
    interface IOnUserLoadedHandler
    {
        Task RunOnUserLoadedAsync(UserInfo user);
    }

    [InheritedExport]
    interface IOnAppStartedHandler
    {
        Task RunOnAppStart();
    }

    [InheritedExport]
    interface IOnAppShutdownHandler
    {
        void RunOnAppShutdown();
    }

    [InheritedExport]
    interface IOnAppVersionCheckedHandler
    {
        void RunOnVersionChecked(AppVersionStatusEnum versionStatus);
    }

    /// <summary>
    /// No InheritedExport here, so implementors are not discovered through this interface.
    /// </summary>
    interface IOnPackagesSyncedHandler
    {
        Task OnPackagesSyncedAsync(Package[] packages);
    }
}
