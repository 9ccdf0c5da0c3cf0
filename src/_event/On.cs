/*
 * Broadcasts four app events to every handler that AppContainer exports for each event's
 * interface, so AppContainer.Bind must have run first. Startup and user-loaded handlers are all
 * invoked before any waiting, and the Task.WhenAll result completes when all of theirs do,
 * faulting if any faults. Shutdown and auth-missing handlers run synchronously, one after another.
 */
using draterex.connect.user;
using draterex.core;
using System.Linq;
using System.Threading.Tasks;

namespace draterex.connect._event
{
    //each emitter calls every composed handler of its event.

    static class OnAppStarted
    {
        public static Task Emit()
        {
            return Task.WhenAll(AppContainer.GetExportedValues<IOnAppStartedHandler>().Select(h => h.RunOnAppStart()));
        }
    }

    static class OnAppShutdown
    {
        public static void Emit()
        {
            foreach (var handler in AppContainer.GetExportedValues<IOnAppShutdownHandler>())
                handler.RunOnAppShutdown();
        }
    }

    static class OnUserLoaded
    {
        public static Task Emit(UserInfo user)
        {
            return Task.WhenAll(AppContainer.GetExportedValues<IOnUserLoadedHandler>().Select(h => h.RunOnUserLoadedAsync(user)));
        }
    }

    static class OnAuthMissing
    {
        public static void Emit()
        {
            foreach (var handler in AppContainer.GetExportedValues<IOnAuthMissingHandler>())
                handler.RunOnAuthMissing();
        }
    }
}
