/*
 * Configuration section handler that ignores the parent and context arguments and builds fresh
 * settings from the section's own XML node.
 */
namespace SmartTemplateEngine.Providers
{
   using System.Configuration;
   using System.Xml;

   public class GenerateOutputConfigurationHandler : IConfigurationSectionHandler
   {
      public virtual object Create(object parent, object context, XmlNode node)
      {
         GenerateOutputConfiguration config = new GenerateOutputConfiguration();
         config.LoadValuesFromConfigurationXml(node);
         return config;
      }
   }
}
