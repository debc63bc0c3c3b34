using System;

namespace REX.Common.Steel.CNConversion
{
    /// <summary>
    /// Base64 text back to its bytes (see Base64Encoder).
    /// </summary>
    public class Base64Decoder
    {
        private readonly char[] m_Source;

        public Base64Decoder(char[] Source)
        {
            m_Source = Source;
        }

        public byte[] GetDecoded()
        {
            return Convert.FromBase64CharArray(m_Source, 0, m_Source.Length);
        }
    }
}
