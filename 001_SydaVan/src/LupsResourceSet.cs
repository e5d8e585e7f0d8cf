/*
 * Groups three LUPS serializer instances, created along with the object, with a four-element
 * offset array and path and state fields.
 */
using SydaVan.Core.PAF.Resources;

internal class LupsResourceSet
{
	internal MemLUPSSerializer MemSerializer = new MemLUPSSerializer();

	internal MapLUPSSerializer MapSerializer = new MapLUPSSerializer();

	internal AliasMapsLUPSerializer AliasMapsSerializer = new AliasMapsLUPSerializer();

	/// <summary>
	/// Starts as four zeros until something assigns them.
	/// </summary>
	internal int[] Offsets = new int[4];

	private string resourcePath;

	private bool isLoaded;

	private bool isOpen;

	private string dataPath;
}
