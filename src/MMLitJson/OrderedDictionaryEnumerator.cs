/*
 * Adapts an enumerator of string-to-JsonData pairs to the non-generic IDictionaryEnumerator
 * interface, so an ordered JSON object can be walked like a dictionary. Every member forwards to
 * the wrapped enumerator, so MoveNext must return true before Current, Entry, Key or Value is
 * read.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;

namespace MMLitJson
{
    internal class OrderedDictionaryEnumerator : IDictionaryEnumerator
    {
        IEnumerator<KeyValuePair<string, JsonData>> list_enumerator;

        public object Current
        {
            get
            {
                return Entry;
            }
        }

        /// <summary>
        /// Builds a new DictionaryEntry on each read, and Current returns it boxed.
        /// </summary>
        public DictionaryEntry Entry
        {
            get
            {
                KeyValuePair<string, JsonData> curr = list_enumerator.Current;
                return new DictionaryEntry (curr.Key, curr.Value);
            }
        }

        public object Key
        {
            get
            {
                return list_enumerator.Current.Key;
            }
        }

        public object Value
        {
            get
            {
                return list_enumerator.Current.Value;
            }
        }

        public OrderedDictionaryEnumerator (
            IEnumerator<KeyValuePair<string, JsonData>> enumerator)
        {
            list_enumerator = enumerator;
        }

        public bool MoveNext ()
        {
            return list_enumerator.MoveNext ();
        }

        public void Reset ()
        {
            list_enumerator.Reset ();
        }
    }
}
