namespace TelroVo.Comm
{
    /// <summary>
    /// ByteCount says how many bytes of Data to read, and it may be fewer than Data.Length.
    /// </summary>
    public interface ITransportListener
    {
        /// <summary>
        /// Contains an array of data from the the transport
        /// </summary>
        /// <param name="Data">
        /// A <see cref="System.Byte"/> contains an array of data
        /// </param>
        /// <param name="ByteCount">
        /// A <see cref="System.Int32"/> Amount of bytes in the byte array.
        /// </param>
        void DataReceived(byte[] Data, int ByteCount);
    }
}
