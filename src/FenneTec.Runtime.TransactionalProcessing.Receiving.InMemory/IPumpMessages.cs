/*
 * Contract for an asynchronous message source with settable settings; Initialize takes a
 * per-message handler and a completion callback, Start takes a cancellation token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace FenneTec.Runtime.TransactionalProcessing
{
    public interface IPumpMessages
    {
        MessagePumpSettings PumpSettings { get; set; }

        Task Initialize(Func<MessageContext, Task> onMessage, Func<Task> onCompletion);

        Task Start(CancellationToken cancellation);

        Task Stop();
    }
}
