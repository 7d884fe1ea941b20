namespace TelroVo.Comm
{
    /// <summary>
    /// ToDevice carries text toward the device, opposite to IRS232Transport.FromDevice.
    /// </summary>
    public interface IRS232Listener
    {
        /// <summary>
        /// Sends a string back to the device.  Result of user manipulation of the data.
        /// </summary>
        /// <param name="msg">String of data to the device</param>
        void ToDevice(string msg);
    }
}
