namespace AlteRel
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;

    [DebuggerNonUserCode]
    [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    internal sealed class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {

        internal AlteRelRibbon AlteRelRibbon
        {
            get
            {
                return this.GetRibbon<AlteRelRibbon>();
            }
        }

        internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory) : 
                base(factory)
        {
        }
    }
}
