using System;

namespace Acme.Server.Common
{
    public static class ClassHelper
    {
        /// <summary>
        /// Calls the public constructor of type that takes ctorArgTypes (or their base types).
        /// </summary>
        public static T Instantiat<T>(Type type, Type[] ctorArgTypes, object[] args)
        {
            return (T)type.GetConstructor(ctorArgTypes).Invoke(args);
        }
    }
}
