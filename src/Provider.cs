/*
 * Holds one configured provider entry: its name, the type string used for reflection, and every
 * other XML attribute as a custom setting.
 */
namespace SmartTemplateEngine.Providers
{
   using System;
   using System.Collections.Specialized;
   using System.Xml;

   public class Provider
   {
      private string name;
      private string providerType;
      /// <summary>
      /// Passed to Initialize by the Instance factories.
      /// </summary>
      private NameValueCollection providerAttributes = new NameValueCollection();
      
      public Provider(XmlAttributeCollection attributes)
      {
         // Both name and type must be present, because a missing attribute is null and reading its
         // Value throws.
         name = attributes["name"].Value;
         providerType = attributes["type"].Value;
         foreach (XmlAttribute attribute in attributes)
         {
            // Keep custom attributes only
            if (attribute.Name != "name" && attribute.Name != "type")
               providerAttributes.Add(attribute.Name, attribute.Value);	
         }
      }
      public string Name
      {
         get
         {
            return name;
         }
      }
      public string Type
      {
         get
         {
            return providerType;
         }
      }
      public NameValueCollection Attributes
      {
         get
         {
            return providerAttributes;
         }
      }
   }
}
