/*
 * Supplies the GeneXus data layer with cursor helpers for three data stores: SC3, SOF and the
 * default store. The SC3 and SOF helpers declare no cursors, while the default helper defines six
 * SQL Server SELECT statements over SecUser, PCCorredor and SecUserCorredor. The data layer calls
 * getCursors first, which builds the shared static definitions once. For a given cursor index it
 * then calls setParameters to bind inputs by position and getResults to copy the current row into
 * single-element arrays the caller supplies. Each index must mean the same statement in
 * definitions, in getCursors and in both switches.
 */
using System;
using System.Data;
using GeneXus.Data;
namespace GeneXus.Programs {
   /// <summary>
   /// Helper for the SC3 store that exposes no statements, so its getResults and setParameters have
   /// no cursor index to handle.
   /// </summary>
   public class secuserasociacorredor__sc3 : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      private static GeneXus.Data.NTier.ADO.CursorDef[] definitions;
      public GeneXus.Data.NTier.ICursor[] getCursors()
      {
         cursorDefinitions();
         // Returns a zero-length array, so no cursor can be opened through this store.
         return new GeneXus.Data.NTier.ADO.Cursor[0];
      }

      private void cursorDefinitions()
      {
         if ( definitions == null )
         {
            definitions = new GeneXus.Data.NTier.ADO.CursorDef[0];

         }
      }

      public void getResults( int cursor ,
            GeneXus.Data.NTier.IFieldGetter rslt ,
            Object[] buf )
      {
      }

      public void setParameters( int cursor ,
            GeneXus.Data.NTier.IFieldSetter stmt ,
            Object[] parms )
      {
      }

