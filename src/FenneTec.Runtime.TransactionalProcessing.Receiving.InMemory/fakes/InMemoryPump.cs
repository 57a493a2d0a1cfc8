/*
 * Delivers each message on the caller's own call: Initialize stores the two callbacks, and Receive
 * encodes text as UTF-8, awaits the message callback, then the completion callback. Start and Stop
 * do nothing, so Receive needs only a prior Initialize.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace FenneTec.Runtime.TransactionalProcessing
{
    public class InMemoryPump : IPumpMessages
    {
        Func<MessageContext, Task> _onMessage;
        Func<Task> _onCompletion;

        public MessagePumpSettings PumpSettings { get; set; }

        public Task Initialize(Func<MessageContext, Task> onMessage, Func<Task> onCompletion)
        {
            _onMessage = onMessage;
            _onCompletion = onCompletion;
            return Task.CompletedTask;
        }

        public async Task Receive(string content, Dictionary<string, string> headers = default)
        {
            // A null header map becomes an empty one, so the callback never sees null headers.
            if (headers == null)
                headers = new Dictionary<string, string>();

            Memory<byte> contentAsMemory = Encoding.UTF8.GetBytes(content).AsMemory();
            await this._onMessage(new MessageContext(headers, contentAsMemory)).ConfigureAwait(false);
            // Runs only after the message callback finishes; if that callback throws, completion
            // is skipped.
            await this._onCompletion().ConfigureAwait(false);
        }

        public Task Start(CancellationToken cancellation)
        {
            return Task.CompletedTask;
        }

        public Task Stop()
        {
            return Task.CompletedTask;
        }
    }
}
