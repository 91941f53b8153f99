using System;
using System.Windows.Forms;

namespace Lottery
{
    // placeholder until the draw issue is resolved
    public class FormTypeSel : Form
    {
        public FormTypeSel() { throw new NotImplementedException(); }
    }
}
