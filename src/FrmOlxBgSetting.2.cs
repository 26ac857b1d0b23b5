using System.Windows.Forms;
using Obsalin.Olx;
using Obsalin.Utils;
using Obsalin.Lib;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using AngleSharp.Html.Parser;
using Sunny.UI;
using WebView2.DevTools.Dom;
using AngleSharp.Html.Dom;
using System.Net.Http;
using AngleSharp.Dom;
using System.Web;

namespace Obsalin
{
    public partial class FrmOlxBgSetting : UIEditForm
    {
    }
}
