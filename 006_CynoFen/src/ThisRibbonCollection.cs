using Microsoft.Office.Tools.Ribbon;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace CynoFen
{
    [DebuggerNonUserCode]
    [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    internal sealed class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        internal CynoFenRibbon CynoFenRibbon
        {
            get { return this.GetRibbon<CynoFenRibbon>(); }
        }

        internal ThisRibbonCollection(RibbonFactory factory) : base(factory)
        {
        }
    }
}
