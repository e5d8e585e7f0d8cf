/*
 * COM IDispatch event interface whose HeartBeat reports a message, a thread ID and a count.
 */
using System;
using SydaVan.Core.PAF.Batch;
using System.Runtime.InteropServices;

namespace SydaVan.Core.PAF.Batch
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBatchProcessorEvents
    {
        void HeartBeat(String Message, int ThreadID, int count);
    }
}
