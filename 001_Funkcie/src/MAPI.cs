/*
 * Collects recipients and attachment paths on the instance, then SendMailPopup passes them to
 * MAPISendMail in MAPI32.DLL with flags that let the mail client ask for logon and show its
 * compose window. SendMail copies each list into one contiguous unmanaged block through Pack and
 * points the message at those blocks. In the finally block it frees every block after the call
 * returns or throws. The lists are never cleared, so later sends from the same instance reuse the
 * earlier recipients and attachments.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Funkcie
{
    /// <summary>
    /// Odoslanie e-mailu cez poštového klienta (Simple MAPI, MAPISendMail s dialógom klienta).
    /// </summary>
    public class MAPI
    {
        /// <summary>
        /// Every entry gets recipClass MAPI_TO, so all recipients go to the To line.
        /// </summary>
        private readonly List<MapiRecipDesc> recipients = new List<MapiRecipDesc>();
        private readonly List<string> attachments = new List<string>();
        /// <summary>
        /// Simple MAPI flag values: MAPI_LOGON_UI lets the client prompt for logon, MAPI_DIALOG
        /// shows the message window, and MAPI_TO is the primary recipient class.
        /// </summary>
        private const int MAPI_LOGON_UI = 0x00000001;
        private const int MAPI_DIALOG = 0x00000008;
        private const int MAPI_TO = 1;

        public bool AddRecipientTo(string email)
        {
            recipients.Add(new MapiRecipDesc { recipClass = MAPI_TO, name = email, address = "SMTP:" + email });
            return true;
        }

        public void AddAttachment(string strAttachmentFileName)
        {
            attachments.Add(strAttachmentFileName);
        }

        /// <summary>Otvorí okno novej správy v poštovom klientovi; vracia kód MAPI (0 = v poriadku).</summary>
        public int SendMailPopup(string strSubject, string strBody)
        {
            return SendMail(strSubject, strBody, MAPI_LOGON_UI | MAPI_DIALOG);
        }

        /// <summary>
        /// how is the MAPI flag mask passed unchanged to MAPISendMail.
        /// </summary>
        private int SendMail(string subject, string body, int how)
        {
            MapiMessage msg = new MapiMessage { subject = subject, noteText = body };
            // Holds every AllocHGlobal pointer so the finally block can release them. They must
            // outlive the call because the client reads them during MAPISendMail.
            List<IntPtr> blocks = new List<IntPtr>();
            try
            {
                msg.recips = Pack(recipients, blocks);
                msg.recipCount = recipients.Count;
                List<MapiFileDesc> files = new List<MapiFileDesc>();
                // position -1 tells MAPI not to place the attachment at a character position in
                // the body. The name shown is the file part of the path, e.g. "C:\\a\\b.pdf" gives
                // "b.pdf".
                foreach (string a in attachments)
                    files.Add(new MapiFileDesc { position = -1, path = a, name = System.IO.Path.GetFileName(a) });
                msg.files = Pack(files, blocks);
                msg.fileCount = files.Count;
                // A zero session and a zero window handle mean no existing MAPI session and no
                // parent window.
                return MAPISendMail(IntPtr.Zero, IntPtr.Zero, msg, how, 0);
            }
            finally
            {
                foreach (IntPtr p in blocks) Marshal.FreeHGlobal(p);
            }
        }

        /// <summary>
        /// Returns IntPtr.Zero for an empty list, so a count of 0 pairs with a null pointer.
        /// Otherwise the block is registered in blocks before it is filled, and item i is written
        /// at ptr + i * size. With 3 items of size S, they go to ptr, ptr+S and ptr+2S.
        /// </summary>
        private static IntPtr Pack<T>(List<T> items, List<IntPtr> blocks)
        {
            if (items.Count == 0) return IntPtr.Zero;
            int size = Marshal.SizeOf(typeof(T));
            IntPtr ptr = Marshal.AllocHGlobal(size * items.Count);
            blocks.Add(ptr);
            for (int i = 0; i < items.Count; i++)
                Marshal.StructureToPtr(items[i], new IntPtr(ptr.ToInt64() + i * size), false);
            return ptr;
        }

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr sess, IntPtr hwnd, MapiMessage message, int flg, int rsv);

        /// <summary>
        /// The field order must match the MapiMessage C structure. Because it is a class, the
        /// marshaller passes it by pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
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

        /// <summary>
        /// The field order mirrors MapiFileDesc. type stays null.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position;
            public string path;
            public string name;
            public IntPtr type;
        }

        /// <summary>
        /// The field order mirrors MapiRecipDesc. eIDSize and entryID stay zero, so no entry ID is
        /// supplied.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }
    }
}
