// Stand-in for the DevExpress XPO types that the library uses (Session, NonPersistentAttribute,
// XPCollection<T>); no registry here serves DevExpress.Xpo. Only the members the library calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Xpo
{
    /// <summary>
    /// Plain stand-in: the unit of work that the objects and collections are made in, with no data
    /// layer behind it.
    /// </summary>
    public class Session
    {
    }

    /// <summary>
    /// Marks a class whose objects are never stored.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class NonPersistentAttribute : Attribute
    {
    }

    /// <summary>
    /// An in-memory collection made in a session. It holds what is added; its session has no data
    /// layer, so nothing is ever loaded, and with LoadingEnabled false nothing would be.
    /// </summary>
    public class XPCollection<T> : BindingList<T>
    {
        /// <summary>
        /// The session is only where the collection is made; it serves no data.
        /// </summary>
        public XPCollection(Session session)
        {
        }

        public bool LoadingEnabled { get; set; } = true;

        /// <summary>
        /// Stops the list's change notifications from here on.
        /// </summary>
        public void SuspendChangedEvents()
        {
            RaiseListChangedEvents = false;
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items)
                Add(item);
        }
    }
}
