/*
 * Wraps a private List<T> behind IList<T> so that each single call runs while holding one private
 * lock object, whether it reads, writes, counts or searches. The lock covers only one call at a
 * time. A sequence such as reading Count and then indexing can still see another thread's change
 * in between. Enumeration takes a snapshot copy under the lock and walks that copy without the
 * lock.
 */
#region Namespaces

using System;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace DorvoVik.Collections
{
    // 线程安全的list类
    public class SafeList<T> : IList<T>
    {

        private readonly List<T> l = new List<T>();
        /// <summary>
        /// Private lock shared by every member. No code outside can take this lock, so a caller
        /// can't make several calls run as one atomic step.
        /// </summary>
        private readonly object syncRoot = new object();

        public SafeList()
        {
        }

        #region IList<T> Members

        public int IndexOf(T item)
        {
            lock (syncRoot)
                return l.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            lock (syncRoot)
                l.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            lock (syncRoot)
                l.RemoveAt(index);
        }

        public T this[int index]
        {
            get
            {
                lock (syncRoot)
                    return l[index];
            }
            set
            {
                lock (syncRoot)
                    l[index] = value;
            }
        }

        #endregion

        #region ICollection<T> Members

        public void Add(T value)
        {
            lock (syncRoot)
                l.Add(value);
        }

        public void Clear()
        {
            lock (syncRoot)
                l.Clear();
        }

        public bool Contains(T item)
        {
            lock (syncRoot)
                return l.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            // If the array is too small, List<T> throws here, and the lock statement still
            // releases the lock as the exception propagates.
            lock (syncRoot)
                ((ICollection<T>)l).CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get
            {
                lock (syncRoot)
                    return l.Count;
            }
        }

        /// <summary>
        /// Nothing assigns this auto-property, so it reports false.
        /// </summary>
        public bool IsReadOnly { get; }

        public bool Remove(T item)
        {
            lock (syncRoot)
                return l.Remove(item);
        }

        #endregion

        #region IEnumerable<T> Members

        /// <summary>
        /// Walks a copy taken under the lock, so other threads may change the list meanwhile.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            lock (syncRoot)
                return ((IEnumerable<T>)new List<T>(l)).GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
