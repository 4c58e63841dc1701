// Stand-in for EasyStorage's save device, which no registry serves. Nothing calls a member of
// it and nothing assigns Global.SaveDevice, so the interface stays empty.
namespace EasyStorage
{
    public interface IAsyncSaveDevice
    {
    }
}
