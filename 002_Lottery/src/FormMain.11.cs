/*
 * Opens the import dialog and the photo-registration dialog modally, passing this main form to
 * each dialog's constructor.
 */
using System;
using System.Windows.Forms;

namespace Lottery
{
    // 导入与拍照
    public partial class FormMain : System.Windows.Forms.Form
    {
        //导入抽奖人员
        private void menuItem4_Click(object sender, EventArgs e)
        {
            FormImportList formImportList = new FormImportList(this);
            formImportList.ShowDialog();
        }

        //拍照登记
        private void photoSnapMenuItem_Click(object sender, EventArgs e)
        {
            FormPhotoSnap formPhotoSnap = new FormPhotoSnap(this);
            formPhotoSnap.ShowDialog();
        }
    }
}
