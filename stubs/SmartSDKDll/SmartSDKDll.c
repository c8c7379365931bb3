/*
 * Stand-in for the native SmartLink client library (SmartSDKDll.dll and SmartWebDLL.dll).
 *
 * The real library is the client of a server that commands access-control panels; it cannot be
 * had here. This plain stand-in exports the entry points that
 * Pelreria.SmartLinkSDK/DAL/UnSafe/SmartLinkSDKImports.cs declares (cdecl, ANSI strings)
 * and answers every command from what earlier commands told it, in memory, with no canned data:
 *  - request: STX, then NAME=VALUE each followed by FS (0x1C), then ETX; names and commands match
 *    without regard to case; reply: NAME=VALUE pairs joined by FS, a new row where the first key
 *    repeats; the return value is the SmartLink code (0 = success, 62 = unknown web key).
 *  - a command named LOGIN (or ...LOGIN) opens a session and answers its new WEBKEY; ...LOGOUT ends it;
 *    any other command with an unknown WEBKEY answers 62.
 *  - records per component kind and id: ADD<KIND>, MODIFY<KIND> (both answer the record), SET<KIND>, ADDMODIFY<KIND>,
 *    GET<KIND>, DELETE<KIND>, GETLIST/GETLISTEXT/GETFIND/GETLISTOWNERBY (COMPONENTID = kind, GSISITE
 *    for the SITE records); a list row carries DESCRIPTION, the PRIMARYNAME when none was stored.
 *    LISTOWNER keeps the records whose site (SITEID or GATEWAYSITEID as added, else 0) is that owner.
 *  - SWITCHACCOUNT: the session keeps the ACCOUNTID switched to (0 = no account) and answers that
 *    ACCOUNT record; an unknown account answers 71.
 *  - control commands (LOCK..., UNLOCK..., ARM..., SHUNT..., ACTIVATE... etc.) set a state that
 *    DOORSTATUS, INPUTSTATUS and RELAYSTATUS return.
 *  - every change is logged; GETEVENTS answers a session the events since its last GETEVENTS
 *    (EVENTDATE, EVENTDESCRIPTION = the command, EVENTFIRSTELEMENT, EVENTSECONDELEMENT = operator).
 *  - ISMAC needs no session and answers the ISMAC pair given to SDKSetConfig, NO by default.
 *  - pictures, signatures, graphic backgrounds and commissioning pictures are kept per id and come
 *    back through SDKSendDataArrayStatic as header pairs, ETX, then the bytes.
 *  - after each change the callbacks given to SDKEnableCallback get an event record (the fields of
 *    Event.cs) and, for control commands, the new state record.
 *  - a command not modelled here answers success with no fields.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

#define FS "\x1C"
typedef void (*text_cb)(int len, const char *text);
typedef struct { char *k, *v; } kv;
typedef struct { kv *a; int n; } kvs;
typedef struct { char *kind, *id, *idkey; kvs f; } rec;  /* kind "#SESSION", "#STATE" are internal */
typedef struct { char *kind, *id, *type; unsigned char *data; int len, version; } blob;
typedef struct { char *s; size_t n, cap; } sb;

static pthread_mutex_t mx = PTHREAD_MUTEX_INITIALIZER;
static rec **recs; static int nrec;           /* pointers, so a rec* stays valid */
static blob *blobs; static int nblob;
static kvs seq, config;                 /* next id per kind; pairs given to SDKSetConfig */
static long events, sessions;
static text_cb ev_cb, st_cb;
static sb ev_out, st_out;               /* records for the callbacks, sent once the lock is let go */

