// Part of the IM server stand-in (see Program.cs): what its services share. The records the
// clients save (kept in memory, each under the hospital of the user who saved it), the
// dictionaries read from Dictionaries.xml, and the token check every operation makes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using DraraTec;

namespace IMServer
{
    /// <summary>
    /// Records of every type, each with the hospital it belongs to ("" for the shared dictionaries).
    /// </summary>
    public static class Store
    {
        private class Entry
        {
            public string Hospital;
            public object Row;
        }

        private static readonly Dictionary<Type, List<Entry>> tables = new Dictionary<Type, List<Entry>>();
        private static int lastId;

        private static List<Entry> Table(Type type)
        {
            List<Entry> table;
            if (!tables.TryGetValue(type, out table))
            {
                tables[type] = table = new List<Entry>();
            }
            return table;
        }

        /// <summary>
        /// The rows of one hospital, or of all hospitals when hospital is null, as hospital/row pairs.
        /// </summary>
        public static List<KeyValuePair<string, T>> Entries<T>(string hospital = null)
        {
            lock (tables)
            {
                return Table(typeof(T)).Where(e => hospital == null || e.Hospital == hospital)
                    .Select(e => new KeyValuePair<string, T>(e.Hospital, (T)e.Row)).ToList();
            }
        }

        /// <summary>
        /// The rows of one hospital ("" for the dictionaries), or of all when hospital is null.
        /// </summary>
        public static List<T> Rows<T>(string hospital = null)
        {
            return Entries<T>(hospital).Select(e => e.Value).ToList();
        }

        /// <summary>
        /// Stores row for the hospital in place of the rows it is the same as.
        /// </summary>
        public static void Put<T>(string hospital, T row, Func<T, bool> same)
        {
            lock (tables)
            {
                List<Entry> table = Table(typeof(T));
                table.RemoveAll(e => e.Hospital == hospital && same((T)e.Row));
                table.Add(new Entry { Hospital = hospital, Row = row });
            }
        }

        /// <summary>
        /// Removes the hospital's rows that match; returns how many there were.
        /// </summary>
        public static int Remove<T>(string hospital, Func<T, bool> match)
        {
            lock (tables)
            {
                return Table(typeof(T)).RemoveAll(e => e.Hospital == hospital && match((T)e.Row));
            }
        }

        /// <summary>
        /// A new number for a record's ID (IDs of 0 mark new records).
        /// </summary>
        public static int NewId()
        {
            lock (tables)
            {
                return ++lastId;
            }
        }

        /// <summary>
        /// Reads the dictionaries: each element of the file is one row of the type of that name
        /// (in the assemblies of the contracts), its attributes are the row's properties.
        /// </summary>
        public static void LoadDictionaries(string path)
        {
            Type[] types = new[] { typeof(IMServiceModel.IMService.IService1), typeof(InfectionMonitorDTO.DDicCreXzx), typeof(IMSsjcContract.ISsjcService), typeof(SZXSBDTO.DWkssjcDr) }
                .SelectMany(t => t.Assembly.GetTypes()).ToArray();
            foreach (XElement element in XDocument.Load(path).Root.Elements())
            {
                Type type = types.First(t => t.Name == element.Name.LocalName);
                object row = Activator.CreateInstance(type);
                foreach (XAttribute attribute in element.Attributes())
                {
                    var property = type.GetProperty(attribute.Name.LocalName);
                    Type valueType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    property.SetValue(row, Convert.ChangeType(attribute.Value, valueType));
                }
                lock (tables)
                {
                    Table(type).Add(new Entry { Hospital = "", Row = row });
                }
            }
        }

        /// <summary>
        /// part / whole per 100 (per 1000, ...), to two places; null when whole is 0 or missing.
        /// </summary>
        public static decimal? Rate(decimal? part, decimal? whole, int per = 100)
        {
            return whole.GetValueOrDefault() == 0 ? (decimal?)null : Math.Round(part.GetValueOrDefault() * per / whole.Value, 2);
        }
    }

    /// <summary>
    /// The caller of an operation, found from its token as the VAC service does (DraraTec.Lic, the
    /// tokens of the logins in this process): Result is "0" or the message the client shows.
    /// </summary>
    public class Session
    {
        public string Result;
        public string User;
        public string Hospital;

        public bool Ok
        {
            get { return Result == "0"; }
        }

        /// <summary>
        /// The pattern of a read: result is what read gives for the caller, or null when the
        /// token is refused; returns "0" or the refusal.
        /// </summary>
        public static string Read<T>(string lic, out T result, Func<Session, T> read, [CallerMemberName] string operation = "") where T : class
        {
            Session session = Of(lic, operation);
            result = session.Ok ? read(session) : null;
            return session.Result;
        }

        public static Session Of(string lic, [CallerMemberName] string operation = "")
        {
            Session session = new Session { Result = Lic.CheckLic(lic, operation) };
            if (session.Ok)
            {
                czyLoginList login = Lic.GetCurCzy(lic);
                session.User = login.dm;
                session.Hospital = login.Employer ?? "";
            }
            return session;
        }
    }
}
