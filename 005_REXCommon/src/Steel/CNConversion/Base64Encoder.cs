using System;

namespace REX.Common.Steel.CNConversion
{
    /// <summary>
    /// Bytes as Base64 text, for storing binary data as a host's text attribute.
    /// </summary>
    public class Base64Encoder
    {
        private readonly byte[] m_Source;

        public Base64Encoder(byte[] Source)
        {
            m_Source = Source;
        }

        public char[] GetEncoded()
        {
            return Convert.ToBase64String(m_Source).ToCharArray();
        }
    }
}
