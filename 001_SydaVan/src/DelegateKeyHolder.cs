/// <summary>
/// Holds the table key ("ret@params") that DelegateFactory.GetOrCreateDelegateType computes once
/// for a delegate shape and reuses on later calls.
/// </summary>
internal sealed class DelegateKeyHolder
{
    public string Cache { get; set; }
}
