/*
 * A title-bar user control that hosts two browsers. setSoftMessage stores the software details and
 * updates a launch count in temp.txt. It then loads pop.html into webBrowser1 and starts timer1,
 * which later loads the address given to setUrl into the hidden webBrowser2. Once that page
 * finishes loading, timer2 polls it until it asks to be shown, then swaps it into view. Because
 * the class is COM-visible and set as webBrowser2's scripting object, that page's script can call
 * the public methods here, such as getSoftMessage, setUserId, supDate and mustUpdate.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WindowsFormsApplication1
{
    [ComVisible(true)]
    public partial class myTitleImgCtl : UserControl
    {
        private string userId = "";
        private string softId = "";
        private string softVer = "";
        private string softXu = "";
        private string loadTimes = "";
        private string wb2Url = "";
        private string softRegNo="";
        public myTitleImgCtl()
        {
            InitializeComponent();
        }
        public void connectQQ()
        {
             // The link goes through webBrowser1 unless timer2 is running, that is, while
             // webBrowser2 has loaded but is still waiting to be shown.
             if (!timer2.Enabled)
                webBrowser1.Navigate("tencent://message/?uin=123456789&Menu=yes");
            else
                 webBrowser2.Navigate("tencent://message/?uin=123456789&Menu=yes");
         } 
        public void setSoftMessage(string _softId, string _softVer, string _softXu, string _softClass, string jcUrl)
        {
            softId = _softId;
            softVer = _softVer;
            softXu = _softXu;
            // getRegNo returns "" when the file is missing or empty, so softRegNo is never null.
            softRegNo = getRegNo(_softClass).Trim();
            try
            {
                // gettemp throws when temp.txt does not exist yet; in that case the user id falls
                // back to empty.
                userId = gettemp("userId");
               
            }
            catch
            {
                userId = "";
            }
            try//将次数加1并写入
            {
                // A missing key makes gettemp return "", and Convert.ToInt32 throws on "", as it
                // does on a missing file; both cases count as a first run. A stored 4 becomes "5".
                loadTimes = (Convert.ToInt32(gettemp("loadCnt")) + 1).ToString();
                settemp("loadCnt", loadTimes);
               
            }
            catch
            {
                loadTimes = "1";
                settemp("loadCnt", loadTimes);
                // The first-run prompt appears only when a help address was supplied.
                if (jcUrl != "")
                {
                    DialogResult rs = MessageBox.Show("您是第一次使用本软件，是否查看使用说明？", "提示", MessageBoxButtons.OKCancel);
                    if (rs == DialogResult.OK)
                    {
                        System.Diagnostics.Process.Start(jcUrl);

                    }
                }
            }
            // This is set before any navigation so that webBrowser2's page can call back into this
            // control as soon as it loads.
            webBrowser2.ObjectForScripting = this;
            string url = System.Windows.Forms.Application.StartupPath + "\\pop.html";
            webBrowser1.Navigate(url);
            // timer1 fires once after 500 ms, so setUrl must have been called by then.
            timer1.Enabled = true;
            
            
             

        }
        public void setUrl(string _url)
        {
            wb2Url = _url;
            webBrowser1.ScrollBarsEnabled = false;
            webBrowser2.ScrollBarsEnabled = false;
        }
        public string getSoftMessage()//获取软件的id、版本等信息
        {
            // Fields are joined with "|", for example "7|1.2|3||5" when there is no registration
            // number; a value that contains "|" would shift the fields.
            return softId + "|" + softVer + "|" + softXu + "|" + softRegNo + "|" + loadTimes;
        }
        public int getWebWidth()
        {
            return this.Width;
        }
        public int getWebHeiht()
        {
            return this.Height;
        }
        public void setUserId(string _userId)
        {
            // The id is written to temp.txt first, so it survives restarts and is read back by
            // setSoftMessage.
            settemp("userId", _userId);
            userId = _userId;
        }
        public string getUserId()
        {
            return userId;
        }
        public void supDate()
        {
            DialogResult rs = MessageBox.Show("发现新版本，是否升级？", "升级提示", MessageBoxButtons.OKCancel);
            if (rs == DialogResult.OK)
            {
                //版本密码复制到剪切版
                System.Windows.Forms.Clipboard.Clear();
                // Both update methods expect webBrowser2's page to contain elements with the ids
                // miMa and downLoad.
                string miMa = webBrowser2.Document.GetElementById("miMa").InnerText;
                if (!string.IsNullOrEmpty(miMa) && miMa.Trim() != "")
                    System.Windows.Forms.Clipboard.SetText(miMa.Trim());
               
                if (!string.IsNullOrEmpty(miMa) && miMa.Trim() != "")
                {
                    MessageBox.Show("升级密码已经复制到系统剪切版，请在软件下载网页直接右键粘贴", "提示");
                }
                // Clicking the page's download element starts the download; the application then
                // exits.
                webBrowser2.Document.GetElementById("downLoad").InvokeMember("click");
                Application.Exit();
            }
        }

        public void mustUpdate()
        {
            MessageBox.Show("软件运行出现问题，请重新下载安装!", "提示");
            System.Windows.Forms.Clipboard.Clear();
            string miMa = webBrowser2.Document.GetElementById("miMa").InnerText;
            if (!string.IsNullOrEmpty(miMa) && miMa.Trim() != "")
                System.Windows.Forms.Clipboard.SetText(miMa.Trim());

            if (!string.IsNullOrEmpty(miMa) && miMa.Trim() != "")
            {
                MessageBox.Show("升级密码已经复制到系统剪切版，请在软件下载网页直接右键粘贴", "提示");
            }
            webBrowser2.Document.GetElementById("downLoad").InvokeMember("click");
            Application.Exit();
        }
        private string getRegNo(string _softClass)
        {
            try
            {
                    // Unlike temp.txt, this path uses the current directory, not the startup
                    // folder; a class of "1" reads da1.dag. Only the first line is used, and any
                    // read error yields "".
                    string dagPath = System.Environment.CurrentDirectory + "\\da" + _softClass + ".dag";
                    using (System.IO.StreamReader fileReader = new System.IO.StreamReader(dagPath))
                    {
                        return fileReader.ReadLine() ?? "";
                    }
               
            }
            catch
            {
                
                return "";
            }
        }
        private void myTitleImgCtl_Load(object sender, EventArgs e)
        {

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turning the timer off first makes the navigation happen once.
            timer1.Enabled = false;
            webBrowser2.Navigate(wb2Url);
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Until the page has an isShow element, the lookup throws and the error is ignored, so
            // polling continues every second.
            try {string isShow = webBrowser2.Document.GetElementById("isShow").GetAttribute("value");
            if (isShow == "show")
            {
                timer2.Enabled = false;
                webBrowser2.Visible = true;
            }
            }
            catch
            { }
        }
        /// <summary>
        /// Rewrites the whole key=value file. Every line whose text before the first '=' matches
        /// the key is replaced, blank lines are dropped, and a new key is appended. For example,
        /// "userId=a" plus loadCnt=3 gives "userId=a\r\nloadCnt=3".
        /// </summary>
        public void settemp(string key, string value)
        {
            string textpath = System.Windows.Forms.Application.StartupPath + "\\temp.txt";
            string allText = "";
            if (System.IO.File.Exists(textpath))
            {

               

                //1.读文件 a.找到是否相同
                System.IO.StreamReader sr = new System.IO.StreamReader(textpath);
                string line;
                bool isHave = false;
                while ((line = sr.ReadLine()) != null)
                {

                    if (line.Split('=')[0] == key)
                    {
                        line = key + "=" + value;
                        isHave = true;
                    }
                    if (line != "\r\n" && line != "")
                    {
                        allText = allText + line + "\r\n";
                    }
                }
                if (!isHave)
                {
                    allText = allText + key + "=" + value;
                }

                //再重新写入
                sr.Close();
            }
            else//如果还没有文件则直接构建字符串并写入 
            {
                allText = key + "=" + value;

            }
            // FileMode.Create truncates the existing file, so allText must already hold every line
            // to keep.
            System.IO.FileStream fs = new System.IO.FileStream(textpath, System.IO.FileMode.Create);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
            sw.WriteLine(allText);
            sw.Flush();//清空回缓区
            sw.Close();
            fs.Close();
        }
        /// <summary>
        /// Throws if temp.txt is missing, returns "" if the key is absent, and if the key appears
        /// more than once the last line wins. Only the text between the first and second '=' is
        /// returned.
        /// </summary>
        public string gettemp(string key)
        {
            string textpath = System.Windows.Forms.Application.StartupPath + "\\temp.txt";
            System.IO.StreamReader sr = new System.IO.StreamReader(textpath);
            string line;
            string value = "";
            while ((line = sr.ReadLine()) != null)
            {
                String[] parts = line.Split('=');
                if (parts[0] == key)
                {
                    value = parts[1];
                }
            }
            sr.Close();
            return value;

        }

        private void webBrowser2_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Polling starts only after webBrowser2 has loaded a document, so timer2 running means
            // the page is loaded but not yet shown.
            timer2.Enabled = true;
        }
    }
}
