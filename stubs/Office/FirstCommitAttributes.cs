// Stand-in for: System.Runtime.InteropServices.TypeIdentifierAttribute, as read by the first commit's own Office
// declarations (003_SydeNia/src/Microsoft/Office, 004_ZenveVan/src/Microsoft/Office) that compile in this assembly.
// The compiler hides any type carrying the framework's TypeIdentifier from the assemblies that reference it (it takes
// such a type for an embedded interop copy and looks for the real interop assembly, which does not exist here). These
// attributes sit in the same namespaces as those files, so their [TypeIdentifier] binds here and the types stay visible.
namespace Microsoft.Office.Core
{
    using System;

    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Delegate | AttributeTargets.Struct)]
    internal sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute() { }
        public TypeIdentifierAttribute(string scope, string identifier) { }
    }
}

namespace Microsoft.Office.Interop.Word
{
    using System;

    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Delegate | AttributeTargets.Struct)]
    internal sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute() { }
        public TypeIdentifierAttribute(string scope, string identifier) { }
    }
}

namespace Microsoft.Office.Interop.Outlook
{
    using System;

    /// <summary>
    /// Outlook's collections are indexed (attachments[i]); C# makes an indexer the default member itself and refuses
    /// an explicit System.Reflection.DefaultMember beside one, so the first commit's [DefaultMember("Item")] binds here.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    internal sealed class DefaultMemberAttribute : Attribute
    {
        public DefaultMemberAttribute(string memberName) { }
    }

    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Delegate | AttributeTargets.Struct)]
    internal sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute() { }
        public TypeIdentifierAttribute(string scope, string identifier) { }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    using System;

    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Delegate | AttributeTargets.Struct)]
    internal sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute() { }
        public TypeIdentifierAttribute(string scope, string identifier) { }
    }
}
