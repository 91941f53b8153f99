using System;
using System.Windows.Forms;

namespace Lottery
{
    // 注册与校验 (placeholder until the licence issue is resolved)
    public partial class FormMain : System.Windows.Forms.Form
    {
        public string bsDPEncr(string source) { throw new NotImplementedException(); }
        public string bsDPDryp(string source) { throw new NotImplementedException(); }
        public string encSat(string hex, BigInteger e, BigInteger n) { throw new NotImplementedException(); }
        public void DecFS(byte[] key, string src, string dst) { throw new NotImplementedException(); }
        private void menuItem21_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
    }
    public class FormReg : Form { public static string decryptPwd(string s) { throw new NotImplementedException(); } }
    public class BigInteger { public BigInteger(byte[] b) { throw new NotImplementedException(); } }
    public class FS_GetMcieoe { public string getMcieoe() { throw new NotImplementedException(); } }
    public class ProxyObject : MarshalByRefObject { public void LoadAssembly(string p) { throw new NotImplementedException(); } public void Invoke(string t, string m, object[] a) { throw new NotImplementedException(); } }
    public class ProxyObject2 : MarshalByRefObject { public void LoadAssembly(string p) { throw new NotImplementedException(); } public bool Invoke(string t, string m, object[] a) { throw new NotImplementedException(); } }
    public class ProxyObject3 : MarshalByRefObject { public void LoadAssembly(string p) { throw new NotImplementedException(); } public System.Data.OleDb.OleDbDataReader Invoke(string t, string m, object[] a) { throw new NotImplementedException(); } }
    public class ProxyObject_Int : MarshalByRefObject { public void LoadAssembly(string p) { throw new NotImplementedException(); } public int Invoke(string t, string m, object[] a) { throw new NotImplementedException(); } }
}
