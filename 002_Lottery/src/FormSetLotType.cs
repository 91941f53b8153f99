using System;
using System.Windows.Forms;

namespace Lottery
{
    // placeholder until the setup issue is resolved
    public class FormSetLotType : Form
    {
        public FormSetLotType(int totalPeople, FormMain f) { throw new NotImplementedException(); }
    }
}
