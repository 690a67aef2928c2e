using System;
using System.Web.Services.Protocols;

namespace SydeNia
{
    /// <summary>
    /// The SOAP extension the OfficeGlobals constructor registers for every web service call. It
    /// passes each message through unchanged.
    /// </summary>
    public class GalteniaSOAPExtension : SoapExtension
    {
        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
        {
            return null;
        }

        public override object GetInitializer(Type serviceType)
        {
            return null;
        }

        public override void Initialize(object initializer)
        {
        }

        public override void ProcessMessage(SoapMessage message)
        {
        }
    }
}
