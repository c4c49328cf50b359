namespace SmartTemplateEngine.Providers
{
   using System.Collections;

   /// <summary>
   /// Process-wide cache for the providers' constructors. Entries never expire.
   /// </summary>
   public class EntLibHelper
   {
      private static Hashtable cache = Hashtable.Synchronized(new Hashtable());

      /// <summary>
      /// Returns null when nothing is stored under the key.
      /// </summary>
      public static object GetCachedObject(string key)
      {
         return cache[key];
      }

      public static void StoreInCache(string key, object value)
      {
         cache[key] = value;
      }
   }
}
