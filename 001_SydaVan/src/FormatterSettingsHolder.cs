/*
 * A mutable static field, so every reader sees whichever Formatter.Settings value was last
 * assigned.
 */
using SydaVan.Core.Address.Burst.Formatter;

internal static class FormatterSettingsHolder
{
	internal static Formatter.Settings FormatterSettings;
}