static const struct { int code; const char *name, *first, *second; } errs[] = {
    {27, "SMARTLINK_UNKNOWN_ERROR", "Unknown error", "Erreur inconnue"},
    {62, "SMARTLINK_UNKNOWN_WEB_ID", "Unknown web key", "Cle web inconnue"},
    {70, "SMARTLINK_NO_PICTURE", "No picture", "Aucune image"},
    {71, "SMARTLINK_UNKNOWN_ACCOUNT", "Unknown account", "Compte inconnu"},
};
/* Control verbs (prefix of the command) and the state they set; class NULL = any, "A|B" toggles. */
static const struct { const char *verb, *cls, *field, *value; } ctls[] = {
    {"UNLOCKTEMPO", 0, "LOCKSTATE", "UNLOCKOPERATOR"}, {"TEMPORARYUNLOCK", 0, "LOCKSTATE", "UNLOCKOPERATOR"},
    {"UNLOCK", 0, "LOCKSTATE", "UNLOCKOPERATOR"}, {"LOCK", 0, "LOCKSTATE", "LOCK"},
    {"ONETIMEACCESS", 0, "LOCKSTATE", "UNLOCKONACCESS"}, {"DISARM", 0, "ARMED", "0"}, {"ARM", 0, "ARMED", "1"},
    {"DISABLEDOORCONTACT", 0, "DOORCONTACTDISABLE", "1"},
    {"DISABLE", 0, "READERDISABLE", "1"}, {"ENABLE", 0, "READERDISABLE", "0"},
    {"SHUNTINPUTTEMPO", 0, "STATE", "SHUNTTEMPO"}, {"UNSHUNT", 0, "STATE", "NORMAL"}, {"SHUNT", 0, "STATE", "SHUNT"},
    {"SUPERVISE", 0, "SUPERVISION", "1"}, {"TOGGLEINPUTSHUNT", 0, "STATE", "SHUNT|NORMAL"},
    {"TOGGLERELAYACTIVATION", 0, "STATE", "ACTIVATEOPERATOR|DEACTIVATE"}, {"DEACTIVATE", 0, "STATE", "DEACTIVATE"},
    {"ACTIVATETEMPO", 0, "ACTIVATETEMPO", "1"}, {"ACTIVATE", 0, "STATE", "ACTIVATEOPERATOR"},
    {"RETURNSCHEDULE", "DOOR", "LOCKSTATE", "LOCK"}, {"RETURNSCHEDULE", "INPUT", "STATE", "NORMAL"},
    {"RETURNSCHEDULE", "RELAY", "STATE", "DEACTIVATE"},
};
/* What each status command returns when no control command set it yet. */
static const char *door_st[] = {"ELEVATOR", "0", "OPENSTATE", "CLOSE", "LOCKSTATE", "LOCK", "READERDISABLE", "0", "ARMED", "0", 0};
static const char *input_st[] = {"STATE", "NORMAL", "SUPERVISION", "1", "ARMED", "0", 0};
static const char *relay_st[] = {"STATE", "DEACTIVATE", "ACTIVATETEMPO", "0", "ALARMSYSTEMID", "", 0};
/* Fields that UserContext.LogOn reads from the login row, besides WEBKEY and OPERATORNAME. */
static const char *login_fields =
    "SECURITYLEVELNAME LASTLOGIN RESETPASSWORD LABELCARDINFO1 LABELCARDINFO2 LABELCARDINFO3 LABELCARDINFO4 "
    "LABELCARDINFO5 LABELCARDINFO6 LABELCARDINFO7 LABELCARDINFO8 LABELCARDINFO9 LABELCARDINFO10 CARDNUMBER1 "
    "CARDNUMBER2 CARDNUMBER3 CARDNUMBER4 CARDNUMBER5 CARDINFOTYPE1 CARDINFOTYPE2 CARDINFOTYPE3 CARDINFOTYPE4 "
    "CARDINFOTYPE5 CARDINFOTYPE6 CARDINFOTYPE7 CARDINFOTYPE8 CARDINFOTYPE9 CARDINFOTYPE10 MANDATORYCARDINFO1 "
    "MANDATORYCARDINFO2 MANDATORYCARDINFO3 MANDATORYCARDINFO4 MANDATORYCARDINFO5 MANDATORYCARDINFO6 "
    "MANDATORYCARDINFO7 MANDATORYCARDINFO8 MANDATORYCARDINFO9 MANDATORYCARDINFO10 OPERATOREMAIL ACCOUNTID "
    "SYSTEMID ENHANCESCHEDULE EXTENDEDSCHEDULE BADGECANBEREQUESTED FIRSTLANGUAGELABEL SECONDLANGUAGELABEL "
    "LANGUAGECODE PINLENGTH MANDATORYCARDTYPE MANDATORYCARDFILTER DEFAULTCARDFILTER DEFAULTCARDTYPE MESSAGEFILTER "
    "ALLOWCHANGEMESSAGEVIEW SIGNATUREPENWIDTH MAXWEBMESSAGES DEFAULTBADGING HIDECARDINFO1 HIDECARDINFO2 "
    "HIDECARDINFO3 HIDECARDINFO4 HIDECARDINFO5 HIDECARDINFO6 HIDECARDINFO7 HIDECARDINFO8 HIDECARDINFO9 "
    "HIDECARDINFO10 HIDECARDVALIDATION HIDESUPERVISOR HIDEPIN HIDEPINCONTENT HIDEUSAGE HIDECOMMENT "
    "HIDEMISCELLANEOUS HIDECARDTYPE HIDEBADGING HIDEPICTURE HIDESIGNATURE HIDEVIEWACCESS HIDEVIEWLAST "
    "HIDECARDFILTER SCHEDULERIGHT ACCESSLEVELRIGHT CARDRIGHT DEVICECONTROLLERRIGHT DEVICEDOORRIGHT "
    "DEVICEINPUTRIGHT DEVICEOUTPUTRIGHT DEVICERELAYRIGHT DEVICESITERIGHT HOLIDAYRIGHT CUSTOMIZATIONRIGHT "
    "CSVIMPORTRIGHT SWITCHACCOUNTRIGHT REPORTRIGHT URLRIGHT DOOROPERATIONRIGHT ELEVATOROPERATIONRIGHT "
    "RELAYOPERATIONRIGHT INPUTOPERATIONRIGHT";

