/*
 * Read-only triple of an IXmlNode, a T0 value and a HasValue flag; the default struct holds null
 * or default values and false.
 */
using Castle.Components.DictionaryAdapter.Xml;

internal struct XmlNodeResult<T0>
{
	public readonly IXmlNode Node;

	public readonly T0 Value;

	public readonly bool HasValue;
}
