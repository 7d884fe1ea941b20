using CCI_Library;
using TelroVo.LornedexPro2_Support;

namespace TelroVo
{
	public interface IComponentListener
	{
		ushort ComponentListenerID {get;}
		void Enqueue(IMainProcessListener sender, ByteBuffer request);
		void Enqueue(IMainProcessListener sender, ByteBuffer request, bool Priority);
		void Debug(string msg);
	}
}
