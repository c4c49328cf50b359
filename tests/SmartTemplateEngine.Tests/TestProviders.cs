/*
 * Test providers that keep their entry's name and attribute collection from Initialize and write
 * them into the template, so tests can see which configuration entry was loaded. The parser
 * prepends "name/mark:" to Content, and the generator sets Output to "mark:" followed by Content.
 */
namespace SmartTemplateEngine.Tests
{
   using System.Collections.Specialized;
   using SmartTemplateEngine.Entities;
   using SmartTemplateEngine.Providers;

   /// <summary>
   /// Prefixes the content with its entry's name and "mark" attribute.
   /// </summary>
   public class TestParser : ParseTemplateProvider
   {
      private string name;
      private NameValueCollection settings;

      public override void Initialize(string name, NameValueCollection configValue)
      {
         this.name = name;
         settings = configValue;
      }

      public override string Name
      {
         get
         {
            return name;
         }
      }

      public override Template Parse(Template template)
      {
         // If the entry has no mark attribute, the null concatenates as empty, giving
         // "main/:text".
         template.Content = name + "/" + settings["mark"] + ":" + template.Content;
         return template;
      }
   }

   /// <summary>
   /// Sets the output to its entry's "mark" attribute followed by the content.
   /// </summary>
   public class TestGenerator : GenerateOutputProvider
   {
      private string name;
      private NameValueCollection settings;

      public override void Initialize(string name, NameValueCollection configValue)
      {
         this.name = name;
         settings = configValue;
      }

      public override string Name
      {
         get
         {
            return name;
         }
      }

      public override Template Generate(Template template)
      {
         // For example, mark "out" and content "text" give "out:text"; Content itself is left
         // unchanged.
         template.Output = settings["mark"] + ":" + template.Content;
         return template;
      }
   }
}