/* ---- small helpers ---- */
static char *dup(const char *s) { return strdup(s ? s : ""); }
static char *upper(char *s) { for (char *p = s; *p; p++) *p = (char)toupper((unsigned char)*p); return s; }
static int starts(const char *s, const char *p) { return strncmp(s, p, strlen(p)) == 0; }
static int ends(const char *s, const char *p) { size_t a = strlen(s), b = strlen(p); return a >= b && !strcmp(s + a - b, p); }
static const char *get(const kvs *m, const char *k)
{ for (int i = 0; i < m->n; i++) if (!strcasecmp(m->a[i].k, k)) return m->a[i].v; return NULL; }
static const char *or(const char *a, const char *b) { return a ? a : b; }
static void add(kvs *m, const char *k, const char *v)
{ m->a = realloc(m->a, sizeof(kv) * (m->n + 1)); m->a[m->n].k = upper(dup(k)); m->a[m->n++].v = dup(v); }
static void del(kvs *m, const char *k)
{
    int j = 0;
    for (int i = 0; i < m->n; i++)
        if (strcasecmp(m->a[i].k, k)) m->a[j++] = m->a[i]; else { free(m->a[i].k); free(m->a[i].v); }
    m->n = j;
}
static void put(kvs *m, const char *k, const char *v) { del(m, k); add(m, k, v); }
static void clear(kvs *m) { for (int i = 0; i < m->n; i++) { free(m->a[i].k); free(m->a[i].v); } m->n = 0; }
static void sb_cat(sb *b, const char *s, size_t n)
{
    if (b->n + n + 1 > b->cap) { b->cap = (b->n + n + 1) * 2; b->s = realloc(b->s, b->cap); }
    memcpy(b->s + b->n, s, n); b->n += n; b->s[b->n] = 0;
}
static void pair(sb *b, const char *k, const char *v)   /* appends KEY=VALUE, FS between pairs */
{ if (b->n) sb_cat(b, FS, 1); sb_cat(b, k, strlen(k)); sb_cat(b, "=", 1); sb_cat(b, v ? v : "", strlen(v ? v : "")); }
static void parse(const char *frame, kvs *m)
{
    char *s = dup(frame), *save = NULL;
    for (char *f = strtok_r(s, "\x02\x03\x1C", &save); f; f = strtok_r(NULL, "\x02\x03\x1C", &save)) {
        char *eq = strchr(f, '=');
        if (!eq || eq == f) continue;
        *eq = 0; add(m, f, eq + 1);
    }
    free(s);
}
static int meta(const char *k) { return !strcmp(k, "WEBKEY") || !strcmp(k, "COMMAND") || !strcmp(k, "SOURCEID"); }
static const char *first_id(const kvs *q, const char **key)  /* first NAMEID pair that is not meta */
{
    for (int i = 0; i < q->n; i++)
        if (ends(q->a[i].k, "ID") && !meta(q->a[i].k) && strcmp(q->a[i].k, "COMPONENTID")) { *key = q->a[i].k; return q->a[i].v; }
    if (get(q, "PKDATA")) { *key = "PKDATA"; return get(q, "PKDATA"); }
    return NULL;
}
static void now(char *out, size_t n) { time_t t = time(NULL); strftime(out, n, "%Y-%m-%d %H:%M:%S", localtime(&t)); }

/* ---- records ---- */
static rec *find(const char *kind, const char *id)
{ for (int i = 0; i < nrec; i++) if (!strcmp(recs[i]->kind, kind) && !strcmp(recs[i]->id, id)) return recs[i]; return NULL; }
static rec *create(const char *kind, const char *id, const char *idkey)
{
    recs = realloc(recs, sizeof(rec *) * (nrec + 1));
    rec *r = recs[nrec++] = malloc(sizeof(rec));
    r->kind = dup(kind); r->id = dup(id); r->idkey = dup(idkey); r->f.a = NULL; r->f.n = 0;
    return r;
}
static void drop(rec *r)
{
    for (int i = 0; i < nrec; i++)          /* keeps the others in the order they were made */
        if (recs[i] == r) { memmove(&recs[i], &recs[i + 1], sizeof(rec *) * (nrec - i - 1)); nrec--; break; }
    clear(&r->f); free(r->f.a); free(r->kind); free(r->id); free(r->idkey); free(r);
}
static char *next_id(const char *kind)
{
    static char buf[24];
    snprintf(buf, sizeof buf, "%ld", atol(or(get(&seq, kind), "0")) + 1);
    put(&seq, kind, buf);
    return buf;
}
/* Copies the data pairs of a request into a record: replace = the sent pairs become the record. */
static void store(rec *r, const kvs *q, const char *idkey, int replace)
{
    if (replace) clear(&r->f);
    else for (int i = 0; i < q->n; i++) del(&r->f, q->a[i].k);
    for (int i = 0; i < q->n; i++) {
        const char *k = q->a[i].k;
        if (!meta(k) && strcmp(k, "PKDATA") && strcmp(k, idkey) && strcmp(k, r->idkey)) add(&r->f, k, q->a[i].v);
    }
}
static void emit(sb *b, const rec *r, const kvs *q)
{
    if (strcmp(r->idkey, "-")) { pair(b, r->idkey, r->id); pair(b, "PKDATA", r->id); }
    for (int i = 0; i < r->f.n; i++) pair(b, r->f.a[i].k, r->f.a[i].v);
    const char *ext = get(q, "EXTENDEDFIELD");
    if (ext && *ext) {                 /* EXTENDEDFIELD=v1<TAB>v2 for the tab/comma separated names asked */
        sb v = {0}; char *names = dup(ext), *save = NULL; int n = 0;
        for (char *f = strtok_r(names, "\t,", &save); f; f = strtok_r(NULL, "\t,", &save), n++) {
            if (n) sb_cat(&v, "\t", 1);
            const char *x = or(get(&r->f, f), !strcasecmp(f, r->idkey) || !strcasecmp(f, "PKDATA") ? r->id : "");
            sb_cat(&v, x, strlen(x));
        }
        pair(b, "EXTENDEDFIELD", v.s ? v.s : ""); free(v.s); free(names);
    }
}
static int matches(const rec *r, const kvs *q)   /* LISTOWNER on the site; LISTFILTER on LISTINDEX (or any field) */
{
    const char *flt = get(q, "LISTFILTER"), *idx = get(q, "LISTINDEX"), *type = get(q, "LISTFILTERTYPE"), *own = get(q, "LISTOWNER");
    if (own && *own && strcmp(own, or(get(&r->f, "SITEID"), or(get(&r->f, "GATEWAYSITEID"), "0")))) return 0;
    if (!flt || !*flt) return 1;
    for (int i = 0; i < r->f.n; i++) {
        if (idx && *idx && strcasecmp(r->f.a[i].k, idx)) continue;
        const char *v = r->f.a[i].v;
        if (type && !strcmp(type, "0") ? !strncasecmp(v, flt, strlen(flt)) : strcasestr(v, flt) != NULL) return 1;
    }
    return 0;
}
static void list(sb *b, const char *kind, const kvs *q)
{
    long max = atol(or(get(q, "LISTNUMBERTOREAD"), "0")), n = 0;
    for (int i = 0; i < nrec && (max <= 0 || n < max); i++)
        if (!strcmp(recs[i]->kind, kind) && matches(recs[i], q)) {
            emit(b, recs[i], q);
            if (!get(&recs[i]->f, "DESCRIPTION")) pair(b, "DESCRIPTION", or(get(&recs[i]->f, "PRIMARYNAME"), ""));
            n++;
        }
}
/* Record a command addresses: idkey is NAMEID for kind NAME if sent, else the first ...ID sent; with
 * prefix set, a record of a shorter kind whose own ...ID was sent also answers (GETCARDINFO, CARDID). */
