/*
 * How seed data is filled in: Blank 0, Custom 1, or ExampleFromLiveData 2, which has a display
 * description.
 */
using System.ComponentModel;
using SydaVan.LL.Helpers;
namespace SydaVan.LL.Swift.Options.Mailing
{
    public enum SeedDataPopulation
    {
        Blank = 0,
        Custom = 1,
        [Description("Example From Live Data")]
        ExampleFromLiveData = 2
    }
}
