/*
 * Base for template parsers, with factories that build a provider from the parseTemplate
 * configuration, either the default entry or a named one. A call resolves the entry's type string
 * and stores that type's public parameterless constructor through EntLibHelper under a per-name
 * key. It then invokes the constructor and passes the entry's name and custom attributes to
 * Initialize.
 */
namespace SmartTemplateEngine.Providers
{
   using System;
   using System.Configuration.Providers;
   using System.Reflection;
   using SmartTemplateEngine.Entities;

   public abstract class ParseTemplateProvider : ProviderBase
   {
      public static ParseTemplateProvider Instance()
      {
         Type providerType = null;
         string cacheProviderName = null;

         ParseTemplateConfiguration config = ParseTemplateConfiguration.GetConfig();
         // Load up the provider
         Provider provider = (Provider)config.Providers[config.DefaultProvider];

         // The section prefix separates this key from an output entry that has the same name.
         cacheProviderName = "ParseTemplate::" + config.DefaultProvider; // cache provider for future use

         // The type is resolved only while nothing is stored under the key; afterwards the stored
         // constructor is reused.
         if (EntLibHelper.GetCachedObject(cacheProviderName) == null)
         {
            try
            {
               // An unresolvable type name yields null here, so the following call fails and the
               // error surfaces as Unable to load provider.
               providerType = Type.GetType(provider.Type);
               EntLibHelper.StoreInCache(cacheProviderName, providerType.GetConstructor(Type.EmptyTypes));
            }
            catch (Exception ex)
            {
               throw new Exception("Unable to load provider", ex);
            }
         }

         ConstructorInfo  ctor = (ConstructorInfo)EntLibHelper.GetCachedObject(cacheProviderName);
         ParseTemplateProvider instance = (ParseTemplateProvider)ctor.Invoke(Array.Empty<object>());
         instance.Initialize(provider.Name, provider.Attributes);
         return instance;
      }

      /// <summary>
      /// Same steps as the overload above, but looks up the entry named by the caller instead of
      /// the configured default.
      /// </summary>
      public static ParseTemplateProvider Instance(string providerName)
      {
         Type providerType = null;
         string cacheProviderName = null;

         ParseTemplateConfiguration config = ParseTemplateConfiguration.GetConfig();
         // Load up the provider
         Provider provider = (Provider)config.Providers[providerName];

         cacheProviderName = "ParseTemplate::" + providerName; // cache provider for future use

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
         ParseTemplateProvider instance = (ParseTemplateProvider)ctor.Invoke(Array.Empty<object>());
         instance.Initialize(provider.Name, provider.Attributes);
         return instance;
      }

      public abstract Template Parse(Template template); 
   }
}
