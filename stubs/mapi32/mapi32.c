/* Stand-in for the mail client's Simple MAPI library (MAPI32.DLL), which these machines lack.
 * Mono loads it for MAPI32.DLL (see Funkcie.dll.config). MAPISendMail records what it was handed
 * (subject, body, recipients, attachments) in the file that MAPI32_STUB_LOG names, or
 * /tmp/mapi32-stub.log, and answers SUCCESS_SUCCESS as a client would after its dialog. */
#include <stdio.h>
#include <stdlib.h>

typedef struct { unsigned int reserved, recipClass; char *name, *address; unsigned int eIDSize; void *entryID; } MapiRecipDesc;
typedef struct { unsigned int reserved, flags; int position; char *path, *name; void *type; } MapiFileDesc;
typedef struct {
    unsigned int reserved; char *subject, *noteText, *messageType, *dateReceived, *conversationID;
    unsigned int flags; void *originator; unsigned int recipCount; MapiRecipDesc *recips;
    unsigned int fileCount; MapiFileDesc *files;
} MapiMessage;

unsigned int MAPISendMail(void *session, void *hwnd, MapiMessage *msg, unsigned int flags, unsigned int reserved)
{
    const char *path = getenv("MAPI32_STUB_LOG");
    FILE *f = fopen(path && *path ? path : "/tmp/mapi32-stub.log", "a");
    unsigned int i;
    if (!f) return 2; /* MAPI_E_FAILURE */
    fprintf(f, "flags: %u\nsubject: %s\nbody: %s\n", flags, msg->subject ? msg->subject : "", msg->noteText ? msg->noteText : "");
    for (i = 0; i < msg->recipCount; i++) fprintf(f, "to: %s\n", msg->recips[i].address ? msg->recips[i].address : "");
    for (i = 0; i < msg->fileCount; i++) fprintf(f, "attachment: %s\n", msg->files[i].path ? msg->files[i].path : "");
    fprintf(f, "end\n");
    fclose(f);
    return 0;
}
