using System;
using System.Windows.Forms;

namespace Lottery
{
    // placeholder until the setup issue is resolved
    public class FormSetLotParticipator : Form
    {
        public FormSetLotParticipator(FormMain f) { throw new NotImplementedException(); }
    }
}
