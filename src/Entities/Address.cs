/*
 * Declares the Address entity class, which has no members.
 */
namespace GALREVAN.BaseService.Entities
{
    public class Address
    {
    }
}
