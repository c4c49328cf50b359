/*
 * Base for output generators, with factory methods that create a provider from the generateOutput
 * configuration, either the default entry or one named by the caller. Each call finds the entry
 * and obtains its type's public parameterless constructor. That constructor is stored through
 * EntLibHelper under a per-name key and then invoked. The new object receives the entry's name and
 * custom attributes through Initialize.
 */
namespace SmartTemplateEngine.Providers
{
   using System;
   using System.Configuration.Providers;
   using System.Reflection;
   using SmartTemplateEngine.Entities;

   public abstract class GenerateOutputProvider : ProviderBase
   {
      public static GenerateOutputProvider Instance()
      {
         Type providerType = null;
         string cacheProviderName = null;

         GenerateOutputConfiguration config = GenerateOutputConfiguration.GetConfig();

         // Load up the provider
         Provider provider = (Provider)config.Providers[config.DefaultProvider];

         // The section prefix keeps this key apart from a parse entry that has the same name.
         cacheProviderName = "GenerateOutput::" + config.DefaultProvider; // cache provider for future use

         // Reflection runs only when nothing is stored under the key; later calls reuse the stored
         // constructor.
         if (EntLibHelper.GetCachedObject(cacheProviderName) == null)
         {
            try
            {
               // Type.GetType returns null for a name it cannot resolve, so the next call throws
               // and is reported as Unable to load provider.
               providerType = Type.GetType(provider.Type);
               EntLibHelper.StoreInCache(cacheProviderName, providerType.GetConstructor(Type.EmptyTypes));
            }
            catch (Exception ex)
            {
               throw new Exception("Unable to load provider", ex);
            }
         }

         ConstructorInfo  ctor = (ConstructorInfo)EntLibHelper.GetCachedObject(cacheProviderName);
         // Each call returns a new instance, initialized with its entry's name and attributes.
         GenerateOutputProvider instance = (GenerateOutputProvider)ctor.Invoke(Array.Empty<object>());
         instance.Initialize(provider.Name, provider.Attributes);
         return instance;
      }

      /// <summary>
      /// Follows the same steps as the parameterless overload, but looks up the entry named by the
      /// caller instead of the configured default.
      /// </summary>
      public static GenerateOutputProvider Instance(string providerName)
      {
         Type providerType = null;
         string cacheProviderName = null;

         GenerateOutputConfiguration config = GenerateOutputConfiguration.GetConfig();
         // Load up the provider
         Provider provider = (Provider)config.Providers[providerName];

         cacheProviderName = "GenerateOutput::" + providerName; // cache provider for future use

         if (EntLibHelper.GetCachedObject(cacheProviderName) == null)
         {
            try
            {
               providerType = Type.GetType(provider.Type);
               EntLibHelper.StoreInCache(cacheProviderName, providerType.GetConstructor(Type.EmptyTypes));
            }
            catch (Exception ex)
            {
               throw new Exception("Unable to load provider", ex);
            }
         }

         ConstructorInfo  ctor = (ConstructorInfo)EntLibHelper.GetCachedObject(cacheProviderName);
         GenerateOutputProvider instance = (GenerateOutputProvider)ctor.Invoke(Array.Empty<object>());
         instance.Initialize(provider.Name, provider.Attributes);
         return instance;
      }

      public abstract Template Generate(Template template); 
   }
}