static rec *resolve(const char *kind, const kvs *q, int prefix, char idkey[128], const char **id)
{
    const char *k;
    snprintf(idkey, 128, "%sID", kind);
    if (!(*id = get(q, idkey)) && (*id = first_id(q, &k))) snprintf(idkey, 128, "%s", k);
    rec *r = *id ? find(kind, *id) : NULL;
    for (int l = (int)strlen(kind) - 1; prefix && !r && *id && l > 1; l--) {
        char pre[120], key[128];
        snprintf(pre, sizeof pre, "%.*s", l, kind); snprintf(key, sizeof key, "%sID", pre);
        const char *v = get(q, key);
        if (v && (r = find(pre, v))) { snprintf(idkey, 128, "%s", key); *id = v; }
    }
    return r;
}
static int count(const kvs *q, const char *k) { int n = 0; for (int i = 0; i < q->n; i++) n += !strcmp(q->a[i].k, k); return n; }

/* ---- blobs (pictures) ---- */
static blob *bfind(const char *kind, const char *id)
{ for (int i = 0; i < nblob; i++) if (!strcmp(blobs[i].kind, kind) && !strcmp(blobs[i].id, id)) return &blobs[i]; return NULL; }
static void bstore(const char *kind, const char *id, const char *type, const unsigned char *data, int len)
{
    blob *b = bfind(kind, id);
    if (!b) { blobs = realloc(blobs, sizeof(blob) * (nblob + 1)); b = &blobs[nblob++]; memset(b, 0, sizeof *b);
              b->kind = dup(kind); b->id = dup(id); }
    free(b->type); free(b->data);
    b->type = dup(type); b->data = malloc(len > 0 ? len : 1); if (len > 0) memcpy(b->data, data, len);
    b->len = len; b->version++;
}

