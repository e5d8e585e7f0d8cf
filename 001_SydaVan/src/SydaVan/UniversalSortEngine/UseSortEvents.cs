/*
 * Handler shape for add events that carry USEEventArgs; IUSESort.Added uses it.
 */
namespace SydaVan.UniversalSortEngine
{
    public delegate void AddEventHandler(object sender, USEEventArgs e);

}
