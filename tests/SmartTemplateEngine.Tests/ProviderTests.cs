/*
 * Checks that the default and named providers are found and initialized from their configuration
 * entries, and how both section handlers build their provider tables from XML. The expected
 * strings follow the test providers' "name/mark:" and "mark:" formats, so each assertion also
 * checks which entry was loaded.
 */
namespace SmartTemplateEngine.Tests
{
   using System;
   using System.Collections;
   using System.Configuration;
   using System.Linq;
   using System.Xml;
   using SmartTemplateEngine.Entities;
   using SmartTemplateEngine.Providers;
   using Xunit;

   public class ProviderTests
   {
      private static Template NewTemplate(string content)
      {
         Template template = new Template();
         template.Content = content;
         return template;
      }

      [Fact]
      public void ParseUsesDefaultParserInitializedFromItsEntry()
      {
         // This expects the default parser entry to be named "main" with mark "first".
         Assert.Equal("main/first:text", ParseTemplate.Parse(NewTemplate("text")).Content);
      }

      [Fact]
      public void GenerateUsesDefaultGenerator()
      {
         // This expects the default generator's mark to be "out".
         Assert.Equal("out:text", GenerateOutput.Generate(NewTemplate("text")).Output);
      }

      [Fact]
      public void ParserInstancePicksNamedEntry()
      {
         Assert.Equal("shared/second:text", ParseTemplateProvider.Instance("shared").Parse(NewTemplate("text")).Content);
      }

      [Fact]
      public void GeneratorInstancePicksNamedEntryOfItsOwnSection()
      {
         // The same name resolves separately in each section: the generator entry "shared" has
         // mark "alt", while the parser entry "shared" is a TestParser.
         Assert.Equal("alt:text", GenerateOutputProvider.Instance("shared").Generate(NewTemplate("text")).Output);
         Assert.IsType<TestParser>(ParseTemplateProvider.Instance("shared"));
      }

      [Fact]
      public void InstanceFailsForUnknownNameOrUnresolvableType()
      {
         // Assert.Throws needs the exact type, so an unknown name and an unloadable type must both
         // raise a plain Exception with this message.
         Assert.Equal("Unable to load provider", Assert.Throws<Exception>(() => ParseTemplateProvider.Instance("absent")).Message);
         Assert.Equal("Unable to load provider", Assert.Throws<Exception>(() => ParseTemplateProvider.Instance("broken")).Message);
         Assert.Equal("Unable to load provider", Assert.Throws<Exception>(() => GenerateOutputProvider.Instance("absent")).Message);
      }

      private static object Create(Type handlerType, string xml)
      {
         XmlDocument document = new XmlDocument();
         document.LoadXml(xml);
         // The handler is passed a null parent and context, so it must build the table from the
         // XML node alone.
         IConfigurationSectionHandler handler = (IConfigurationSectionHandler)Activator.CreateInstance(handlerType);
         return handler.Create(null, null, document.DocumentElement);
      }

      [Theory]
      [InlineData(typeof(ParseTemplateConfigurationHandler))]
      [InlineData(typeof(GenerateOutputConfigurationHandler))]
      public void SectionRules(Type handlerType)
      {
         // This is dynamic because the two handlers return different types that share Providers
         // and DefaultProvider. Trace: the first block adds a and b, clear empties the table, then
         // a (A2, color) and c are added; the second block removes c, ignores the unknown remove,
         // and adds b (B2).
         dynamic config = Create(handlerType,
            "<section defaultProvider='b'>"
            + "<providers><add name='a' type='A1'/><add name='b' type='B1'/><clear/>"
            + "<add name='a' type='A2' color='red'/><add name='c' type='C'/></providers>"
            + "<providers><remove name='c'/><remove name='absent'/><add name='b' type='B2'/></providers>"
            + "</section>");
         Hashtable providers = config.Providers;
         Provider a = (Provider)providers["a"];

         Assert.Equal("b", (string)config.DefaultProvider);
         Assert.Equal(new[] { "a", "b" }, new[] { "a", "b", "c" }.Where(providers.ContainsKey));
         Assert.Equal("A2", a.Type);
         Assert.Equal("B2", ((Provider)providers["b"]).Type);
         // Attributes keeps only the extra attributes, without name and type, so color is its
         // single key.
         Assert.Equal("color", Assert.Single(a.Attributes.AllKeys));
         Assert.Equal("red", a.Attributes["color"]);

         // A second add for a name already present, with no clear or remove between them, is
         // rejected instead of replacing the entry.
         Assert.Throws<ArgumentException>(() => Create(handlerType,
            "<section defaultProvider='a'><providers><add name='a' type='A'/><add name='a' type='B'/></providers></section>"));
      }
   }
}