/* ---- sessions and events ---- */
static rec *session(const kvs *q) { const char *k = get(q, "WEBKEY"); return k && *k ? find("#SESSION", k) : NULL; }
static void event(const char *cmd, const char *kind, const char *id, const rec *r, const rec *s)
{
    char t[32], n[24], uuid[40];
    now(t, sizeof t); snprintf(n, sizeof n, "%ld", ++events);
    snprintf(uuid, sizeof uuid, "%08lx-%04x-4%03x-8%03x-%012lx", (long)time(NULL) & 0xffffffffL,
             (unsigned)(events >> 16) & 0xffff, (unsigned)events & 0xfff, (unsigned)rand() & 0xfff, (long)events);
    sb tmp = {0};
    pair(&tmp, "UUID", uuid); pair(&tmp, "ENUM", n); pair(&tmp, "DT", t); pair(&tmp, "ETXT", cmd);
    pair(&tmp, "P1TXT", r ? or(get(&r->f, "DESCRIPTION"), or(get(&r->f, "NAME"), "")) : "");
    pair(&tmp, "P1OBJ", kind); pair(&tmp, "P1ID", id ? id : "");
    pair(&tmp, "P2TXT", s ? or(get(&s->f, "OPERATORNAME"), "") : ""); pair(&tmp, "P2OBJ", "OPERATOR");
    pair(&tmp, "P2ID", s ? or(get(&s->f, "OPERATORID"), "") : ""); pair(&tmp, "SRC", "0");
    if (ev_out.n) sb_cat(&ev_out, "\n", 1);   /* one record per line when several wait */
    sb_cat(&ev_out, tmp.s, tmp.n); free(tmp.s);
    rec *e = create("#EVENT", n, "-"), *old;   /* the log GETEVENTS reads, the last 500 kept */
    char what[160]; snprintf(what, sizeof what, "%s %s", kind, id ? id : "");
    add(&e->f, "EVENTDATE", t); add(&e->f, "EVENTDESCRIPTION", cmd);
    add(&e->f, "EVENTFIRSTELEMENT", r ? or(get(&r->f, "DESCRIPTION"), or(get(&r->f, "PRIMARYNAME"), what)) : what);
    add(&e->f, "EVENTSECONDELEMENT", s ? or(get(&s->f, "OPERATORNAME"), "") : "");
    snprintf(n, sizeof n, "%ld", events - 500);
    if ((old = find("#EVENT", n))) drop(old);
}
/* GETEVENTS: the events logged since the session's previous GETEVENTS (or its login). */
static void events_since(rec *s, sb *out)
{
    long last = atol(or(get(&s->f, "LASTEVENT"), "0"));
    for (int i = 0; i < nrec; i++)
        if (!strcmp(recs[i]->kind, "#EVENT") && atol(recs[i]->id) > last) emit(out, recs[i], &(kvs){0});
    char n[24]; snprintf(n, sizeof n, "%ld", events);
    put(&s->f, "LASTEVENT", n);
}
static int login(const kvs *q, sb *out)
{
    const char *user = or(get(q, "USERNAME"), or(get(q, "LOGINNAME"), or(get(q, "OPERATOR"), or(get(q, "USER"), ""))));
    rec *op = NULL;                     /* operator known from an earlier login or ADDOPERATOR */
    for (int i = 0; i < nrec && !op; i++)
        if (!strcmp(recs[i]->kind, "OPERATOR") && !strcasecmp(or(get(&recs[i]->f, "USERNAME"), ""), user)) op = recs[i];
    if (!op) { op = create("OPERATOR", next_id("OPERATOR"), "OPERATORID"); add(&op->f, "USERNAME", user); }
    char key[48], t[32];
    snprintf(key, sizeof key, "%08lX%08lX", (long)time(NULL) & 0xffffffffL, ++sessions * 2654435761UL & 0xffffffffUL);
    rec *s = create("#SESSION", key, "-");
    const char *name = or(get(q, "OPERATORNAME"), or(get(&op->f, "OPERATORNAME"), user));
    pair(out, "WEBKEY", key); pair(out, "OPERATORNAME", name);
    add(&s->f, "OPERATORNAME", name); add(&s->f, "OPERATORID", op->id);
    snprintf(t, sizeof t, "%ld", events); add(&s->f, "LASTEVENT", t);
    char *names = dup(login_fields), *save = NULL;
    for (char *f = strtok_r(names, " ", &save); f; f = strtok_r(NULL, " ", &save))
        pair(out, f, or(get(q, f), or(get(&op->f, f), "")));
    free(names);
    now(t, sizeof t); put(&op->f, "LASTLOGIN", t);
    event("LOGIN", "OPERATOR", op->id, op, s);
    return 0;
}
static void error_text(int code, sb *out)
{
    char num[16]; snprintf(num, sizeof num, "Error %d", code);
    for (size_t i = 0; i < sizeof errs / sizeof *errs; i++)
        if (errs[i].code == code) {
            pair(out, "ERRORSMARTLINKCODE", errs[i].name); pair(out, "FIRSTLANGUAGEERRORDESCRIPTION", errs[i].first);
            pair(out, "SECONDLANGUAGEERRORDESCRIPTION", errs[i].second); pair(out, "ERRORVISIBLE", "1");
            return;
        }
    pair(out, "ERRORSMARTLINKCODE", num); pair(out, "FIRSTLANGUAGEERRORDESCRIPTION", num);
    pair(out, "SECONDLANGUAGEERRORDESCRIPTION", num); pair(out, "ERRORVISIBLE", "1");
}
static const char *english(int code)
{ for (size_t i = 0; i < sizeof errs / sizeof *errs; i++) if (errs[i].code == code) return errs[i].first; return NULL; }

