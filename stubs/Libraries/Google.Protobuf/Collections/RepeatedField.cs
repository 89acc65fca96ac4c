// Stand-in for Google.Protobuf.Collections.RepeatedField<T>: a list that reads and writes a repeated field (packed or not).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Google.Protobuf.Collections
{
    /// <summary>
    /// Unlike the library's RepeatedField, this stub has no Clone method for deep copies.
    /// </summary>
    public sealed class RepeatedField<T> : IList<T>, IReadOnlyList<T>, IEquatable<RepeatedField<T>>
    {
        private readonly List<T> _items = new List<T>();

        public RepeatedField()
        {
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public T this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = CheckElement(value); }
        }

        /// <summary>
        /// Reads the field the input has just read the tag of: a packed record of values, or one value.
        /// </summary>
        public void AddEntriesFrom(CodedInputStream input, FieldCodec<T> codec)
        {
            uint tag = input.LastTag;
            if (FieldCodec<T>.IsPackable && WireFormat.GetTagWireType(tag) == WireFormat.WireType.LengthDelimited)
            {
                int length = input.ReadLength();
                if (length > 0)
                {
                    int oldLimit = input.PushLimit(length);
                    while (!input.IsAtEnd)
                    {
                        _items.Add(codec.Read(input));
                    }
                    input.PopLimit(oldLimit);
                }
            }
            else
            {
                _items.Add(codec.Read(input));
            }
        }

        public int CalculateSize(FieldCodec<T> codec)
        {
            if (_items.Count == 0)
            {
                return 0;
            }
            uint tag = codec.Tag;
            int tagSize = CodedOutputStream.ComputeRawVarint32Size(tag);
            if (codec.PackedRepeatedField)
            {
                int dataSize = CalculatePackedDataSize(codec);
                return tagSize + CodedOutputStream.ComputeLengthSize(dataSize) + dataSize;
            }
            int size = _items.Count * tagSize;
            for (int i = 0; i < _items.Count; i++)
            {
                size += codec.CalculateValueSize(_items[i]);
            }
            return size;
        }

        private int CalculatePackedDataSize(FieldCodec<T> codec)
        {
            int size = 0;
            for (int i = 0; i < _items.Count; i++)
            {
                size += codec.CalculateValueSize(_items[i]);
            }
            return size;
        }

        public void WriteTo(CodedOutputStream output, FieldCodec<T> codec)
        {
            if (_items.Count == 0)
            {
                return;
            }
            uint tag = codec.Tag;
            if (codec.PackedRepeatedField)
            {
                output.WriteTag(tag);
                output.WriteLength(CalculatePackedDataSize(codec));
                for (int i = 0; i < _items.Count; i++)
                {
                    codec.WriteValue(output, _items[i]);
                }
            }
            else
            {
                for (int i = 0; i < _items.Count; i++)
                {
                    output.WriteTag(tag);
                    codec.WriteValue(output, _items[i]);
                }
            }
        }

        private static T CheckElement(T item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            return item;
        }

        public void Add(T item)
        {
            _items.Add(CheckElement(item));
        }

        public void Add(IEnumerable<T> values)
        {
            AddRange(values);
        }

        public void AddRange(IEnumerable<T> values)
        {
            ProtoPreconditions.CheckNotNull(values, "values");
            foreach (T item in values)
            {
                _items.Add(CheckElement(item));
            }
        }

        public void Clear()
        {
            _items.Clear();
        }

        /// <summary>
        /// In this stub, Contains, IndexOf and Remove give false or -1 for a null item. The
        /// library's RepeatedField throws ArgumentNullException for null in these methods.
        /// </summary>
        public bool Contains(T item)
        {
            return _items.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _items.CopyTo(array, arrayIndex);
        }

        public bool Remove(T item)
        {
            return _items.Remove(item);
        }

        public int IndexOf(T item)
        {
            return _items.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            _items.Insert(index, CheckElement(item));
        }

        public void RemoveAt(int index)
        {
            _items.RemoveAt(index);
        }

        public List<T>.Enumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        public bool Equals(RepeatedField<T> other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (other.Count != Count)
            {
                return false;
            }
            EqualityComparer<T> comparer = EqualityComparer<T>.Default;
            for (int i = 0; i < Count; i++)
            {
                if (!comparer.Equals(_items[i], other._items[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as RepeatedField<T>);
        }

        public override int GetHashCode()
        {
            int hash = 0;
            for (int i = 0; i < _items.Count; i++)
            {
                hash = hash * 31 + (_items[i] == null ? 0 : _items[i].GetHashCode());
            }
            return hash;
        }

        /// <summary>
        /// The library formats a repeated field as JSON, with strings quoted. This stub joins each
        /// element's ToString inside brackets, so strings appear unquoted, for example [a, b].
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder("[");
            for (int i = 0; i < _items.Count; i++)
            {
                if (i > 0)
                {
                    builder.Append(", ");
                }
                builder.Append(_items[i]);
            }
            return builder.Append(']').ToString();
        }
    }
}
