/*
 * Data models that keep each property both in a row of a DataTable and in root attributes of their
 * XML form. While the static offline flag is clear and a row with a matching id exists, reads come
 * from that row and writes go to both copies. Otherwise reads and writes use the attributes alone.
 * The offline flag is shared by every model, and equality compares only Id.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace TriviaEngine.Abstract
{
    public abstract class DataModel : XmlModel
    {
        private static bool _isOffline;

        protected abstract System.Data.DataTable SourceTable { get; }
        protected abstract string IdFieldName { get; }

        public abstract Task WriteToTable();

        public static bool IsOffline { get => _isOffline; set => _isOffline = value; }
    }

    public abstract class DataModel<IdType> : DataModel, IEquatable<DataModel<IdType>>
    {
        protected virtual T Get<T>(string property)
        {
            if (!IsOffline && Exists) { return SourceRow.Field<T>(property); }
            else { return getFromRootAttribute<T>(property); }
        }

        /// <summary>
        /// The attribute is written even when the row is updated, so the XML copy stays current if
        /// the model later goes offline or its row disappears.
        /// </summary>
        protected virtual void Set<T>(string property, T value)
        {
            if (!IsOffline && Exists) { SourceRow.SetField(property, value); }
            setToRootAttribute(property, value);
        }

        public virtual IdType Id
        {
            // Id is read from the attributes and never from the row, because finding the row
            // depends on Id.
            get => getFromRootAttribute<IdType>(IdFieldName);
            set => setToRootAttribute(IdFieldName, value);
        }

        public virtual bool Exists
        {
            get
            {
                // Each call scans the whole table, and Get, Set, SourceRow and WriteXml all call
                // it again.
                return IsOffline ? false :
                    (SourceTable.AsEnumerable().Any(DR => DR.Field<IdType>(IdFieldName).Equals(Id)));
            }
        }

        protected virtual System.Data.DataRow SourceRow
        {
            get
            {
                // This is null when no row has this Id, and it repeats the scan done by Exists.
                return Exists ? (SourceTable.AsEnumerable().First(DR => DR.Field<IdType>(IdFieldName).Equals(Id))) : null;
            }
        }

        public override void WriteXml(System.Xml.XmlWriter writer)
        {
            // WriteSource is called, when set, before the XML is written.
            if (!IsOffline && Exists) { WriteSource?.Invoke(); }
            base.WriteXml(writer);
        }

        public bool Equals(DataModel<IdType> other)
        {
            return other != null && System.Collections.Generic.EqualityComparer<IdType>.Default.Equals(Id, other.Id);
        }
    }
}
