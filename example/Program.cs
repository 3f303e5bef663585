using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    static class Program
    {
        // example.exe [pageUrl] [jcUrl]: pageUrl defaults to the stand-in title page beside the exe, jcUrl to none.
        [STAThread]
        static void Main(string[] args)
        {
            string pageUrl = args.Length > 0 ? args[0] : new Uri(System.IO.Path.Combine(Application.StartupPath, "title.html")).AbsoluteUri;
            string jcUrl = args.Length > 1 ? args[1] : "";
            Form form = new Form();
            myTitleImgCtl title = new myTitleImgCtl();
            title.Dock = DockStyle.Top;
            form.Controls.Add(title);
            title.setUrl(pageUrl);
            title.setSoftMessage("1001", "1.0", "1", "1", jcUrl);
            Application.Run(form);
        }
    }
}
