/*
 * Reads the template file named by the single argument, passes it through ParseTemplate.Parse and
 * then GenerateOutput.Generate, and writes the resulting Output to standard output. CommentParser
 * removes lines beginning with '#', and FieldGenerator fills {key} placeholders from the
 * attributes it receives in Initialize.
 */
namespace SmartTemplateEngine.Example
{
   using System;
   using System.Collections.Specialized;
   using System.IO;
   using System.Linq;
   using System.Text.RegularExpressions;
   using SmartTemplateEngine.Entities;
   using SmartTemplateEngine.Providers;

   /// <summary>
   /// Drops the template's lines that start with '#'.
   /// </summary>
   public class CommentParser : ParseTemplateProvider
   {
      private string name;

      public override void Initialize(string name, NameValueCollection configValue)
      {
         this.name = name;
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
         // Only a '#' in the first column counts, so an indented "  #x" is kept; for example
         // "#a\nb" becomes "b".
         template.Content = string.Join("\n", template.Content.Split('\n').Where(line => !line.StartsWith("#")));
         return template;
      }
   }

   /// <summary>
   /// Replaces each {key} in the content with the custom attribute "key" of its config entry.
   /// </summary>
   public class FieldGenerator : GenerateOutputProvider
   {
      private string name;
      private NameValueCollection fields;

      public override void Initialize(string name, NameValueCollection configValue)
      {
         this.name = name;
         fields = configValue;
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
         // With fields["who"] = "world", "Hi {who} {x}" becomes "Hi world {x}", because a missing
         // key gives null and ?? keeps the placeholder; names must be word characters, so "{a-b}"
         // is left alone.
         template.Output = Regex.Replace(template.Content, @"\{(\w+)\}", match => fields[match.Groups[1].Value] ?? match.Value);
         return template;
      }
   }

   public class Program
   {
      public static int Main(string[] args)
      {
         if (args.Length != 1)
         {
            Console.Error.WriteLine("usage: SmartTemplateEngine.Example TEMPLATE_FILE");
            return 1;
         }

         Template template = new Template();
         template.Content = File.ReadAllText(args[0]);
         // Parse runs first so that the generator sees the rewritten content, with comment lines
         // already gone before placeholders are filled.
         Console.Write(GenerateOutput.Generate(ParseTemplate.Parse(template)).Output);
         return 0;
      }
   }
}
