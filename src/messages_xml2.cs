

using System.Security.Cryptography;







using System.Net.Sockets;


namespace WCE_CHAdeMO
{
}
