/*
 * Handles the help, link, about and online-upgrade menu items, most of which pass a resource
 * string to CommonLib.visitHypelinkWithDefaultBrowser. That helper turns rooted local paths into
 * file URIs while keeping any #anchor, then launches xdg-open with the result. The local manual is
 * resolved against the working directory and checked for existence before it is opened.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Lottery
{
    // 帮助、链接、关于与在线升级
    public partial class FormMain : System.Windows.Forms.Form
    {
        //帮助助手，显示在主窗体右下角
        private void menuItem6_Click(object sender, EventArgs e)
        {
            // Only the main form's size is passed; placing the window is left to FormHelp.
            new FormHelp(this.Size).Show();
        }

        //使用手册
        private void menuItem22_Click(object sender, EventArgs e)
        {
            // Resolved two levels above the current working directory, using the localized manual
            // file name.
            string helpFile = Path.GetFullPath("../../help/" + Properties.Resources.helpFileHtm);
            if (File.Exists(helpFile))
            {
                CommonLib.visitHypelinkWithDefaultBrowser(helpFile);
            }
            else
            {
                MessageBox.Show(Properties.Resources.mbxHelpFileNotFound);
            }
        }

        //新手向导
        private void menuItem11_Click(object sender, EventArgs e)
        {
            loadUserGuide(2);
        }

        //如何购买
        private void menuItem35_Click(object sender, EventArgs e)
        {
            CommonLib.visitHypelinkWithDefaultBrowser(Properties.Resources.howToBuy);
        }

        //访问网站
        private void menuItem31_Click(object sender, EventArgs e)
        {
            CommonLib.visitHypelinkWithDefaultBrowser(Properties.Resources.obberioWebSite);
        }

        //推荐软件：协同编辑工具
        private void menuItem32_Click(object sender, EventArgs e)
        {
            CommonLib.visitHypelinkWithDefaultBrowser(Properties.Resources.recommendCoaditor);
        }

        //推荐软件：演讲计时器
        private void menuItem16_Click(object sender, EventArgs e)
        {
            CommonLib.visitHypelinkWithDefaultBrowser(Properties.Resources.recommendTimer);
        }

        //推荐软件：图片合成
        private void menuItem17_Click(object sender, EventArgs e)
        {
            CommonLib.visitHypelinkWithDefaultBrowser(Properties.Resources.recommendImageComposer);
        }

        //推荐软件：投标助手
        private void menuItem_rec_BidAssist_Click(object sender, EventArgs e)
        {
            CommonLib.visitHypelinkWithDefaultBrowser(Properties.Resources.recommendBidAissist);
        }

        //推荐软件：排桌助手
        private void menuItem_rec_TableArranger_Click(object sender, EventArgs e)
        {
            CommonLib.visitHypelinkWithDefaultBrowser(Properties.Resources.recommendTableArranger);
        }

        //在线升级：用户选择时，已是最新版本也给出提示
        private void menuItem34_Click(object sender, EventArgs e)
        {
            onlineUpgrade.fspub_OnlineUpgrade onlineUpgrade = new onlineUpgrade.fspub_OnlineUpgrade(this.Text, this.Text, _currLang.ToString(), false, this, runUpdate);
            onlineUpgrade.startOnlineUpgrade();
        }

        //关于：程序名称与版本
        private void menuItem20_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this.Text + " " + GetType().Assembly.GetName().Version, menuItem_About.Text);
        }
    }

    /// <summary>
    /// Static helpers shared by the forms.
    /// </summary>
    public class CommonLib
    {
        //用本机的默认浏览器(xdg-open)打开地址；本机文件路径转为 file:// 地址，# 后的锚点保留
        public static void visitHypelinkWithDefaultBrowser(string url)
        {
            // Only rooted paths are converted; relative paths and web addresses reach xdg-open as
            // given.
            if (Path.IsPathRooted(url))
            {
                int anchor = url.IndexOf('#') < 0 ? url.Length : url.IndexOf('#');
                url = new Uri(url.Substring(0, anchor)).AbsoluteUri + url.Substring(anchor);
            }
            // xdg-open must be on the PATH, otherwise Process.Start throws.
            Process.Start("xdg-open", url);
        }
    }
}
