/*
 * Two group identifiers: MAINGROUP is 0 and PMDGGROUP is 1.
 */
namespace SimDefinitions
{
    public enum NOTIFICATION_GROUPS
    {
        MAINGROUP,
        PMDGGROUP
    }
}
