/*
 * Declares ReadingEventHandler, matching ReadEventHandler's signature but a separate delegate
 * type.
 */
namespace SydaVan.UniversalSortEngine
{
	public delegate void ReadingEventHandler(object sender, USEEventArgs e);

}
