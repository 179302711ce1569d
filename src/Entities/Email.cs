/*
 * Declares the Email entity class, which has no members.
 */
namespace GALREVAN.BaseService.Entities
{
    public class Email
    {
    }
}
