/// <summary>
/// Contract for a tick count, two status flags and an Invoke that takes a target and an argument
/// array.
/// </summary>
internal interface IRuntimeBridge
{
	long Ticks { get; }

	bool IsValid { get; }

	bool IsComplete { get; }

	object Invoke(object target, object[] arguments);
}
