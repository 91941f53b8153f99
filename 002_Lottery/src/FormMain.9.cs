/*
 * Supports registration: encrypts this machine's network address for display, runs RSA public-key
 * exponentiation on a hex string, and opens the registration dialog. BigInteger wraps a
 * System.Numerics value built from big-endian unsigned bytes and supplies encSat's exponent and
 * modulus. FS_GetMcieoe supplies the address text. The ProxyObject classes load an assembly and
 * call a named method on a new instance of a named type, with the subclasses casting the result to
 * bool, a data reader or int.
 */
using System;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace Lottery
{
    // 注册与校验
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// DES 加密字符串（密钥与向量同 compareExe 的 decryptStr），输出 Base64
        /// </summary>
        public string bsDPEncr(string source)
        {
            // The same bytes serve as both key and IV, and DES requires an 8-byte key.
            byte[] key = Encoding.ASCII.GetBytes("<DESKEY>");
            byte[] data = Encoding.UTF8.GetBytes(source);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // The default CBC mode with PKCS7 padding rounds the output up to a multiple of 8
            // bytes: a 12-character address text becomes 16 bytes, then 24 Base64 characters.
            return Convert.ToBase64String(des.CreateEncryptor(key, key).TransformFinalBlock(data, 0, data.Length));
        }

        // 隐藏的数据不解密
        public string bsDPDryp(string source)
        {
            // Always throws, whatever the input.
            throw new NotSupportedException(Properties.Resources.tipHiddenContent);
        }

        /// <summary>
        /// RSA 公钥运算：十六进制文本转为整数，求 hex^e mod n，结果字节还原为文本
        /// </summary>
        public string encSat(string hex, BigInteger e, BigInteger n)
        {
            // The leading 0 stops HexNumber parsing from reading a high first digit as a sign:
            // "FF" alone parses as -1, "0FF" as 255.
            System.Numerics.BigInteger m = System.Numerics.BigInteger.Parse("0" + hex, NumberStyles.HexNumber);
            // ToByteArray is little-endian two's complement; reversing gives big-endian order, and
            // TrimStart then removes the leading zero bytes, including any sign byte.
            byte[] b = System.Numerics.BigInteger.ModPow(m, e.value, n.value).ToByteArray();
            Array.Reverse(b);
            return Encoding.UTF8.GetString(b).TrimStart('\0');
        }

        // 加密的库不解密
        public void DecFS(byte[] key, string src, string dst)
        {
            throw new NotSupportedException(Properties.Resources.tipHiddenContent);
        }

        /// <summary>
        /// 菜单栏 - “注册” - 点击事件
        /// </summary>
        private void menuItem21_Click(object sender, EventArgs e)
        {
            new FormReg(this).ShowDialog();
        }
    }

    /// <summary>
    /// 大整数：由大端无符号字节构造
    /// </summary>
    public class BigInteger
    {
        internal System.Numerics.BigInteger value;

        /// <summary>
        /// Bytes {0x01, 0x00} reverse into {0x00, 0x01, 0x00}, giving 256; the extra zero keeps a
        /// top byte such as 0x80 from reading as negative.
        /// </summary>
        public BigInteger(byte[] b)
        {
            byte[] le = new byte[b.Length + 1];     // 末位补 0，按无符号数读
            for (int i = 0; i < b.Length; i++) le[i] = b[b.Length - 1 - i];
            value = new System.Numerics.BigInteger(le);
        }
    }

    /// <summary>
    /// 本机代码：第一个有物理地址的网卡的 MAC 地址
    /// </summary>
    public class FS_GetMcieoe
    {
        public string getMcieoe()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Skips loopback and interfaces with no hardware address; the result depends on
                // the order in which the OS enumerates adapters.
                if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback && ni.GetPhysicalAddress().GetAddressBytes().Length > 0)
                    return ni.GetPhysicalAddress().ToString();
            }
            // With no qualifying adapter the caller encrypts an empty string.
            return string.Empty;
        }
    }

    /// <summary>
    /// 在另一个应用程序域里加载程序集并按名称调用其方法（卸载该域即释放程序集文件）
    /// </summary>
    public class ProxyObject : MarshalByRefObject
    {
        private Assembly _assembly;

        public void LoadAssembly(string path)
        {
            // Must run before Invoke, because call uses _assembly.
            _assembly = Assembly.LoadFrom(path);
        }

        public void Invoke(string typeName, string methodName, object[] args)
        {
            call(typeName, methodName, args);
        }

        protected object call(string typeName, string methodName, object[] args)
        {
            Type type = _assembly.GetType(typeName, true);
            // GetType with true throws if the type is absent. GetMethod finds a public method by
            // name only, so an overloaded name is ambiguous. The type needs a public parameterless
            // constructor even when the method is static.
            return type.GetMethod(methodName).Invoke(Activator.CreateInstance(type), args);
        }
    }

    public class ProxyObject2 : ProxyObject
    {
        /// <summary>
        /// new hides the base Invoke, so the typed result comes back only through a ProxyObject2
        /// reference; a non-bool result throws InvalidCastException.
        /// </summary>
        public new bool Invoke(string typeName, string methodName, object[] args) { return (bool)call(typeName, methodName, args); }
    }

    public class ProxyObject3 : ProxyObject
    {
        public new System.Data.OleDb.OleDbDataReader Invoke(string typeName, string methodName, object[] args) { return (System.Data.OleDb.OleDbDataReader)call(typeName, methodName, args); }
    }

    public class ProxyObject_Int : ProxyObject
    {
        public new int Invoke(string typeName, string methodName, object[] args) { return (int)call(typeName, methodName, args); }
    }
}
