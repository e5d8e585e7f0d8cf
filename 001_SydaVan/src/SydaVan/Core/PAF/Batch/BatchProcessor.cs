namespace SydaVan.Core.PAF.Batch
{
    /// <summary>
    /// The batch PAF processor; its progress reports reach handlers of this delegate, in the shape
    /// of IBatchProcessorEvents.HeartBeat.
    /// </summary>
    public class BatchProcessor
    {
        public delegate void HeartBeatHandler(string Message, int ThreadID, int count);
    }
}
