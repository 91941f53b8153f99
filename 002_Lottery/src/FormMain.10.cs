/*
 * Reads the winner list from the lotteryAccess database, exports it as tab-separated text, and
 * resets or empties the red list XML. getWinners joins users to lotteryType and sorts by prize id,
 * then person id; menuItem5_Click writes those rows under three localized headers. The red-list
 * methods load, edit and save the same relative path in place.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Lottery
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region "抽奖结果与红名单"

        //中奖名单：编号、姓名、奖项名称，按奖项和编号排序
        public static DataTable getWinners()
        {
            Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
            // The inner join keeps only users whose lottery value matches a lotteryType id, and
            // ordering by type id groups each prize's winners together.
            string strSQL = "Select [users].[id],[users].[name],[lotteryType].[name] as [lotteryName] from [users] inner join [lotteryType] on [users].[lottery]=[lotteryType].[id] order by [lotteryType].[id],[users].[id]";
            return db.ExecuteDataSet(CommandType.Text, strSQL).Tables[0];
        }

        //导出中奖名单：以制表符分隔的文本存为.xls，电子表格程序可直接打开
        public void menuItem5_Click(object sender, EventArgs e)
        {
            saveDl.Filter = Properties.Resources.saveLotteryXls;
            saveDl.Title = Properties.Resources.tipSaveAs;
            saveDl.FileName = Properties.Resources.saveLotteryTableName;
            if (saveDl.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                // Append is false, so an existing file is overwritten; Encoding.Unicode writes
                // UTF-16 with a byte order mark so non-ASCII names survive.
                using (StreamWriter sw = new StreamWriter(saveDl.FileName, false, System.Text.Encoding.Unicode))
                {
                    sw.WriteLine(Properties.Resources.dGridCheckLotteriedCol1 + "\t" + Properties.Resources.dGridCheckLotteriedCol2 + "\t" + Properties.Resources.dGridCheckLotteriedCol3);
                    foreach (DataRow row in getWinners().Rows)
                    {
                        sw.WriteLine(row[0] + "\t" + row[1] + "\t" + row[2]);
                    }
                }
            }
            catch
            {
                // Any exception lands here, including a database failure inside getWinners, and is
                // reported with the file-locked message; the success box is then skipped.
                MessageBox.Show(Properties.Resources.mbxExportFileLocked);
                return;
            }
            MessageBox.Show(Properties.Resources.mbxExportLotteryResultSucc);
        }

        //红名单中所有人员的已中奖标记恢复为"0"
        private void resetRedList()
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(@"../../redList.xml");
            XmlNamespaceManager xmlnsManager = new XmlNamespaceManager(xmldoc.NameTable);
            // Entries sit in the urn:newRedlist-schema namespace, so the XPath needs a prefix
            // mapped to it; an unprefixed name would match nothing.
            xmlnsManager.AddNamespace("rd", "urn:newRedlist-schema");
            foreach (XmlNode node in xmldoc.DocumentElement.SelectNodes("rd:redList", xmlnsManager))
            {
                // The flag is found by position as the third child, so the element order inside
                // each entry matters.
                node.ChildNodes[2].InnerText = "0";
            }
            xmldoc.Save(@"../../redList.xml");
        }

        //清空红名单
        public void clearRedList()
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(@"../../redList.xml");
            // Setting IsEmpty drops every child of the root, leaving a self-closing root element
            // that keeps its attributes.
            xmldoc.DocumentElement.IsEmpty = true;
            xmldoc.Save(@"../../redList.xml");
        }

        #endregion
    }
}
