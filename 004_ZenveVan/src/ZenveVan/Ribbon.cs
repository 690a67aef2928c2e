using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Office.Tools.Outlook;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using SydeNia;
using System.ComponentModel;
using SydeNia.GalteniaCTXDataService;
using System.Windows;
using System.Diagnostics;

namespace ZenveVan
{
  public partial class OutlookRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
  {
  }

}