/* Control and status: state kept per class (DOOR, INPUT, RELAY) and id in "#STATE<class>" records. */
static const char *cls_of(const char *target)
{ return strstr(target, "INPUT") ? "INPUT" : strstr(target, "RELAY") ? "RELAY" : "DOOR"; }
static void status(const char *cls, const char *id, sb *out)
{
    char sk[32], ek[32], ik[32]; snprintf(sk, sizeof sk, "#STATE%s", cls);
    snprintf(ek, sizeof ek, "%sEXIST", cls); snprintf(ik, sizeof ik, "%sID", cls);
    rec *st = find(sk, id), *r = find(cls, id);
    const char **d = !strcmp(cls, "DOOR") ? door_st : !strcmp(cls, "INPUT") ? input_st : relay_st;
    pair(out, ik, id); pair(out, ek, st || r ? "1" : "0");
    for (; *d; d += 2) pair(out, d[0], or(st ? get(&st->f, d[0]) : NULL, or(r ? get(&r->f, d[0]) : NULL, d[1])));
}
static int control(const char *cmd, const kvs *q, const rec *s)
{
    for (size_t i = 0; i < sizeof ctls / sizeof *ctls; i++) {
        if (!starts(cmd, ctls[i].verb)) continue;
        const char *cls = cls_of(cmd), *key, *id = first_id(q, &key);
        if (ctls[i].cls && strcmp(ctls[i].cls, cls)) continue;
        char sk[32]; snprintf(sk, sizeof sk, "#STATE%s", cls);
        rec *st = find(sk, id ? id : "0");
        if (!st) st = create(sk, id ? id : "0", "-");
        char val[64]; snprintf(val, sizeof val, "%s", ctls[i].value);
        char *bar = strchr(val, '|');
        if (bar) { *bar = 0; if (!strcmp(or(get(&st->f, ctls[i].field), ""), val)) memmove(val, bar + 1, strlen(bar + 1) + 1); }
        put(&st->f, ctls[i].field, val);
        if (strstr(cmd, "ELEVATOR") || strstr(cmd, "FLOOR")) put(&st->f, "ELEVATOR", "1");
        if (!strcmp(ctls[i].field, "STATE") && !strcmp(cls, "RELAY")) put(&st->f, "ACTIVATETEMPO", starts(cmd, "ACTIVATETEMPO") ? "1" : "0");
        event(cmd, cls, st->id, find(cls, st->id), s);
        sb tmp = {0}; status(cls, st->id, &tmp);
        if (st_out.n) sb_cat(&st_out, "\n", 1);
        sb_cat(&st_out, tmp.s, tmp.n); free(tmp.s);
        return 1;
    }
    return 0;
}

/* GETDVRCAMERADETAILS (DVRID; 0 = every DVR) and GETALLDVRCAMERADETAILS (BRAND): each DVR's pairs,
 * then for each CAMERA record holding its DVRID, CAMERAID and the camera's other pairs. */
static void details(const kvs *q, sb *b)
{
    const char *dvr = get(q, "DVRID"), *brand = get(q, "BRAND");
    for (int i = 0; i < nrec; i++) {
        const rec *d = recs[i];
        if (strcmp(d->kind, "DVR") || (dvr && strcmp(dvr, "0") && strcmp(dvr, d->id))) continue;
        if (brand && *brand && strcasecmp(or(get(&d->f, "BRAND"), ""), brand)) continue;
        pair(b, "DVRID", d->id);
        for (int k = 0; k < d->f.n; k++) pair(b, d->f.a[k].k, d->f.a[k].v);
        for (int j = 0; j < nrec; j++) {
            const rec *c = recs[j];
            if (strcmp(c->kind, "CAMERA") || strcmp(or(get(&c->f, "DVRID"), ""), d->id)) continue;
            pair(b, "CAMERAID", c->id);
            for (int k = 0; k < c->f.n; k++) if (strcmp(c->f.a[k].k, "DVRID")) pair(b, c->f.a[k].k, c->f.a[k].v);
        }
    }
}

