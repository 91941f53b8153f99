// Placeholder for the maker's online-upgrade library, until the help issue is resolved.
using System;
using System.Windows.Forms;

namespace onlineUpgrade
{
    public class fspub_OnlineUpgrade
    {
        public fspub_OnlineUpgrade(string name, string title, string lang, bool silent, Form owner, string[] runUpdate) { throw new NotImplementedException(); }
        public void startOnlineUpgrade() { throw new NotImplementedException(); }
    }
}
