/*
 * Contract for a cancellable app update: StartUpdateAsync runs it, UpdateStatusEvent reports on it
 * and Error holds a message.
 */
using draterex.connect._infra.models;
using System;
using System.Threading.Tasks;

namespace draterex.connect.version.service.update
{
    public enum UpdateStatusEnum
    {
        Idle, Downloading, Installing, Cancelled, Error, Completed
    }

    /// <summary>
    /// Holds no members, so the event carries no UpdateStatusEnum value.
    /// </summary>
    public class UpdateStatusEventArgs : EventArgs
    {
    }

    public interface IAppVersionUpdateService : IServiceCancellable
    {
        string Error { get; }
        event EventHandler<UpdateStatusEventArgs> UpdateStatusEvent;
        Task StartUpdateAsync();
    }
}
