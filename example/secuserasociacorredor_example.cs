// Does the GeneXus runtime's part for the panel SecUserAsociaCorredor, from the command line.
using System;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public class secuserasociacorredor_example
   {
      public static int Main( string[] args )
      {
         short AV8SecUserId = short.Parse( args[0] );
         long AV9PCCorredorId = long.Parse( args[1] );
         // These one-element arrays are the buffers the provider fills on each successful
         // readNext, so index 0 holds the current row's values.
         short[] A1SecUserId = new short[1];
         string[] A2SecUserDescripcion = new string[1];
         long[] A3PCCorredorId = new long[1];
         string[] A4CorredorNombreCompleto = new string[1];
         bool[] n4CorredorNombreCompleto = new bool[1];
         Object[] pair = new Object[] {new long[1], new short[1]};
         // Row i of this table is the buffer set for cursor i, so the order must follow the cursor
         // numbers.
         DataStoreProvider pr_default = new DataStoreProvider( new secuserasociacorredor__default( ), new Object[][] {
            new Object[] {A1SecUserId, A2SecUserDescripcion} ,
            new Object[] {A1SecUserId} ,
            new Object[] {A3PCCorredorId, A4CorredorNombreCompleto, n4CorredorNombreCompleto} ,
            pair ,
            pair ,
            pair
         } );
         new DataStoreProvider( new secuserasociacorredor__sc3( ), new Object[][] {} );
         new DataStoreProvider( new secuserasociacorredor__sof( ), new Object[][] {} );
         // Cursor 1 serves only as an existence check; when it finds no row the program prints a
         // message and returns 1 without running the other cursors.
         if ( ! found( pr_default, 1, new Object[] {AV8SecUserId} ) )
         {
            Console.WriteLine( "User " + AV8SecUserId + " not found" );
            return 1;
         }
         pr_default.execute( 0, new Object[] {AV8SecUserId} );
         while ( pr_default.readNext( 0 ) )
         {
            Console.WriteLine( "User " + A1SecUserId[0] + ": " + A2SecUserDescripcion[0] );
         }
         pr_default.close( 0 );
         pr_default.execute( 2, new Object[] {} );
         while ( pr_default.readNext( 2 ) )
         {
            // Cursor 3 runs while cursor 2 is still open, which works because the provider keeps
            // one statement per cursor index. Cursor 3 writes into the pair's own arrays, so
            // A3PCCorredorId keeps the listed broker.
            Console.WriteLine( "Broker " + A3PCCorredorId[0] + ": " + (n4CorredorNombreCompleto[0] ? "(no name)" : A4CorredorNombreCompleto[0]) + (found( pr_default, 3, new Object[] {A3PCCorredorId[0], AV8SecUserId} ) ? " [associated]" : "") );
         }
         pr_default.close( 2 );
         // These two lines check the broker from args[1] rather than any broker from the list.
         Console.WriteLine( "Before associating, broker " + AV9PCCorredorId + (found( pr_default, 4, new Object[] {AV9PCCorredorId, AV8SecUserId} ) ? " is" : " is not") + " associated" );
         Console.WriteLine( "Before dissociating, broker " + AV9PCCorredorId + (found( pr_default, 5, new Object[] {AV9PCCorredorId, AV8SecUserId} ) ? " is" : " is not") + " associated" );
         return 0;
      }

      /// <summary>
      /// It executes the cursor, reads at most one row and closes it. The result is true when a row
      /// exists, and that row's values stay in the cursor's buffers.
      /// </summary>
      private static bool found( DataStoreProvider pr_default ,
                                 int cursor ,
                                 Object[] parms )
      {
         pr_default.execute( cursor, parms );
         bool row = pr_default.readNext( cursor );
         pr_default.close( cursor );
         return row;
      }

   }

}
