// Stand-in for the command-line library's Params: the program's arguments, and the encoding that carries
// arguments inside one /argumentsEncoded: value (UTF-8 text in Base64).
using System;
using System.Text;

namespace CmdLineCommon
{
    public class Params
    {
        readonly string[] m_args;

        public Params(string[] args)
        {
            m_args = args;
        }

        public string EncodeParam(string value)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
        }
    }
}
