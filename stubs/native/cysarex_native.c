/*
 * Stand-in for the native part of the add-in (the mixed-mode assembly's C++ side: the vehicle
 * engine, drawing, the vehicle library and the Revit document context, and the licence client).
 * It is not that code: it holds only the functions that the runnable jobs reach, with plain
 * answers. new/delete allocate and free, a constructor returns its block, the document context
 * records what the event handlers hand it, and the licence presenter and client always refuse.
 * Built as libCysarexNative.so beside the assembly (Mono finds lib<name>.so there).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

/* ---- memory ---- */
void *new(unsigned long size) { return calloc(1, size ? size : 1); }
void delete(void *block, unsigned long size) { (void)size; free(block); }

/* ---- the shared draw context and the Revit document context ---- */
typedef struct {
    int ribbon_enabled;
    int document_events;
    int view_activations;
    int documents_prepared;
    int path_updates;
} draw_context;

static draw_context *context;

draw_context *GetDrawContext(void)
{
    if (!context)
        context = new(sizeof(draw_context));
    return context;
}

void ClearRevitDrawContext(draw_context *ctx) { if (ctx) memset(ctx, 0, sizeof *ctx); }
void EnableRibbon(draw_context *ctx) { if (ctx) ctx->ribbon_enabled = 1; }
int IsRibbonEnabled(draw_context *ctx) { return ctx ? ctx->ribbon_enabled : 0; }

/* Step before the shared handler when a document is opened or created. */
void PrepareDocument(void) { GetDrawContext()->documents_prepared++; }

/* Shared document handler: the sender comes as a GCHandle slot. */
void NotifyDocumentEvent(draw_context *ctx, const int64_t *application)
{
    ctx->document_events++;
    printf("  native document context: document event %d (application handle %s)\n",
           ctx->document_events, application && *application ? "set" : "empty");
    fflush(stdout);
}

void ActivateRevitView(draw_context *ctx, const int64_t *document)
{
    ctx->view_activations++;
    printf("  native document context: view activated %d (document handle %s)\n",
           ctx->view_activations, document && *document ? "set" : "empty");
    fflush(stdout);
}

/* The engine updates the simulations on the changed path elements. */
void UpdatePathElements(draw_context *ctx, const int64_t *document, const int *ids, int count)
{
    (void)document; (void)ids;
    ctx->path_updates += count;
}

int GetDocumentEventCount(draw_context *ctx) { return ctx ? ctx->document_events : 0; }
int GetViewActivationCount(draw_context *ctx) { return ctx ? ctx->view_activations : 0; }

/* ---- the command platform (engine stand-in) ---- */
void *GetCommandPlatform(draw_context *ctx) { (void)ctx; static char platform[64]; return platform; }
void *ConstructPathFollowForward(void *block) { return block; }
void *ConstructPathFollowReverse(void *block) { return block; }
void *ConstructRegenerate(void *block) { return block; }
void *ConstructInsertProfile(void *block) { return block; }
void DisposeCmdPathFollow(void *command) { (void)command; }
void DisposeDirectorBase(void *command) { (void)command; }

/* ---- settings, document, GUI view ---- */
void *CreateRevitSettings(draw_context *ctx) { (void)ctx; return new(64); }
void DestroyRevitSettings(void *settings) { free(settings); }
int GetDatabaseType(void) { return 0; }
int SetLocale(void *settings) { (void)settings; return 0; }
int RestoreLocale(void *settings) { (void)settings; return 0; }
void *GetRevitDoc(draw_context *ctx) { (void)ctx; static char doc[64]; return doc; }
int GetCurrentUnitType(void *doc) { (void)doc; return 0; }
void *CreateGuiView(int64_t *view_ref) { int64_t *view = new(16); view[0] = view_ref ? *view_ref : 0; return view; }
void DestroyGuiView(void *view) { free(view); }
unsigned long GetHelpTopicId(void *view, int dialog_id) { (void)view; return dialog_id < 0 ? 0 : (unsigned long)dialog_id; }

/* A string vector of the native side: UTF-16 strings (char* in C#). The view's vehicle types
 * come from a vehicle library, which the stand-in does not read: it has none. */
typedef struct { int count; const uint16_t **items; } string_vector;
static string_vector no_types;
string_vector *GetDisplayTypeList(void *view) { (void)view; return &no_types; }
string_vector *GetDisplayTypeIdList(void *view) { (void)view; return &no_types; }
int GetStringVectorSize(const string_vector *vector) { return vector ? vector->count : 0; }
const uint16_t *GetStringVectorItem(const string_vector *vector, int index) { return vector->items[index]; }

/* ---- the licence presenter and client: always unlicensed ---- */
void *wrs(void *presenter) { return presenter; }
void *CreateSecurityClient(void) { static char client[64]; return client; }
static const int64_t *view_factory, *splash_screen, *string_lookup;
void SetSecurityViewFactory(void *presenter, const int64_t *factory) { (void)presenter; view_factory = factory; }
void SetSecuritySplashScreen(void *presenter, const int64_t *splash) { (void)presenter; splash_screen = splash; }
void SetSecurityStringLookup(void *presenter, const int64_t *lookup) { (void)presenter; string_lookup = lookup; }
const int64_t *GetSecurityStringLookup(void) { return string_lookup; }
/* The library starts; starting decides nothing about the licence. */
unsigned char InitializeSecurity(void *presenter)
{
    (void)presenter;
    printf("  native security presenter: started with view factory %s, splash screen %s, string lookup %s\n",
           view_factory && *view_factory ? "set" : "missing", splash_screen && *splash_screen ? "set" : "missing",
           string_lookup && *string_lookup ? "set" : "missing");
    fflush(stdout);
    return 1;
}
unsigned char RunCommand(void *presenter, unsigned char show_gui, unsigned char admin) { (void)presenter; (void)show_gui; (void)admin; return 0; }
unsigned char CheckAuthorization(void *presenter) { (void)presenter; return 0; }
int CheckAdminAccess(void *presenter) { (void)presenter; return 0; }
unsigned char IsLicenseValid(void *client) { (void)client; return 0; }
int acdw(void *client) { (void)client; return 0; }      /* client status: 1 would be active */
int acdt(void *client) { (void)client; return 0; }
int acds(void *client) { (void)client; return 0; }
int acdr(void *client) { (void)client; return 0; }
unsigned char acdq(void *client) { (void)client; return 0; }
unsigned char acdz(void *client) { (void)client; return 0; }
void SetSecurityLock(void *client, unsigned char locked) { (void)client; (void)locked; }
int GetSecurityStatus(void *client) { (void)client; return 0; }
int GetSecurityLevel(void *client) { (void)client; return 0; }
unsigned char CheckMapRenewal(void *presenter) { (void)presenter; return 0; }
