/*
 * Section handler that creates new parse settings from the given XML node alone, leaving the
 * parent and context arguments unused.
 */
namespace SmartTemplateEngine.Providers
{
   using System.Configuration;
   using System.Xml;

   public class ParseTemplateConfigurationHandler : IConfigurationSectionHandler
   {
      public virtual object Create(object parent, object context, XmlNode node)
      {
         ParseTemplateConfiguration config = new ParseTemplateConfiguration();
         config.LoadValuesFromConfigurationXml(node);
         return config;
      }
   }
}
