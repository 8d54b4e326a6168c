/*
 * Makes JavaScriptSerializer write DateTime values as bare date text, and only in that direction.
 * Serialize formats the value and wraps it in DateText, a relative Uri that also acts as an empty,
 * read-only dictionary so it fits the converter's return type. Deserialize refuses every call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace IMServiceModel.Model
{
    /// <summary>
    /// Writes DateTime values as "yyyy-MM-dd" strings for JavaScriptSerializer (VICUKsxx.ZhJson).
    /// </summary>
    public class DateTimeJavaScriptConverter : JavaScriptConverter
    {
        public override IEnumerable<Type> SupportedTypes
        {
            get { return new[] { typeof(DateTime) }; }
        }

        public override object Deserialize(IDictionary<string, object> dictionary, Type type, JavaScriptSerializer serializer)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A converter must answer with a dictionary, which the serializer would write as an
        /// object; it writes a Uri as a plain string, so the date goes out inside one.
        /// </summary>
        public override IDictionary<string, object> Serialize(object obj, JavaScriptSerializer serializer)
        {
            // The time of day is dropped, so any moment within one day yields the same
            // ten-character text: a four-digit year, a two-digit month and a two-digit day, joined
            // by hyphens.
            return new DateText(((DateTime)obj).ToString("yyyy-MM-dd"));
        }

        private class DateText : Uri, IDictionary<string, object>
        {
            /// <summary>
            /// One shared empty dictionary answers every read, so lookups and enumeration see zero
            /// entries, and the indexer throws KeyNotFoundException for any key, as Dictionary
            /// does.
            /// </summary>
            private static readonly IDictionary<string, object> empty = new Dictionary<string, object>();

            /// <summary>
            /// The relative kind lets the Uri accept the date text, which has no scheme.
            /// </summary>
            public DateText(string text) : base(text, UriKind.Relative) { }

            public object this[string key] { get { return empty[key]; } set { throw new NotSupportedException(); } }
            public ICollection<string> Keys { get { return empty.Keys; } }
            public ICollection<object> Values { get { return empty.Values; } }
            public int Count { get { return 0; } }
            public bool IsReadOnly { get { return true; } }
            /// <summary>
            /// Every member that would change the contents throws, so the dictionary side stays
            /// empty.
            /// </summary>
            public void Add(string key, object value) { throw new NotSupportedException(); }
            public void Add(KeyValuePair<string, object> item) { throw new NotSupportedException(); }
            public void Clear() { throw new NotSupportedException(); }
            public bool Contains(KeyValuePair<string, object> item) { return false; }
            public bool ContainsKey(string key) { return false; }
            public void CopyTo(KeyValuePair<string, object>[] array, int arrayIndex) { }
            public IEnumerator<KeyValuePair<string, object>> GetEnumerator() { return empty.GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return empty.GetEnumerator(); }
            public bool Remove(string key) { throw new NotSupportedException(); }
            public bool Remove(KeyValuePair<string, object> item) { throw new NotSupportedException(); }
            public bool TryGetValue(string key, out object value) { return empty.TryGetValue(key, out value); }
        }
    }
}
