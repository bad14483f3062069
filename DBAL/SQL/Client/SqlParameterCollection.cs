/*
 * Adapts an inner parameter collection so that callers work with the DBAL SqlParameter wrapper
 * instead of the provider's parameter type. Members that take an object unwrap the wrapper to its
 * internal _SqlParameter before delegating. The indexers build a new SqlParameter wrapper around
 * the stored element on every read. Counting, clearing, name lookups and enumeration pass straight
 * through, so the enumerator yields the inner, unwrapped parameters.
 */
using System;
using System.Collections.Generic;

namespace DBAL.SQL.Client
{
    public class SqlParameterCollection : System.Data.IDataParameterCollection
    {
        /// <summary>
        /// The collection that actually holds the parameters, stored as provider parameters rather
        /// than wrappers; every member delegates to it.
        /// </summary>
        internal System.Data.IDataParameterCollection _SqlParameterCollection;
        internal SqlParameterCollection(System.Data.IDataParameterCollection _SqlParameterCollection)
        {
            this._SqlParameterCollection = _SqlParameterCollection;
        }

        #region ICollection Member
        public void CopyTo(Array array, int index)
        {
            _SqlParameterCollection.CopyTo(array, index);
        }

        public int Count
        {
            get { return _SqlParameterCollection.Count; }
        }

        public bool IsSynchronized
        {
            get { return _SqlParameterCollection.IsSynchronized; }
        }

        public object SyncRoot
        {
            get { return _SqlParameterCollection.SyncRoot; }
        }
        #endregion

        #region IEnumerable Member
        public System.Collections.IEnumerator GetEnumerator()
        {
            return _SqlParameterCollection.GetEnumerator();
        }
        #endregion

        #region IList Member
        public int Add(object value)
        {
            // The direct cast accepts only the wrapper type: any other object throws
            // InvalidCastException, and null throws when _SqlParameter is read.
            return _SqlParameterCollection.Add(((SqlParameter)value)._SqlParameter);
        }


        /// <summary>
        /// Lets callers add a raw provider parameter without wrapping it; overload resolution picks
        /// this when the argument's static type is that class.
        /// </summary>
        public int Add(System.Data.SqlClient.SqlParameter value)
        {
            return _SqlParameterCollection.Add(value);
        }
        public void Clear()
        {
            _SqlParameterCollection.Clear();
        }

        public bool Contains(object value)
        {
            SqlParameter sp = value as SqlParameter;
            // Anything that is not the wrapper, including a raw provider parameter, counts as
            // absent without being compared.
            if (sp == null) return false;
            return ((System.Collections.IList)this._SqlParameterCollection).Contains(sp._SqlParameter);
        }

        public int IndexOf(object value)
        {
            SqlParameter sp = value as SqlParameter;
            // Same rule as Contains: non-wrapper values give -1.
            if (sp == null) return -1;
            return ((System.Collections.IList)this._SqlParameterCollection).IndexOf(sp._SqlParameter);
            
        }

        public void Insert(int index, object value)
        {
            SqlParameter sp = value as SqlParameter;
            // Unlike Add(object), this inserts a non-wrapper value unchanged, so a raw provider
            // parameter can go in here.
            _SqlParameterCollection.Insert(index, sp != null ? sp._SqlParameter : value);
        }

        public void Remove(object value)
        {
            SqlParameter sp = value as SqlParameter;
            if (sp == null) return;
            _SqlParameterCollection.Remove(sp._SqlParameter);
        }

        public void RemoveAt(int index)
        {
            ((System.Collections.IList)_SqlParameterCollection).RemoveAt(index);
        }

        public bool IsFixedSize
        {
            get { return _SqlParameterCollection.IsFixedSize; }
        }

        public bool IsReadOnly
        {
            get { return _SqlParameterCollection.IsReadOnly; }
        }

        public object this[int index]
        {
            get
            {
                // Two reads of the same index give two distinct wrapper objects around one inner
                // parameter; the cast throws if the element is not a provider SqlParameter.
                return new SqlParameter((System.Data.SqlClient.SqlParameter)((System.Collections.IList)_SqlParameterCollection)[index]);
            }
            set
            {
                ((System.Collections.IList)_SqlParameterCollection)[index] = ((SqlParameter)value)._SqlParameter;
            }
        }
       
        #endregion
        #region IDataParameterCollection Member
        public bool Contains(string value)
        {
            return _SqlParameterCollection.Contains(value);
        }


        public int IndexOf(string parameterName)
        {
            return _SqlParameterCollection.IndexOf(parameterName);
        }

        public void RemoveAt(string parameterName)
        {
            _SqlParameterCollection.RemoveAt(parameterName);
        }

        public object this[string parameterName]
        {
            get
            {
                return new SqlParameter((System.Data.SqlClient.SqlParameter)_SqlParameterCollection[parameterName]);
            }
            set
            {
                _SqlParameterCollection[parameterName] = ((SqlParameter)value)._SqlParameter;
            }
        }
        #endregion
    }
}
