// Stand-in for the maker's GALREVAN.Framework.SignalRUtils: the connection manager that Startup registers.
// Nothing in this program calls a member of it, so it declares none.
namespace GALREVAN.Framework.SignalRUtils
{
    public interface IUserConnectionManager
    {
    }

    public class UserConnectionManager : IUserConnectionManager
    {
    }
}
