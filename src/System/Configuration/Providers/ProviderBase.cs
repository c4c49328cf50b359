namespace  System.Configuration.Providers
{
    using System.Collections.Specialized;
  
    /// <summary>
    /// The abstract base class for all providers.
    /// </summary>
    public abstract class ProviderBase
    {
        /// <summary>
        /// Receives the entry name and its custom attributes. The Instance methods call it on each
        /// new provider.
        /// </summary>
        public abstract void Initialize(string name, NameValueCollection configValue);
        
        public abstract string Name
        {
            get;
        }
    }  
}
