// Stand-in for the generated client of the online activation service (LAS), a licence server
// that cannot be had here. It always refuses: every call fails as an unreachable server does.
using System.Net;

namespace LAS
{
    public class LASSoapClient
    {
        private static WebException Refused()
        {
            return new WebException("激活服务器不可用。", WebExceptionStatus.ConnectFailure);
        }

        public string HELO1(string Hello) { throw Refused(); }

        public bool HELO2(string Hello, string ClientID) { throw Refused(); }

        public string VerifyKey(string Key, string Identifier) { throw Refused(); }

        public string GetProInfo(string Identifier, string Key) { throw Refused(); }

        public string Activate(string Key, string Identifier) { throw Refused(); }
    }
}
