using System;
using System.Collections.Generic;

namespace DalleVex.Core
{
    /// <summary>
    /// Makes objects by key: a subclass registers one creator for each key (<see cref="Add"/>),
    /// and <see cref="CreateObject"/> hands the arguments to the creator of the key.
    /// </summary>
    public abstract class Factory<TKey, TProduct>
    {
        private readonly Dictionary<TKey, Func<object[], TProduct>> _creators = new Dictionary<TKey, Func<object[], TProduct>>();

        /// <summary>Registers the creator of a key; a key registered twice throws ArgumentException.</summary>
        protected void Add(TKey key, Func<object[], TProduct> creator)
        {
            _creators.Add(key, creator);
        }

        /// <summary>Makes the object of a key; a key with no creator throws KeyNotFoundException.</summary>
        public TProduct CreateObject(TKey key, params object[] args)
        {
            Func<object[], TProduct> creator;
            if (!_creators.TryGetValue(key, out creator))
                throw new KeyNotFoundException(string.Format("No creator is registered for {0}.", key));
            return creator(args);
        }
    }
}
