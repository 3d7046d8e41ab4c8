/*
 * Holds a dotted four-part address both as four separate parts and as one joined string. One
 * constructor joins the given parts with dots and the other splits a dotted string, and neither
 * checks what the parts contain.
 */
using System;


namespace MultiF63xxDataLib
{
    public class Address
    {

        public string Addr1 { get; private set; }
        public string Addr2 { get; private set; }
        public string Addr3 { get; private set; }
        public string Addr4 { get; private set; }
        public string AddressString { get; private set; }

        public Address(string addr1, string addr2, string addr3, string addr4)
        {
            AddressString = String.Format("{0}.{1}.{2}.{3}", addr1, addr2, addr3, addr4);
            Addr1 = addr1;
            Addr2 = addr2;
            Addr3 = addr3;
            Addr4 = addr4;
        }

        public Address(string sIpAddr)
        {
            // A null or empty string returns early and leaves all five properties null.
            if (String.IsNullOrEmpty(sIpAddr))
            {
                return;
            }

            string[] arAddresses = null;

            arAddresses = sIpAddr.Split(new char[] { '.' });
            Addr1 = arAddresses[0];
            Addr2 = arAddresses[1];
            Addr3 = arAddresses[2];
            Addr4 = arAddresses[3];
            AddressString = sIpAddr;
        }
    }
}