      public string getDataStoreName( )
      {
         // Identifies which data store this helper serves; the SOF helper below differs from this
         // one only in this value.
         return "SC3";
      }

   }

   public class secuserasociacorredor__sof : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      private static GeneXus.Data.NTier.ADO.CursorDef[] definitions;
      public GeneXus.Data.NTier.ICursor[] getCursors()
      {
         cursorDefinitions();
         return new GeneXus.Data.NTier.ADO.Cursor[0];
      }

      private void cursorDefinitions()
      {
         if ( definitions == null )
         {
            definitions = new GeneXus.Data.NTier.ADO.CursorDef[0];

         }
      }

      public void getResults( int cursor ,
            GeneXus.Data.NTier.IFieldGetter rslt ,
            Object[] buf )
      {
      }

      public void setParameters( int cursor ,
            GeneXus.Data.NTier.IFieldSetter stmt ,
            Object[] parms )
      {
      }

      public string getDataStoreName( )
      {
         return "SOF";
      }

   }

   public class secuserasociacorredor__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      private static GeneXus.Data.NTier.ADO.CursorDef[] definitions;
      public GeneXus.Data.NTier.ICursor[] getCursors()
      {
         cursorDefinitions();
         // Cursor i wraps definitions[i], so adding or reordering a statement means changing this
         // array and both switches together.
         GeneXus.Data.NTier.ADO.Cursor[] cursors = new GeneXus.Data.NTier.ADO.Cursor[6];
         cursors[0] = new GeneXus.Data.NTier.ADO.ForEachCursor(definitions[0]);
         cursors[1] = new GeneXus.Data.NTier.ADO.ForEachCursor(definitions[1]);
         cursors[2] = new GeneXus.Data.NTier.ADO.ForEachCursor(definitions[2]);
         cursors[3] = new GeneXus.Data.NTier.ADO.ForEachCursor(definitions[3]);
         cursors[4] = new GeneXus.Data.NTier.ADO.ForEachCursor(definitions[4]);
         cursors[5] = new GeneXus.Data.NTier.ADO.ForEachCursor(definitions[5]);
         return cursors;
      }

      private void cursorDefinitions()
      {
         // The definitions array is static, so every instance shares it and it is built only on
         // the first call that finds it null.
         if ( definitions == null )
         {
            Object[] prmH003K2;
              // Parameter names here must match the @ placeholders in the SQL text for the
              // matching definition.
              prmH003K2 = new Object[] {
              new Object[] {"@AV8SecUserId",SqlDbType.SmallInt,4,0}
            };
            Object[] prmH003K3;
              prmH003K3 = new Object[] {
              new Object[] {"@AV8SecUserId",SqlDbType.SmallInt,4,0}
            };
            Object[] prmH003K4;
              // H003K4 takes no parameters and reads every PCCorredor row ordered by
              // CorredorNombreCompleto, so setParameters has no case 2.
              prmH003K4 = new Object[] {
              };
            Object[] prmH003K5;
              prmH003K5 = new Object[] {
              new Object[] {"@PCCorredorId",SqlDbType.Decimal,10,0} ,
              new Object[] {"@AV8SecUserId",SqlDbType.SmallInt,4,0}
            };
            Object[] prmH003K6;
              prmH003K6 = new Object[] {
              new Object[] {"@AV9PCCorredorId",SqlDbType.Decimal,10,0} ,
              new Object[] {"@AV8SecUserId",SqlDbType.SmallInt,4,0}
            };
            Object[] prmH003K7;
              prmH003K7 = new Object[] {
              new Object[] {"@AV9PCCorredorId",SqlDbType.Decimal,10,0} ,
              new Object[] {"@AV8SecUserId",SqlDbType.SmallInt,4,0}
            };
            // H003K6 and H003K7 hold identical SQL, and H003K5 differs from them only in its first
            // parameter name, so all three need the same binding and row layout.
            definitions = new GeneXus.Data.NTier.ADO.CursorDef[6] {
                 new GeneXus.Data.NTier.ADO.CursorDef("H003K2", "SELECT [SecUserId], [SecUserDescripcion] FROM [SecUser] WHERE [SecUserId] = @AV8SecUserId ORDER BY [SecUserId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003K2,1, GxCacheFrequency.OFF,true,true )
               ,new GeneXus.Data.NTier.ADO.CursorDef("H003K3", "SELECT [SecUserId] FROM [SecUser] WHERE [SecUserId] = @AV8SecUserId ORDER BY [SecUserId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003K3,1, GxCacheFrequency.OFF,false,true )
               ,new GeneXus.Data.NTier.ADO.CursorDef("H003K4", "SELECT [PCCorredorId], [CorredorNombreCompleto] FROM [PCCorredor] ORDER BY [CorredorNombreCompleto] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003K4,100, GxCacheFrequency.OFF,true,false )
               ,new GeneXus.Data.NTier.ADO.CursorDef("H003K5", "SELECT [PCCorredorId], [SecUserId] FROM [SecUserCorredor] WHERE [PCCorredorId] = @PCCorredorId and [SecUserId] = @AV8SecUserId ORDER BY [PCCorredorId], [SecUserId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003K5,1, GxCacheFrequency.OFF,false,true )
               ,new GeneXus.Data.NTier.ADO.CursorDef("H003K6", "SELECT [PCCorredorId], [SecUserId] FROM [SecUserCorredor] WHERE [PCCorredorId] = @AV9PCCorredorId and [SecUserId] = @AV8SecUserId ORDER BY [PCCorredorId], [SecUserId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003K6,1, GxCacheFrequency.OFF,false,true )
               ,new GeneXus.Data.NTier.ADO.CursorDef("H003K7", "SELECT [PCCorredorId], [SecUserId] FROM [SecUserCorredor] WHERE [PCCorredorId] = @AV9PCCorredorId and [SecUserId] = @AV8SecUserId ORDER BY [PCCorredorId], [SecUserId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003K7,1, GxCacheFrequency.OFF,false,true )
            };
         }
      }

      public void getResults( int cursor ,
            GeneXus.Data.NTier.IFieldGetter rslt ,
            Object[] buf )
      {
            // Column indexes on rslt start at 1, while buf slots start at 0. Each slot must
            // already hold an array of the type cast here, or the cast throws
            // InvalidCastException.
            switch ( cursor )
            {
                  case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  break;
                  case 1 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  break;
                  // The name column can be NULL, so its null flag is also stored in buf[2] for
                  // callers to check alongside the string.
                  case 2 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  break;
                  // PCCorredorId is declared as Decimal with 10 digits, but it is read as long
                  // because a value such as 9999999999 exceeds int's 2,147,483,647 and still fits
                  // in a long.
                  case 3 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  break;
                  case 4 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  break;
                  case 5 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  break;
            }
      }

      public void setParameters( int cursor ,
            GeneXus.Data.NTier.IFieldSetter stmt ,
            Object[] parms )
      {
            // Unlisted indexes, including 2, bind nothing. Each parms entry must box exactly the
            // type it is unboxed to, so a boxed decimal or int for a long slot throws
            // InvalidCastException.
            switch ( cursor )
            {
                  case 0 :
                  // The user id is unboxed as short to match SmallInt, which limits it to -32768
                  // through 32767.
                  stmt.SetParameter(1, (short)parms[0]);
                  break;
                  case 1 :
                  stmt.SetParameter(1, (short)parms[0]);
                  break;
                  // Binding is positional, so the corredor id goes first and the user id second,
                  // in the same order as the placeholders in the WHERE clause.
                  case 3 :
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameter(2, (short)parms[1]);
                  break;
                  case 4 :
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameter(2, (short)parms[1]);
                  break;
                  case 5 :
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameter(2, (short)parms[1]);
                  break;
            }
      }

   }

}
