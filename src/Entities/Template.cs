namespace SmartTemplateEngine.Entities
{
   /// <summary>
   /// A template's text, which a parser may rewrite, and the output a generator produces from it.
   /// </summary>
   public class Template
   {
      private string content;
      private string output;

      public string Content
      {
         get
         {
            return content;
         }
         set
         {
            content = value;
         }
      }
      public string Output
      {
         get
         {
            return output;
         }
         set
         {
            output = value;
         }
      }
   }
}
