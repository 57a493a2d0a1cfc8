/*
 * Checks that InMemoryPump passes each received message to the handler and then runs the
 * completion callback, in call order.
 */
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace FenneTec.Runtime.TransactionalProcessing
{
    public class InMemoryPumpTests
    {
        [Fact]
        public async Task HandsEachMessageToTheHandlerThenCompletes()
        {
            var seen = new List<string>();
            var pump = new InMemoryPump();
            await pump.Initialize(m =>
            {
                // Pairs format as "[k, v]", so the first message yields "[k, v]a"; with no headers
                // the join is empty, giving "b".
                seen.Add(string.Join(",", m.Headers) + Encoding.UTF8.GetString(m.Body.Span));
                return Task.CompletedTask;
            }, () =>
            {
                seen.Add("done");
                return Task.CompletedTask;
            });
            await pump.Receive("a", new Dictionary<string, string> { ["k"] = "v" });
            await pump.Receive("b");
            // The expected order shows completion after every message, not once at the end.
            Assert.Equal(new[] { "[k, v]a", "done", "b", "done" }, seen);
        }
    }
}
