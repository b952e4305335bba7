using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Obsalin.Shared;
using Obsalin.Shared.Server;
using Sunny.UI;
using System.Net.Http;
using System.Windows.Forms;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmYalwaComPySetting : UIEditForm
    {
    }
}
