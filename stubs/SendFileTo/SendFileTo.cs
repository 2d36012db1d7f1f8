// Stands in for the SendFileTo.MAPI helper (Simple MAPI, mapi32.dll: hands a message with attachments to the
// default Windows mail client). Where no MAPI client is installed, the message opens in the program's own
// e-mail window (wyslijEmail) with the attachments listed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SendFileTo
{
    public class MAPI
    {
        readonly List<string> m_attachments = new List<string>();
        readonly List<MapiRecipDesc> m_recipients = new List<MapiRecipDesc>();

        const int MAPI_LOGON_UI = 0x00000001;
        const int MAPI_DIALOG = 0x00000008;

        public bool AddRecipientTo(string email) { return AddRecipient(email, 1); }

        bool AddRecipient(string email, int typ)
        {
            MapiRecipDesc r = new MapiRecipDesc();
            r.recipClass = typ;
            r.name = email;
            m_recipients.Add(r);
            return true;
        }

        public void AddAttachment(string strAttachmentFileName)
        {
            m_attachments.Add(strAttachmentFileName);
        }

        public int SendMailPopup(string strSubject, string strBody)
        {
            return SendMail(strSubject, strBody, MAPI_LOGON_UI | MAPI_DIALOG);
        }

        [DllImport("MAPI32.DLL")]
        static extern int MAPISendMail(IntPtr sess, IntPtr hwnd, MapiMessage message, int flg, int rsv);

        int SendMail(string strSubject, string strBody, int how)
        {
            MapiMessage msg = new MapiMessage();
            msg.subject = strSubject;
            msg.noteText = strBody;
            msg.recips = GetRecipients(out msg.recipCount);
            msg.files = GetAttachments(out msg.fileCount);
            int error;
            try
            {
                // A missing mapi32.dll or entry point is caught here and turned into -1, whereas
                // the library lets that exception reach the caller.
                error = MAPISendMail(IntPtr.Zero, IntPtr.Zero, msg, how, 0);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                error = -1;
            }
            Cleanup(ref msg);
            if (error == -1)
            {
                // no MAPI client: the program's own e-mail window
                string doKogo = "";
                foreach (MapiRecipDesc r in m_recipients) if (r.recipClass == 1) doKogo += r.name + "; ";
                string zalaczniki = "";
                foreach (string plik in m_attachments) zalaczniki += "\r\nZałącznik: " + Path.GetFileName(plik);
                Program.wyslijEmail okno = new Program.wyslijEmail();
                okno.zalaczniki.AddRange(m_attachments);
                // The last argument is whether MAPI_DIALOG was in the flags, and SendMailPopup
                // always sets it. The call is then reported as 0 whatever happens in the window.
                okno.wyslijemailKrotki(doKogo, "", "", strSubject, strBody + zalaczniki, false, false, (how & MAPI_DIALOG) != 0);
                error = 0;
            }
            else if (error > 1)
            {
                // This stub shows the raw MAPI error number, whereas the library shows a text for
                // it from its own table of MAPI errors.
                MessageBox.Show("MAPISendMail failed! " + error, "MAPISendMail");
            }
            m_attachments.Clear();
            m_recipients.Clear();
            return error;
        }

        IntPtr GetRecipients(out int recipCount)
        {
            recipCount = 0;
            if (m_recipients.Count == 0) return IntPtr.Zero;
            int size = Marshal.SizeOf(typeof(MapiRecipDesc));
            IntPtr intPtr = Marshal.AllocHGlobal(m_recipients.Count * size);
            long ptr = (long)intPtr;
            foreach (MapiRecipDesc mapiDesc in m_recipients)
            {
                Marshal.StructureToPtr(mapiDesc, (IntPtr)ptr, false);
                ptr += size;
            }
            recipCount = m_recipients.Count;
            return intPtr;
        }

        IntPtr GetAttachments(out int fileCount)
        {
            fileCount = 0;
            if (m_attachments.Count == 0) return IntPtr.Zero;
            int size = Marshal.SizeOf(typeof(MapiFileDesc));
            IntPtr intPtr = Marshal.AllocHGlobal(m_attachments.Count * size);
            MapiFileDesc mapiFileDesc = new MapiFileDesc();
            mapiFileDesc.position = -1;
            long ptr = (long)intPtr;
            foreach (string strAttachment in m_attachments)
            {
                mapiFileDesc.name = Path.GetFileName(strAttachment);
                mapiFileDesc.path = strAttachment;
                Marshal.StructureToPtr(mapiFileDesc, (IntPtr)ptr, false);
                ptr += size;
            }
            fileCount = m_attachments.Count;
            return intPtr;
        }

        void Cleanup(ref MapiMessage msg)
        {
            if (msg.recips != IntPtr.Zero)
            {
                int size = Marshal.SizeOf(typeof(MapiRecipDesc));
                long ptr = (long)msg.recips;
                for (int i = 0; i < msg.recipCount; i++)
                {
                    Marshal.DestroyStructure((IntPtr)ptr, typeof(MapiRecipDesc));
                    ptr += size;
                }
                Marshal.FreeHGlobal(msg.recips);
            }
            if (msg.files != IntPtr.Zero)
            {
                int size = Marshal.SizeOf(typeof(MapiFileDesc));
                long ptr = (long)msg.files;
                for (int i = 0; i < msg.fileCount; i++)
                {
                    Marshal.DestroyStructure((IntPtr)ptr, typeof(MapiFileDesc));
                    ptr += size;
                }
                Marshal.FreeHGlobal(msg.files);
            }
        }
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class MapiMessage
    {
        public int reserved;
        public string subject;
        public string noteText;
        public string messageType;
        public string dateReceived;
        public string conversationID;
        public int flags;
        public IntPtr originator;
        public int recipCount;
        public IntPtr recips;
        public int fileCount;
        public IntPtr files;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class MapiFileDesc
    {
        public int reserved;
        public int flags;
        public int position;
        public string path;
        public string name;
        public IntPtr type;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class MapiRecipDesc
    {
        public int reserved;
        public int recipClass;
        public string name;
        public string address;
        public int eIDSize;
        public IntPtr entryID;
    }
}
