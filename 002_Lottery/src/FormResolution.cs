using System;
using System.Windows.Forms;

namespace Lottery
{
    // placeholder until the setup issue is resolved
    public class FormResolution : Form
    {
        public static bool _restoreResolution = false; public static void RestoreRes() { throw new NotImplementedException(); }
    }
}
