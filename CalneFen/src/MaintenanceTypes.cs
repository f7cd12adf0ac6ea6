/*
 * Starts at 1, so the default value 0 matches no member.
 */
namespace CalneFen
{
    public enum MaintenanceTypes
    {
        Soft = 1,
        Hard = 2
    }
}
