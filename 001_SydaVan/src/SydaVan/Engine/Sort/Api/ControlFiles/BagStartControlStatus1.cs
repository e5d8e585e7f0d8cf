/*
 * Three numbered states, with Close at 0 as the default for any unset value.
 */
namespace SydaVan.Engine.Sort.Api.ControlFiles
{
    public enum BagStartControlStatus1
    {
        Close = 0,
        Open = 1,
        FileInUse = 2,
    }
}
