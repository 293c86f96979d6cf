/*
 * Abstract base for key/value log records: subclasses store int, string, bool, unsigned 64-bit,
 * float and double values under string keys, while the base keeps a flushed flag. Changing that
 * flag and calling Flush both empty the record through the subclass's Clear.
 */
using System;
using ElbeRio.ObjPool;


namespace ElbeRio.CSLog
{
    public abstract class CSLogBase : IDisposable, IFlushable
    {
        bool flushed = false;

        #region abstract
        public abstract string GetLogType();
        public abstract void Clear();
        public abstract void Dispose();
        public abstract void AddData(string key, int val);
        public abstract void AddData(string key, string val);
        public abstract void AddData(string key, bool val);
        public abstract void AddData(string key, UInt64 val);
        public abstract void AddData(string key, Single val);
        public abstract void AddData(string key, Single val, int digits);
        public abstract void AddData(string key, double val);
        #endregion


        public bool GetFlushed()
        {
            return flushed;
        }
        /// <summary>
        /// Clear runs whatever value is passed, so even SetFlushed(false) drops any data already
        /// added.
        /// </summary>
        public void SetFlushed(bool flushed)
        {
            this.flushed = flushed;
            this.Clear();
        }
        public void Flush() {
            Clear();
        }
    }
}
