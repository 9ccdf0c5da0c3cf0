/*
 * Marks a service whose running work can be stopped through Cancel.
 */
namespace draterex.connect._infra.models
{
    public interface IServiceCancellable
    {
        void Cancel();
    }
}
