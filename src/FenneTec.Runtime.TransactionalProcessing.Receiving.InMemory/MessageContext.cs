/*
 * One message as string-to-string headers and a raw byte body.
 */
using System;
using System.Collections.Generic;

namespace FenneTec.Runtime.TransactionalProcessing
{
    public record MessageContext(Dictionary<string, string> Headers, Memory<byte> Body);
}