/* One command; `in`/`inlen` carry picture bytes for SET...PICTURE commands, `bin` gets bytes to return. */
static int handle(const char *frame, const unsigned char *in, int inlen, sb *out, blob **bin)
{
    kvs q = {0};
    parse(frame, &q);
    char *cmd = upper(dup(get(&q, "COMMAND"))), kind[128], idkey[128];
    const char *id, *k;
    rec *s = session(&q), *r;
    blob *b;
    int code = 0;
    if (!*cmd) code = 27;
    else if (!strcmp(cmd, "GETFRIENDLYERRORCODETEXT")) error_text(atoi(or(get(&q, "ERRORSMARTLINKCODE"), "0")), out);
    else if ((starts(cmd, "LOGIN") || ends(cmd, "LOGIN")) && !starts(cmd, "GET")) code = login(&q, out);
    else if (!strcmp(cmd, "ISMAC")) pair(out, "ISMAC", or(get(&config, "ISMAC"), "NO"));
    else if (!s) code = 62;
    else if (starts(cmd, "LOGOUT") || ends(cmd, "LOGOUT")) { event(cmd, "OPERATOR", get(&s->f, "OPERATORID"), NULL, s); drop(s); }
    else if (ends(cmd, "STATUS") && (id = first_id(&q, &k))) status(cls_of(cmd), id, out);
    else if (control(cmd, &q, s)) ;
    else if (starts(cmd, "ADD")) {                     /* ADD<KIND>, ADDMODIFY<KIND> */
        int upsert = starts(cmd, "ADDMODIFY");
        snprintf(kind, sizeof kind, "%s", cmd + (upsert ? 9 : 3));
        snprintf(idkey, sizeof idkey, "%sID", kind);
        r = upsert && get(&q, idkey) ? find(kind, get(&q, idkey)) : NULL;
        if (!r) r = create(kind, next_id(kind), idkey);
        store(r, &q, idkey, 0);
        emit(out, r, &q);
        event(cmd, kind, r->id, r, s);
    }
    else if (starts(cmd, "MODIFY") || starts(cmd, "SET")) {
        int set = starts(cmd, "SET");
        snprintf(kind, sizeof kind, "%s", cmd + (set ? 3 : 6));
        r = resolve(kind, &q, !set, idkey, &id);
        if (id && count(&q, idkey) > 1) { id = NULL; r = NULL; }   /* a table (SETCARDINFOLABEL): one record */
        if (get(&q, "PICTURELENGTH") && in) {               /* SETGRAPHICBACKGROUND with its bytes */
            int n = atoi(get(&q, "PICTURELENGTH"));
            bstore(kind, id ? id : "0", or(get(&q, "PICTURETYPE"), ""), in, n < inlen ? n : inlen);
            event(cmd, kind, id, NULL, s);
        } else {
            if (!r && !(r = find(kind, id ? id : "0"))) r = create(kind, id ? id : "0", id ? idkey : "-");
            store(r, &q, id ? idkey : "-", set);
            event(cmd, r->kind, r->id, r, s);
            if (!set) emit(out, r, &q);                     /* MODIFYCARD's caller reads CARDID back */
        }
    }
    else if (starts(cmd, "DELETE")) {
        snprintf(kind, sizeof kind, "%s", cmd + 6);
        if ((r = resolve(kind, &q, 1, idkey, &id))) {
            snprintf(kind, sizeof kind, "%s", r->kind); snprintf(idkey, sizeof idkey, "%s", r->id);
            drop(r);
            for (int i = nblob - 1; i >= 0; i--)           /* a card's picture and signature go with it */
                if (starts(blobs[i].kind, kind) && !strcmp(blobs[i].id, idkey)) {
                    free(blobs[i].kind); free(blobs[i].id); free(blobs[i].type); free(blobs[i].data); blobs[i] = blobs[--nblob];
                }
            event(cmd, kind, idkey, NULL, s);
        }
    }
    else if (starts(cmd, "GETLIST") || !strcmp(cmd, "GETFIND")) {
        const char *c = get(&q, "COMPONENTID");
        snprintf(kind, sizeof kind, "%s", c && *c ? c : cmd + 7);
        upper(kind);
        if (!strcmp(kind, "4")) strcpy(kind, "VIRTUALKEYPAD");       /* numeric ids of Constants */
        if (!strcmp(kind, "37")) strcpy(kind, "PANELCOMPONENT");
        if (!strcmp(kind, "GSISITE")) { strcpy(kind, "SITE"); del(&q, "LISTOWNER"); }   /* gateway sites: ADDSITE records */
        list(out, kind, &q);
    }
    else if (!strcmp(cmd, "GETEVENTS")) events_since(s, out);
    else if (starts(cmd, "GET") && ends(cmd, "DVRCAMERADETAILS")) details(&q, out);
    else if (starts(cmd, "GET")) {                   /* GETDISPLAY<KIND> reads the <KIND> record */
        snprintf(kind, sizeof kind, "%s", cmd + (starts(cmd, "GETDISPLAY") ? 10 : 3));
        r = resolve(kind, &q, 1, idkey, &id);
        if (!strcmp(kind, "CARDBADGE") && id && (b = bfind("CARDPICTURE", id))) {   /* front picture, back signature */
            static blob both;
            blob *back = bfind("CARDSIGNATURE", id);
            char n1[16], n2[16];
            snprintf(n1, sizeof n1, "%d", b->len); snprintf(n2, sizeof n2, "%d", back ? back->len : 0);
            pair(out, "CARDID", id); pair(out, "PICTURETYPE", b->type); pair(out, "FRONTORIENTATION", "PORTRAIT");
            pair(out, "FRONTSIZE", n1); pair(out, "BACKORIENTATION", "PORTRAIT"); pair(out, "BACKSIZE", n2);
            free(both.data);
            both.len = b->len + (back ? back->len : 0); both.data = malloc(both.len + 1);
            memcpy(both.data, b->data, b->len);
            if (back) memcpy(both.data + b->len, back->data, back->len);
            *bin = &both;
        } else if (id && (b = bfind(kind, id))) {
            char n[16], v[16];
            snprintf(n, sizeof n, "%d", b->len); snprintf(v, sizeof v, "%d", b->version);
            pair(out, idkey, id); pair(out, "PICTURETYPE", b->type); pair(out, "PICTURELENGTH", n); pair(out, "PICTUREVERSION", v);
            *bin = b;
        } else if (ends(kind, "PICTURE") || ends(kind, "SIGNATURE") || ends(kind, "BACKGROUND") || !strcmp(kind, "CARDBADGE"))
            code = 70;
        else if (r) emit(out, r, &q);
        else if (!id) list(out, kind, &q);
    }
    else if (starts(cmd, "EXECUTEDBLCLICK")) pair(out, "DBLCLICKTOBEEXECUTE", or(get(&q, "DOUBLECLICK"), "0"));
    else if (!strcmp(cmd, "SWITCHACCOUNT")) {
        id = or(get(&q, "ACCOUNTID"), "0");
        if (!(r = find("ACCOUNT", id)) && strcmp(id, "0")) code = 71;
        else { put(&s->f, "ACCOUNTID", id); if (r) emit(out, r, &q); else pair(out, "ACCOUNTID", id); event(cmd, "ACCOUNT", id, r, s); }
    }
    if (code) { out->n = 0; *bin = NULL; error_text(code, out); }
    free(cmd); clear(&q); free(q.a);
    return code;
}
/* Runs the registered callbacks outside the lock, so they may send commands themselves. */
static void flush(void)
{
    sb e = ev_out, st = st_out; text_cb ec = ev_cb, sc = st_cb;
    memset(&ev_out, 0, sizeof ev_out); memset(&st_out, 0, sizeof st_out);
    pthread_mutex_unlock(&mx);
    char *save = NULL;
    if (ec && e.s) for (char *l = strtok_r(e.s, "\n", &save); l; l = strtok_r(NULL, "\n", &save)) ec((int)strlen(l), l);
    if (sc && st.s) for (char *l = strtok_r(st.s, "\n", &save); l; l = strtok_r(NULL, "\n", &save)) sc((int)strlen(l), l);
    free(e.s); free(st.s);
}

