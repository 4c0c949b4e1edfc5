/*
 * Lazy creates one TClass per closed generic type on the first Instance access, using Activator
 * with nonpublic constructors allowed. Public constructors in derived classes still allow other
 * instances to be created.
 */
using System;

namespace PrileNix.Model
{
    [Serializable]
    public abstract class Singleton<TClass> where TClass : class
    {
        private static readonly Lazy<TClass> _initializer = new Lazy<TClass>(() => Activator.CreateInstance(typeof(TClass), true) as TClass);

        public static TClass Instance => _initializer.Value;

        protected Singleton()
        {
        }
    }
}
