using System;

namespace Acme.Server.Common
{
    public interface ISingleton
    {
        void Init();
    }

    /// <summary>
    /// Lazy per-type instance. The first read of Instance creates the object, stores it, then
    /// calls Init once; a read from inside Init gets the stored object. Thread-safe.
    /// </summary>
    public class Singleton<T> : ISingleton, IDisposable
        where T : class, ISingleton, IDisposable, new()
    {
        private static T sInstance;
        private static readonly object sLock = new object();

        public static T Instance
        {
            get
            {
                if (sInstance == null)
                {
                    lock (sLock)
                    {
                        if (sInstance == null)
                        {
                            T inst = new T();
                            sInstance = inst;
                            inst.Init();
                        }
                    }
                }
                return sInstance;
            }
        }

        public virtual void Init()
        {
        }

        public virtual void Dispose()
        {
        }
    }
}
