/*
 * Recycles send buffers of one size. AllocSendBuffer hands back the most recently released array,
 * or makes a new one when none are stored, and ReleaseSendBuffer stores an array for reuse. A spin
 * lock guards the shared list.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;



public class SendBufferPool
{
    int _bufferSize;
    List<byte[]> buffers;

    SpinLock bufferLock = new SpinLock();

    public SendBufferPool(int bufferSize, int bufferListCount = 10, int defaultListSize = 100)
    {
        _bufferSize = bufferSize;
        buffers = new List<byte[]>(defaultListSize);
    }

    public byte[] AllocSendBuffer()
    {
        bool lockTaken = false;
        try
        {
            bufferLock.Enter(ref lockTaken);
            if (buffers.Count == 0)
            {
                return new byte[_bufferSize];
            }
            else
            {
                // Reused arrays keep their old contents; they are not cleared.
                return buffers.RemoveAndGetLast();
            }
        }
        finally
        {
            // Exit only when Enter actually took the lock.
            if (lockTaken)
                bufferLock.Exit(false);
        }
    }

    public void ReleaseSendBuffer(byte[] buf)
    {
        bool lockTaken = false;
        try
        {
            bufferLock.Enter(ref lockTaken);
            buffers.Add(buf);
        }
        finally
        {
            if (lockTaken)
                bufferLock.Exit(false);
        }
    }
}
