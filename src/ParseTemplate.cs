/*
 * Static entry point that hands a template to the configured default parse provider.
 */
namespace SmartTemplateEngine.Providers
{
   using SmartTemplateEngine.Entities;

   public class ParseTemplate
   {
      public static Template Parse(Template template)
      {
         return ParseTemplateProvider.Instance().Parse(template);
      }
   }
}
