/*
 * Transport contract for a serial device; it adds FromDevice, which takes incoming device messages
 * as strings.
 */
namespace TelroVo.Comm
{
    public interface IRS232Transport : ITransport, System.IDisposable
    {

        void FromDevice(string Msg);
    }
}
