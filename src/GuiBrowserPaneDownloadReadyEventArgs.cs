/*
 * Carries one URL string as event data; the constructor stores the given value, and Url reads or
 * replaces it with no checks on null or format.
 */
using System;
using System.Windows.Forms;
namespace Rentadex.BelriTia.Revit
{
    public class GuiBrowserPaneDownloadReadyEventArgs
    {
        private string urlString = System.String.Empty;

        public GuiBrowserPaneDownloadReadyEventArgs(string url)
        {
            urlString = url;
        }

        public string Url
        {
            get
            {
                return urlString;
            }
            set
            {
                urlString = value;
            }
        }
    }
}
