/*
 * Checks that a RowHelper subclass reads and writes the row of a shared table whose id column
 * matches the id it was built with, and that it refuses access once disposed.
 */
using System;
using System.Data;
using Tools.Abstract;
using Xunit;

namespace Tests
{
    public class RowHelperTests
    {
        /// <summary>
        /// IDFieldName and SourceTable tell the base class which table to search and which column
        /// to match the id against.
        /// </summary>
        class Player : RowHelper<int>
        {
            /// <summary>
            /// The table is static, so every Player and both tests share it; renaming Bob persists
            /// for the rest of the run.
            /// </summary>
            public static readonly DataTable Table = MakeTable();
            static DataTable MakeTable()
            {
                var table = new DataTable();
                table.Columns.Add("id", typeof(int));
                table.Columns.Add("name", typeof(string));
                table.Rows.Add(1, "Ann");
                table.Rows.Add(2, "Bob");
                return table;
            }
            public Player(int id) : base(id) { }
            protected override string IDFieldName => "id";
            protected override DataTable SourceTable => Table;
            public string Name { get => Get<string>("name"); set => Set("name", value); }
        }

        [Fact]
        public void GetAndSetReachTheRowOfItsId()
        {
            var bob = new Player(2);
            Assert.Equal("Bob", bob.Name);
            bob.Name = "Rob";
            // Id 2 resolves to the second row, and Ann's row staying unchanged shows that Set
            // writes only the matched row.
            Assert.Equal("Rob", Player.Table.Rows[1]["name"]);
            Assert.Equal("Ann", Player.Table.Rows[0]["name"]);
        }

        [Fact]
        public void DisposedHelperThrows()
        {
            var ann = new Player(1);
            ann.Dispose();
            Assert.Throws<ObjectDisposedException>(() => ann.Name);
        }
    }
}
