// Stands in for the maker's online-upgrade library (namespace onlineUpgrade), whose update server cannot be had.
// The newest version is read from the address in appSetting "onlineUpgradeVersionFile" (the version file shipped
// with the program, or any address WebClient reads) and compared with the version of the program that owns the
// window; only when it is newer and the user agrees is runUpdate[0] set to "true", so that Program starts the
// patcher after the main window closes. When silent, nothing is said unless there is a newer version.
// The product name and title identified the product to the maker's server; the window title is used instead.
using System;
using System.Configuration;
using System.Net;
using System.Windows.Forms;

namespace onlineUpgrade
{
    public class fspub_OnlineUpgrade
    {
        private bool _silent;
        private Form _owner;
        private string[] _runUpdate;

        public fspub_OnlineUpgrade(string name, string title, string lang, bool silent, Form owner, string[] runUpdate)
        {
            _silent = silent;
            _owner = owner;
            _runUpdate = runUpdate;
        }

        public void startOnlineUpgrade()
        {
            string address = ConfigurationManager.AppSettings["onlineUpgradeVersionFile"];
            Version current = _owner.GetType().Assembly.GetName().Version;
            Version newest;
            try
            {
                newest = new Version(new WebClient().DownloadString(address).Trim());
            }
            catch (WebException)
            {
                if (!_silent)
                    MessageBox.Show("无法读取最新版本信息：" + address, _owner.Text);
                return;
            }
            if (newest <= current)
            {
                if (!_silent)
                    MessageBox.Show("当前版本 " + current + " 已是最新版本。", _owner.Text);
            }
            else if (MessageBox.Show("发现新版本 " + newest + "（当前版本 " + current + "），是否现在升级？升级将在程序退出后进行。",
                                     _owner.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                _runUpdate[0] = "true";
            }
        }
    }
}
