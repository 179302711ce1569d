/*
 * Declares the Phone entity class, which has no members.
 */
namespace GALREVAN.BaseService.Entities
{
    public class Phone
    {
    }
}
