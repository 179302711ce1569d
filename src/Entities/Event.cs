/*
 * Declares the Event entity class, which has no members.
 */
namespace GALREVAN.BaseService.Entities
{
    public class Event
    {
    }
}
