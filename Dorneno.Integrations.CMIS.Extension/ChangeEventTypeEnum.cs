/*
 * Kinds of entity change; in declared order, Created is 0, Updated is 1 and Deleted is 2.
 */
namespace Dorneno.Integrations.CMIS.Extension
{
    public enum ChangeEventTypeEnum
    {
        Created,
        Updated,
        Deleted
    }
}
