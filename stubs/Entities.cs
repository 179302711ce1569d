// Stand-in for the maker's GALREVAN.Framework.Entities: the marker that the ResContact models implement.
// Nothing in this program calls a member through it, so it declares none.
namespace GALREVAN.Framework.Entities
{
    public interface IMetadataContent
    {
    }
}
