/*
 * Reads the parseTemplate configuration section into a name-to-entry table and a default entry
 * name, which ParseTemplateProvider obtains through GetConfig. LoadValuesFromConfigurationXml
 * reads the defaultProvider attribute, then applies the elements of each providers child in the
 * order they appear. Because of that order, a clear discards every entry added before it. The
 * default name is only a string here and is looked up in the table later, when a provider is
 * requested.
 */
namespace SmartTemplateEngine.Providers
{
   using System.Collections;
   using System.Configuration;
   using System.Xml;

   // Class representing the parseTemplate section of the configuration file.
   public class ParseTemplateConfiguration
   {
      /// <summary>
      /// Keyed by each entry's name attribute; each value is a Provider built from that element's
      /// attributes.
      /// </summary>
      private Hashtable providers = new Hashtable();
      private string defaultProvider;

      public static ParseTemplateConfiguration GetConfig()
      {
         return (ParseTemplateConfiguration)ConfigurationManager.GetSection("smartTemplateEngine.providers/parseTemplate");
      }

      public void LoadValuesFromConfigurationXml(XmlNode node)
      {
         XmlAttributeCollection attributeCollection = node.Attributes;

         defaultProvider = attributeCollection["defaultProvider"].Value;

         // load providers
         foreach (XmlNode child in node.ChildNodes)
         {
            if (child.Name == "providers")
               GetProviders(child);
         }
      }

      private void GetProviders(XmlNode node)
      {
         foreach (XmlNode child in node.ChildNodes)
         {
            switch (child.Name)
            {
               case "add":
                  // A second add with an existing name makes Hashtable.Add throw unless a remove
                  // or clear for it comes first. For add A, remove A, add A, one A remains.
                  providers.Add(child.Attributes["name"].Value, new Provider(child.Attributes));
                  break;
               case "remove":
                  providers.Remove(child.Attributes["name"].Value);
                  break;
               case "clear":
                  providers.Clear();
                  break;
               default: // Unknown element
                  break;
            }
         }
      }

      public string DefaultProvider
      {
         get
         {
            return defaultProvider;
         }
      }

      public Hashtable Providers
      {
         get
         {
            return providers;
         }
      }
   }
}