/* Requests run once when the library is loaded, from the file that SMARTSDKDLL_SEED names (one request
 * per line, NAME=VALUE pairs separated by FS): what an administrator set up on the server beforehand,
 * such as operators and their rights (COMMAND=ADDOPERATOR, USERNAME=..., HOLIDAYRIGHT=...). */
__attribute__((constructor)) static void seed(void)
{
    const char *path = getenv("SMARTSDKDLL_SEED");
    FILE *f = path && *path ? fopen(path, "r") : NULL;
    if (!f) return;
    rec *s = create("#SESSION", "#SEED", "-");
    char line[8192], frame[8300];
    while (fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        if (!*line) continue;
        snprintf(frame, sizeof frame, "WEBKEY=#SEED" FS "%s", line);
        sb out = {0}; blob *bin = NULL;
        handle(frame, NULL, 0, &out, &bin);
        free(out.s);
    }
    fclose(f);
    drop(s);
    free(ev_out.s); free(st_out.s); memset(&ev_out, 0, sizeof ev_out); memset(&st_out, 0, sizeof st_out);
}

/* ---- exported entry points ---- */
int SDKSendData(int lenSend, const char *send, int *lenRecv, char **recv)
{
    (void)lenSend;
    sb out = {0}; blob *bin = NULL;
    pthread_mutex_lock(&mx);
    int code = handle(send ? send : "", NULL, 0, &out, &bin);
    flush();
    *recv = out.s ? out.s : dup("");
    *lenRecv = (int)out.n;
    return code;
}
int SDKFreeMemoryData(char *p) { free(p); return 0; }
int SDKSetConfig(int len, const char *input)
{
    (void)len;
    pthread_mutex_lock(&mx);
    kvs q = {0}; parse(input ? input : "", &q);
    for (int i = 0; i < q.n; i++) put(&config, q.a[i].k, q.a[i].v);
    clear(&q); free(q.a);
    pthread_mutex_unlock(&mx);
    return 0;
}
/* *text may point at the caller's buffer of textLength bytes; when it is NULL the text is allocated
 * here and must be freed with SDKFreeMemoryData. */
int SDKGetErrorCodeText(int code, int textLength, char **text)
{
    char num[32]; snprintf(num, sizeof num, "Error %d", code);
    const char *t = code == 0 ? "Success" : or(english(code), num);
    if (!text) return 27;
    if (*text && textLength > 0) snprintf(*text, (size_t)textLength, "%s", t);
    else *text = dup(t);
    return 0;
}
/* lenRecv: in = size of buf, out = bytes written; reply = header pairs, ETX, then any bytes. For a
 * SET...(PICTURELENGTH=n) command the first n bytes of buf are the picture sent. */
int SDKSendDataArrayStatic(int lenSend, const char *send, int *lenRecv, unsigned char *buf)
{
    (void)lenSend;
    sb out = {0}; blob *bin = NULL;
    pthread_mutex_lock(&mx);
    int code = handle(send ? send : "", buf, *lenRecv, &out, &bin);
    int need = (int)out.n + 1 + (bin ? bin->len : 0);
    if (need > *lenRecv) { if (!code) code = 27; *lenRecv = need; }
    else {
        memcpy(buf, out.s ? out.s : "", out.n); buf[out.n] = 0x03;
        if (bin) memcpy(buf + out.n + 1, bin->data, bin->len);
        *lenRecv = need;
    }
    flush();
    free(out.s);
    return code;
}
static int picture(const char *webkey, const char *kind, const char *id, const char *type, int len, const unsigned char *buf)
{
    pthread_mutex_lock(&mx);
    rec *s = webkey && *webkey ? find("#SESSION", webkey) : NULL;
    if (s) { bstore(kind, id, type, buf, len); event(kind, kind, id, NULL, s); }
    flush();
    return s ? 0 : 62;
}
int SDKSetCardPicture(const char *webkey, int card, const char *type, int len, const unsigned char *buf)
{ char id[16]; snprintf(id, sizeof id, "%d", card); return picture(webkey, "CARDPICTURE", id, type, len, buf); }
int SDKSetCardSignature(const char *webkey, int card, const char *type, int len, const unsigned char *buf)
{ char id[16]; snprintf(id, sizeof id, "%d", card); return picture(webkey, "CARDSIGNATURE", id, type, len, buf); }
int WebAddCommissioningPicture(const char *webkey, int component, int reference, const char *type, int len, const unsigned char *buf)
{ char id[32]; snprintf(id, sizeof id, "%d", component); (void)reference;
  return picture(webkey, "COMMISSIONINGPICTURE", id, type, len, buf); }
void SDKEnableCallback(int len, const char *input, text_cb ev, text_cb st)
{ (void)len; (void)input; pthread_mutex_lock(&mx); ev_cb = ev; st_cb = st; pthread_mutex_unlock(&mx); }
void SDKDisableCallback(void) { pthread_mutex_lock(&mx); ev_cb = st_cb = NULL; pthread_mutex_unlock(&mx); }
