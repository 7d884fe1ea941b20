/*
 * Callback delegates that carry an unsigned short, a signed short, or a SimplSharpString.
 */
using Crestron.SimplSharp;
namespace TelroVo
{
    public delegate void IntegerCallback(ushort value);
    public delegate void SignedIntegerCallback(short value);
    public delegate void StringCallback(SimplSharpString msg);
}
