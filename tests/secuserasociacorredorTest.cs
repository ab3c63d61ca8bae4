/*
 * Seeds a temporary SQLite database from schema.sql with two users, three brokers and two
 * associations. It then points the DEFAULT data store at that database and checks each cursor of
 * secuserasociacorredor__default against those rows. Cursor 0 reads one user and cursor 1 tests
 * whether a user exists. Cursor 2 lists brokers by name, and cursors 3 to 5 tell whether a broker
 * and user pair is associated. The SC3 and SOF helpers are checked to hold no cursors.
 */
using System;
using System.IO;
using Microsoft.Data.Sqlite;
using GeneXus.Data.NTier;
using Xunit;
namespace GeneXus.Programs {
   public class secuserasociacorredorTest
   {
      private short[] secUserId = new short[1];
      private string[] secUserDescripcion = new string[1];
      private long[] corredorId = new long[1];
      private string[] corredorNombre = new string[1];
      private bool[] corredorNombreNull = new bool[1];
      private DataStoreProvider pr_default;
      public secuserasociacorredorTest( )
      {
         // xUnit builds a new instance for each test, so every test gets its own temporary file
         // and fresh rows. schema.sql is read from the working directory.
         string path = Path.GetTempFileName( );
         using ( SqliteConnection connection = new SqliteConnection( "Data Source=" + path ) )
         {
            connection.Open( );
            SqliteCommand command = connection.CreateCommand( );
            // The associations link broker 10 with user 1 and broker 30 with user 2, and broker 20
            // has a NULL name.
            command.CommandText = File.ReadAllText( "schema.sql" ) + "INSERT INTO SecUser VALUES (1, 'Ana'), (2, 'Luis');" + "INSERT INTO PCCorredor VALUES (10, 'Zeta'), (20, NULL), (30, 'Alfa');" + "INSERT INTO SecUserCorredor VALUES (10, 1), (30, 2);";
            command.ExecuteNonQuery( );
         }
         // This must be set before the provider is built, because its constructor reads the
         // connection string.
         Environment.SetEnvironmentVariable( "GX_CONNECTION_DEFAULT", "Data Source=" + path );
         // Cursors 3, 4 and 5 share these two arrays, so each query overwrites them.
         Object[] pair = new Object[] {corredorId, secUserId};
         pr_default = new DataStoreProvider( new secuserasociacorredor__default( ), new Object[][] {
            new Object[] {secUserId, secUserDescripcion} ,
            new Object[] {secUserId} ,
            new Object[] {corredorId, corredorNombre, corredorNombreNull} ,
            pair ,
            pair ,
            pair
         } );
      }

      private bool found( int cursor ,
                          Object[] parms )
      {
         pr_default.execute( cursor, parms );
         bool row = pr_default.readNext( cursor );
         pr_default.close( cursor );
         return row;
      }

      [Fact]
      public void readsTheUser( )
      {
         pr_default.execute( 0, new Object[] {(short)2} );
         Assert.True( pr_default.readNext( 0 ) );
         Assert.Equal( 2, secUserId[0] );
         Assert.Equal( "Luis", secUserDescripcion[0] );
         // User 2 matches exactly one row, so the second read ends the cursor.
         Assert.False( pr_default.readNext( 0 ) );
         pr_default.close( 0 );
         // Cursor 1 fills only the user id buffer, here with 1. An unknown id such as 9 yields no
         // row.
         Assert.True( found( 1, new Object[] {(short)1} ) );
         Assert.Equal( 1, secUserId[0] );
         Assert.False( found( 1, new Object[] {(short)9} ) );
      }

      [Fact]
      public void listsBrokersByNameFlaggingMissingNames( )
      {
         pr_default.execute( 2, new Object[] {} );
         string list = "";
         while ( pr_default.readNext( 2 ) )
         {
            list += corredorId[0] + "=" + corredorNombre[0] + (corredorNombreNull[0] ? "(null)" : "") + ";";
         }
         pr_default.close( 2 );
         // The broker with a NULL name comes first, then Alfa and Zeta in name order. The null
         // flag, not the text, marks the missing name.
         Assert.Equal( "20=(null);30=Alfa;10=Zeta;", list );
      }

      [Fact]
      public void tellsWhetherABrokerIsAssociated( )
      {
         for ( int cursor = 3 ; cursor <= 5 ; cursor++ )
         {
            // Zeroing the buffers shows that the cursor itself wrote 10 and 1.
            corredorId[0] = 0;
            secUserId[0] = 0;
            Assert.True( found( cursor, new Object[] {10L, (short)1} ) );
            Assert.Equal( 10, corredorId[0] );
            Assert.Equal( 1, secUserId[0] );
            // Both ids exist in each failing pair but were not seeded together, so only the exact
            // pair counts.
            Assert.False( found( cursor, new Object[] {30L, (short)1} ) );
            Assert.False( found( cursor, new Object[] {10L, (short)2} ) );
         }
      }

      [Fact]
      public void otherStoresHoldNoCursors( )
      {
         // These helpers are built without any database and only report their store name.
         Assert.Empty( new secuserasociacorredor__sc3( ).getCursors( ) );
         Assert.Equal( "SC3", new secuserasociacorredor__sc3( ).getDataStoreName( ) );
         Assert.Empty( new secuserasociacorredor__sof( ).getCursors( ) );
         Assert.Equal( "SOF", new secuserasociacorredor__sof( ).getDataStoreName( ) );
      }

   }

}
