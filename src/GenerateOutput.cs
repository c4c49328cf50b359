/*
 * Static entry point that hands a template to the configured default output provider.
 */
namespace SmartTemplateEngine.Providers
{
   using SmartTemplateEngine.Entities;

   public class GenerateOutput
   {
      public static Template Generate(Template template)
      {
         return GenerateOutputProvider.Instance().Generate(template);
      }
   }
}
