using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Lottery.Properties;

namespace Lottery
{
    /// <summary>
    /// 新手向导：从指定的条目起逐条显示向导内容，“启动时显示”保存到 Settings.xml 的 userGuideShow
    /// </summary>
    public class FormUserGuide : Form
    {
        private Label lblContent = new Label();
        private Button btnNext = new Button();
        private Button btnClose = new Button();
        private CheckBox chkShowAtStart = new CheckBox();
        private string[] _contents = { Resources.userGuideContent1, Resources.userGuideContent2, Resources.userGuideContent3,
                                       Resources.userGuideContent4, Resources.userGuideContent5 };
        private int _index;

        public FormUserGuide(int index)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormUserGuide));
            resources.ApplyResources(lblContent, "lblContent");
            resources.ApplyResources(btnNext, "btnNext");
            resources.ApplyResources(btnClose, "btnClose");
            resources.ApplyResources(chkShowAtStart, "chkShowAtStart");
            resources.ApplyResources(this, "$this");
            Controls.AddRange(new Control[] { lblContent, btnNext, btnClose, chkShowAtStart });

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load("../../Settings.xml");
            chkShowAtStart.Checked = Convert.ToBoolean(doc.SelectSingleNode("//settings/userGuideShow/text()").Value);
            chkShowAtStart.CheckedChanged += new EventHandler(chkShowAtStart_CheckedChanged);
            btnNext.Click += new EventHandler(btnNext_Click);
            btnClose.Click += new EventHandler(btnClose_Click);
            showContent(index);
        }

        //显示第 index 条(1-5)
        private void showContent(int index)
        {
            _index = index;
            lblContent.Text = _contents[index - 1];
        }

        //下一条，最后一条之后回到第一条
        private void btnNext_Click(object sender, EventArgs e)
        {
            showContent(_index % _contents.Length + 1);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void chkShowAtStart_CheckedChanged(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load("../../Settings.xml");
            doc.SelectSingleNode("//settings/userGuideShow/text()").Value = chkShowAtStart.Checked.ToString().ToLower();
            doc.Save("../../Settings.xml");
        }
    }
}
