/*
 * Empty settings type, exposed through the settable PumpSettings property of IPumpMessages.
 */
namespace FenneTec.Runtime.TransactionalProcessing
{
    public class MessagePumpSettings
    {
    }
}
