// Stand-in for the GeneXus .NET runtime's data layer, which no registry here serves: it runs the cursors on SQLite in place of SQL Server.
using System;
using Microsoft.Data.Sqlite;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Data {
   public enum GxErrorMask
   {
      GX_NOMASK = 0,
      GX_MASKLOOPLOCK = 1
   }

   public enum GxCacheFrequency
   {
      OFF
   }

}

namespace GeneXus.Data.NTier {
   public interface ICursor
   {
   }

   public interface IFieldGetter
   {
      short getShort( int column );

      long getLong( int column );

      string getVarchar( int column );

      bool wasNull( int column );

   }

   public interface IFieldSetter
   {
      void SetParameter( int position ,
                         short value );

      void SetParameter( int position ,
                         long value );

   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );

      void getResults( int cursor ,
                       IFieldGetter rslt ,
                       Object[] buf );

      void setParameters( int cursor ,
                          IFieldSetter stmt ,
                          Object[] parms );

      string getDataStoreName( );

   }

   public class DataStoreHelperBase
   {
      public string getDataStoreName( )
      {
         return "DEFAULT";
      }

   }

   public class DataStoreProvider
   {
      private IDataStoreHelper helper;
      private Object[][] buffers;
      private ICursor[] cursors;
      private string connectionString;
      private SqliteConnection connection;
      private GxStatement[] statements;
      public DataStoreProvider( IDataStoreHelper helper ,
                                Object[][] buffers )
      {
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors( );
         statements = new GxStatement[cursors.Length];
         connectionString = Environment.GetEnvironmentVariable( "GX_CONNECTION_" + helper.getDataStoreName( ) );
      }

      public void execute( int cursor ,
                           Object[] parms )
      {
         if ( connection == null )
         {
            connection = new SqliteConnection( connectionString );
            connection.Open( );
         }
         CursorDef def = ((Cursor)cursors[cursor]).def;
         GxStatement stmt = new GxStatement( connection.CreateCommand( ), def.parms );
         stmt.command.CommandText = def.stmt;
         helper.setParameters( cursor, stmt, parms );
         stmt.reader = stmt.command.ExecuteReader( );
         statements[cursor] = stmt;
      }

      public bool readNext( int cursor )
      {
         GxStatement stmt = statements[cursor];
         if ( ! stmt.reader.Read( ) )
         {
            return false;
         }
         helper.getResults( cursor, stmt, buffers[cursor] );
         return true;
      }

      public void close( int cursor )
      {
         statements[cursor].reader.Dispose( );
         statements[cursor].command.Dispose( );
         statements[cursor] = null;
      }

   }

   internal class GxStatement : IFieldGetter, IFieldSetter
   {
      internal SqliteCommand command;
      internal SqliteDataReader reader;
      private Object[] parms;
      internal GxStatement( SqliteCommand command ,
                            Object[] parms )
      {
         this.command = command;
         this.parms = parms;
      }

      public void SetParameter( int position ,
                                short value )
      {
         SetParameter( position, (long)value );
      }

      public void SetParameter( int position ,
                                long value )
      {
         command.Parameters.AddWithValue( (string)((Object[])parms[position - 1])[0], value );
      }

      public short getShort( int column )
      {
         return reader.GetInt16( column - 1 );
      }

      public long getLong( int column )
      {
         return reader.GetInt64( column - 1 );
      }

      public string getVarchar( int column )
      {
         return wasNull( column ) ? "" : reader.GetString( column - 1 );
      }

      public bool wasNull( int column )
      {
         return reader.IsDBNull( column - 1 );
      }

   }

}

namespace GeneXus.Data.NTier.ADO {
   public class CursorDef
   {
      internal string stmt;
      /// <summary>
      /// This stub keeps only the statement text and the parameter list and ignores the name, error
      /// mask, fetch size, cache and blocking arguments, which the GeneXus runtime's CursorDef
      /// uses.
      /// </summary>
      internal Object[] parms;
      public CursorDef( string name ,
                        string stmt ,
                        bool generated ,
                        GxErrorMask errorMask ,
                        bool hasNested ,
                        IDataStoreHelper parent ,
                        Object[] parms ,
                        int fetchSize ,
                        GxCacheFrequency cacheFrequency ,
                        bool cacheable ,
                        bool blocking )
      {
         this.stmt = stmt;
         this.parms = parms;
      }

   }

   public class Cursor : ICursor
   {
      internal CursorDef def;
      public Cursor( CursorDef def )
      {
         this.def = def;
      }

   }

   public class ForEachCursor : Cursor
   {
      public ForEachCursor( CursorDef def ) : base( def )
      {
      }

   }

}
