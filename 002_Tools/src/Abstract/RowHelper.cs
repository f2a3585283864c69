/*
 * Gives typed access to one row of a DataTable, picked out by an ID value. Subclasses supply the
 * table and the name of its ID column. Each Get or Set searches the table again for the row whose
 * ID column equals ID, so no row is cached. Dispose only resets ID to its default.
 */
using System;
using System.Linq;
using System.Data;

namespace Tools.Abstract
{
    public abstract class RowHelper<IDType> : IEquatable<RowHelper<IDType>>, IDisposable
    {
        #region SubAbstractDefinitions

        protected abstract string IDFieldName { get; }
        protected abstract DataTable SourceTable { get; }

        #endregion

        #region Constructors

        public RowHelper(IDType ID) { this.ID = ID; }

        #endregion

        #region Properties

        public IDType ID { get; private set; }
        private DataRow SourceRow { get
            {
                // An ID equal to the default counts as disposed, including one passed to the
                // constructor.
                if(IsDisposed) throw new ObjectDisposedException("DataRowHelper", "Illegal attempt to access DataRowHelper object while ID == 0");
                // The ID column is read as IDType. First throws if no row matches.
                return SourceTable.AsEnumerable().First(Row => Row.Field<IDType>(IDFieldName).Equals(ID));
            } }

        public bool IsDisposed => ID.Equals(default(IDType));

        #endregion

        #region IEquatable & IDisposable Members
        
        /// <summary>
        /// Reachable only through the interface, and compares IDs, not row contents.
        /// </summary>
        bool IEquatable<RowHelper<IDType>>.Equals(RowHelper<IDType> other) => ID.Equals(other.ID);
        public void Dispose() => ID = default(IDType);

        #endregion

        #region Functions

        protected T Get<T>(string FromField) => SourceRow.Field<T>(FromField);
        protected void Set<T>(string ToField, T Value) => SourceRow.SetField(ToField, Value);

        #endregion
    }
}
