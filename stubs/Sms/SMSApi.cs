// Stand-in for the SMSAPI.pl client library (SMSApi.Api, an SMS gateway service; no network here).
// Messages the code sends are written to sms_wyslane.txt in the temp folder and answered as sent;
// the account holds no prepaid points (Credits.Points is 0).
using System;
using System.IO;
using SMSApi.Api.Response;

namespace SMSApi.Api
{
    public class Client
    {
        internal readonly string Username;
        public Client(string username) { Username = username; }
        public void SetPasswordRAW(string password) { }
    }

    public class SMSFactory
    {
        readonly Client client;
        public SMSFactory(Client client) { this.client = client; }
        public SMSSend ActionSend() { return new SMSSend(client); }
    }

    public class SMSSend
    {
        readonly Client client;
        string text = "", to = "", sender = "";
        DateTime dateSent = DateTime.Now;
        internal SMSSend(Client client) { this.client = client; }
        public SMSSend SetText(string text) { this.text = text; return this; }
        public SMSSend SetTo(string to) { this.to = to; return this; }
        public SMSSend SetSender(string sender) { this.sender = sender; return this; }
        public SMSSend SetDateSent(DateTime dateSent) { this.dateSent = dateSent; return this; }
        public Status Execute()
        {
            File.AppendAllText(Path.Combine(Path.GetTempPath(), "sms_wyslane.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + client.Username + "] "
                + sender + " -> " + to + " (" + dateSent.ToString("yyyy-MM-dd HH:mm") + "): " + text + Environment.NewLine);
            return new Status();
        }
    }

    public class UserFactory
    {
        public UserFactory(Client client) { }
        public GetCredits ActionGetCredits() { return new GetCredits(); }
    }

    public class GetCredits
    {
        public Credits Execute() { return new Credits(); }
    }

    public class ActionException : Exception { }
    public class ClientException : Exception { }
    public class HostException : Exception { }
    public class ProxyException : Exception { }
}

namespace SMSApi.Api.Response
{
    public class Status { }
    public class Credits { public double Points { get; internal set; } }
}

// Namespaces the code imports from other SMS gateway libraries (smsapi, SerwerSMS.pl); no type of them is called.
