// Stand-in for the AppModule.InterProcessComm library: the console only declares a field of type
// IChannelManager and never reads it, so the interface is empty.
namespace AppModule.InterProcessComm
{
	public interface IChannelManager
	{
	}
}
