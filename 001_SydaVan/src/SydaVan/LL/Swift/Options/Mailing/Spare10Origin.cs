/*
 * Source of the Spare10 value: ContainerID at 0 or FreeText at 1.
 */
namespace SydaVan.LL.Swift.Options.Mailing
{
    public enum Spare10Origin
    {
        ContainerID = 0,
        FreeText = 1
    }
}
