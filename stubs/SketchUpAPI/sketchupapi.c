/* Stand-in for the native SketchUp model library (SketchUpAPI.dll) that 022_Brimeto's SkpLib wrappers call through
   P/Invoke. It keeps a model in memory (layers, component definitions and instances, edges, guide points, groups read
   from its file, attribute dictionaries of doubles) and saves and loads it as a plain text file of its own ("SKPSTANDIN 1", one record a line);
   it reads and writes no real .skp file. Only the entry points the part calls are here. Results follow the part's
   SkpResult numbering (0 success). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

enum { OK = 0, NULL_IN = 1, INVALID_IN = 2, NULL_OUT = 3, GENERIC = 6, SERIALIZATION = 7, NO_DATA = 10, MODEL_INVALID = 13 };
enum { LOAD_SUCCESS = 0, LOAD_ERROR = 2 };
enum { K_LAYER = 1, K_EDGE, K_GUIDE, K_INST, K_DEF, K_ENTITIES, K_DICT, K_VALUE, K_MODEL, K_STRING, K_VERTEX, K_GROUP };

typedef struct { void **v; unsigned n, cap; } vec;
static void push(vec *a, void *p)
{
    if (a->n == a->cap) { a->cap = a->cap ? a->cap * 2 : 8; a->v = realloc(a->v, a->cap * sizeof(void *)); }
    a->v[a->n++] = p;
}
static int indexof(vec *a, void *p) { for (unsigned i = 0; i < a->n; i++) if (a->v[i] == p) return (int)i; return -1; }

typedef struct { int kind; char *text; } sustring;
typedef struct { int kind; char *name; int visible; } layer;
/* Drawing elements start alike: kind, layer, hidden. */
typedef struct { int kind; layer *layer; int hidden; } element;
typedef struct { int kind; double p[3]; } vertex;
typedef struct { int kind; layer *layer; int hidden; vertex start, end; unsigned char rgba[4]; } edge;
typedef struct { int kind; layer *layer; int hidden; double p[3]; } guide;
struct model;
typedef struct { int kind; struct model *model; vec edges, guides, instances, groups; } entities;
typedef struct { int kind; char *name; entities ents; } definition;
typedef struct { int kind; layer *layer; int hidden; definition *def; char *name; double m[16]; } instance;
typedef struct { int kind; layer *layer; int hidden; char *name; double m[16]; entities ents; } group;
typedef struct { int kind; int type; double d; } value;
typedef struct { int kind; char *name; vec keys, values; } dictionary;
typedef struct model { int kind; entities root; vec layers, defs, dicts; } model;

static char *dup(const char *s) { return strdup(s ? s : ""); }
static void setname(char **slot, const char *s) { free(*slot); *slot = dup(s); }
static void identity(double *m) { memset(m, 0, 16 * sizeof(double)); m[0] = m[5] = m[10] = m[15] = 1.0; }

static model *newmodel(void)
{
    model *m = calloc(1, sizeof(model));
    m->kind = K_MODEL;
    m->root.kind = K_ENTITIES;
    m->root.model = m;
    layer *l = calloc(1, sizeof(layer));
    l->kind = K_LAYER; l->name = dup("Layer0"); l->visible = 1;
    push(&m->layers, l);
    return m;
}

static layer *defaultlayer(entities *e) { return e->model && e->model->layers.n ? e->model->layers.v[0] : NULL; }

static void place(entities *e, element *el)
{
    if (!el->layer) el->layer = defaultlayer(e);
}

/* --- API lifetime ---------------------------------------------------------------------------------------------- */
static int initialized;
int SUInitialize(void) { initialized++; return OK; }
int SUTerminate(void) { if (initialized > 0) initialized--; return OK; }

/* --- strings ---------------------------------------------------------------------------------------------------- */
int SUStringCreate(sustring **out)
{
    if (!out) return NULL_OUT;
    *out = calloc(1, sizeof(sustring));
    (*out)->kind = K_STRING; (*out)->text = dup("");
    return OK;
}
int SUStringRelease(sustring **s)
{
    if (!s || !*s) return NULL_IN;
    free((*s)->text); free(*s); *s = NULL;
    return OK;
}
/* UTF-8 to UTF-16 code units; returns how many units the text takes (writes at most max into out when out is given). */
static unsigned utf16(const char *s, uint16_t *out, unsigned max)
{
    const unsigned char *p = (const unsigned char *)s;
    unsigned n = 0;
    while (*p)
    {
        uint32_t c = *p++;
        if (c >= 0xF0) { c = (c & 7) << 18; c |= (*p++ & 0x3F) << 12; c |= (*p++ & 0x3F) << 6; c |= (*p++ & 0x3F); }
        else if (c >= 0xE0) { c = (c & 15) << 12; c |= (*p++ & 0x3F) << 6; c |= (*p++ & 0x3F); }
        else if (c >= 0xC0) { c = (c & 31) << 6; c |= (*p++ & 0x3F); }
        if (c >= 0x10000)
        {
            c -= 0x10000;
            if (out && n < max) { out[n] = (uint16_t)(0xD800 + (c >> 10)); }
            n++;
            if (out && n < max) { out[n] = (uint16_t)(0xDC00 + (c & 0x3FF)); }
            n++;
        }
        else { if (out && n < max) out[n] = (uint16_t)c; n++; }
    }
    return n;
}
int SUStringGetUTF16Length(sustring *s, unsigned *length)
{
    if (!s) return NULL_IN;
    if (!length) return NULL_OUT;
    *length = utf16(s->text, NULL, 0);
    return OK;
}
int SUStringGetUTF16(sustring *s, unsigned capacity, uint16_t *out, unsigned *written)
{
    if (!s) return NULL_IN;
    if (!out || !written || capacity == 0) return NULL_OUT;
    unsigned n = utf16(s->text, out, capacity - 1);
    if (n > capacity - 1) n = capacity - 1;
    out[n] = 0;
    *written = n;
    return OK;
}
static int getname(const char *name, sustring **out)
{
    if (!out || !*out) return NULL_OUT;
    setname(&(*out)->text, name);
    return OK;
}

/* --- layers ----------------------------------------------------------------------------------------------------- */
int SULayerCreate(layer **out)
{
    if (!out) return NULL_OUT;
    *out = calloc(1, sizeof(layer));
    (*out)->kind = K_LAYER; (*out)->name = dup(""); (*out)->visible = 1;
    return OK;
}
int SULayerSetName(layer *l, const char *name) { if (!l || !name) return NULL_IN; setname(&l->name, name); return OK; }
int SULayerGetName(layer *l, sustring **name) { if (!l) return NULL_IN; return getname(l->name, name); }

/* --- drawing elements ------------------------------------------------------------------------------------------- */
static int drawable(void *p) { int k = p ? *(int *)p : 0; return k == K_EDGE || k == K_GUIDE || k == K_INST || k == K_GROUP; }
void *SUEdgeToDrawingElement(void *e) { return e; }
void *SUComponentInstanceToDrawingElement(void *i) { return i; }
void *SUGuidePointToDrawingElement(void *g) { return g; }
void *SUGroupToDrawingElement(void *g) { return g; }
int SUDrawingElementSetLayer(element *e, layer *l) { if (!drawable(e) || !l) return NULL_IN; e->layer = l; return OK; }
int SUDrawingElementGetLayer(element *e, layer **out)
{
    if (!drawable(e)) return NULL_IN;
    if (!out) return NULL_OUT;
    if (!e->layer) return NO_DATA;
    *out = e->layer;
    return OK;
}
int SUDrawingElementSetHidden(element *e, int hidden) { if (!drawable(e)) return NULL_IN; e->hidden = hidden != 0; return OK; }
int SUDrawingElementGetHidden(element *e, int *hidden) { if (!drawable(e)) return NULL_IN; if (!hidden) return NULL_OUT; *hidden = e->hidden; return OK; }

/* --- edges, vertices, guide points ------------------------------------------------------------------------------ */
int SUEdgeCreate(edge **out, const double *start, const double *end)
{
    if (!out) return NULL_OUT;
    if (!start || !end) return NULL_IN;
    edge *e = calloc(1, sizeof(edge));
    e->kind = K_EDGE;
    e->start.kind = e->end.kind = K_VERTEX;
    memcpy(e->start.p, start, sizeof e->start.p);
    memcpy(e->end.p, end, sizeof e->end.p);
    e->rgba[3] = 255;
    *out = e;
    return OK;
}
int SUEdgeGetColor(edge *e, unsigned char *rgba) { if (!e || e->kind != K_EDGE) return NULL_IN; if (!rgba) return NULL_OUT; memcpy(rgba, e->rgba, 4); return OK; }
int SUEdgeSetColor(edge *e, const unsigned char *rgba) { if (!e || e->kind != K_EDGE || !rgba) return NULL_IN; memcpy(e->rgba, rgba, 4); return OK; }
int SUEdgeGetStartVertex(edge *e, vertex **v) { if (!e || e->kind != K_EDGE) return NULL_IN; if (!v) return NULL_OUT; *v = &e->start; return OK; }
int SUEdgeGetEndVertex(edge *e, vertex **v) { if (!e || e->kind != K_EDGE) return NULL_IN; if (!v) return NULL_OUT; *v = &e->end; return OK; }
int SUVertexGetPosition(vertex *v, double *p) { if (!v || v->kind != K_VERTEX) return NULL_IN; if (!p) return NULL_OUT; memcpy(p, v->p, sizeof v->p); return OK; }
int SUGuidePointGetPosition(guide *g, double *p) { if (!g || g->kind != K_GUIDE) return NULL_IN; if (!p) return NULL_OUT; memcpy(p, g->p, sizeof g->p); return OK; }

/* --- component definitions and instances ------------------------------------------------------------------------ */
static definition *newdefinition(const char *name)
{
    definition *d = calloc(1, sizeof(definition));
    d->kind = K_DEF; d->name = dup(name); d->ents.kind = K_ENTITIES;
    return d;
}
int SUComponentDefinitionCreate(definition **out) { if (!out) return NULL_OUT; *out = newdefinition(""); return OK; }
int SUComponentDefinitionSetName(definition *d, const char *name) { if (!d || d->kind != K_DEF || !name) return NULL_IN; setname(&d->name, name); return OK; }
int SUComponentDefinitionGetName(definition *d, sustring **name) { if (!d || d->kind != K_DEF) return NULL_IN; return getname(d->name, name); }
int SUComponentDefinitionGetEntities(definition *d, entities **out) { if (!d || d->kind != K_DEF) return NULL_IN; if (!out) return NULL_OUT; *out = &d->ents; return OK; }
int SUComponentDefinitionCreateInstance(definition *d, instance **out)
{
    if (!d || d->kind != K_DEF) return NULL_IN;
    if (!out) return NULL_OUT;
    instance *i = calloc(1, sizeof(instance));
    i->kind = K_INST; i->def = d; i->name = dup("");
    identity(i->m);
    *out = i;
    return OK;
}
int SUComponentInstanceSetName(instance *i, const char *name) { if (!i || i->kind != K_INST || !name) return NULL_IN; setname(&i->name, name); return OK; }
int SUComponentInstanceGetName(instance *i, sustring **name) { if (!i || i->kind != K_INST) return NULL_IN; return getname(i->name, name); }
int SUComponentInstanceSetTransform(instance *i, const double *m) { if (!i || i->kind != K_INST || !m) return NULL_IN; memcpy(i->m, m, sizeof i->m); return OK; }
int SUComponentInstanceGetTransform(instance *i, double *m) { if (!i || i->kind != K_INST) return NULL_IN; if (!m) return NULL_OUT; memcpy(m, i->m, sizeof i->m); return OK; }
int SUComponentInstanceGetDefinition(instance *i, definition **d) { if (!i || i->kind != K_INST) return NULL_IN; if (!d) return NULL_OUT; *d = i->def; return OK; }

/* --- groups ----------------------------------------------------------------------------------------------------- */
int SUGroupGetName(group *g, sustring **name) { if (!g || g->kind != K_GROUP) return NULL_IN; return getname(g->name, name); }
int SUGroupGetTransform(group *g, double *m) { if (!g || g->kind != K_GROUP) return NULL_IN; if (!m) return NULL_OUT; memcpy(m, g->m, sizeof g->m); return OK; }
int SUGroupGetEntities(group *g, entities **out) { if (!g || g->kind != K_GROUP) return NULL_IN; if (!out) return NULL_OUT; *out = &g->ents; return OK; }

/* --- entities --------------------------------------------------------------------------------------------------- */
static int isentities(entities *e) { return e && e->kind == K_ENTITIES; }
int SUEntitiesAddEdges(entities *e, unsigned n, edge **edges)
{
    if (!isentities(e) || (n && !edges)) return NULL_IN;
    for (unsigned k = 0; k < n; k++) { place(e, (element *)edges[k]); push(&e->edges, edges[k]); }
    return OK;
}
int SUEntitiesAddGuidePoints(entities *e, unsigned n, guide **points)
{
    if (!isentities(e) || (n && !points)) return NULL_IN;
    for (unsigned k = 0; k < n; k++) { place(e, (element *)points[k]); push(&e->guides, points[k]); }
    return OK;
}
/* The instance joins the collection; the name string given is not read (the wrapper names the instance after). */
int SUEntitiesAddInstance(entities *e, instance *i, sustring **name)
{
    if (!isentities(e) || !i || i->kind != K_INST) return NULL_IN;
    place(e, (element *)i);
    push(&e->instances, i);
    if (e->model && indexof(&e->model->defs, i->def) < 0)
    {
        push(&e->model->defs, i->def);
        i->def->ents.model = e->model;
    }
    return OK;
}
static int getarray(vec *a, unsigned size, void **out, unsigned *count)
{
    if (!out || !count) return NULL_OUT;
    unsigned n = a->n < size ? a->n : size;
    for (unsigned k = 0; k < n; k++) out[k] = a->v[k];
    *count = n;
    return OK;
}
int SUEntitiesGetNumEdges(entities *e, int includeCurves, unsigned *n) { if (!isentities(e)) return NULL_IN; if (!n) return NULL_OUT; *n = e->edges.n; return OK; }
int SUEntitiesGetEdges(entities *e, int includeCurves, unsigned size, void **out, unsigned *n) { if (!isentities(e)) return NULL_IN; return getarray(&e->edges, size, out, n); }
int SUEntitiesGetNumGuidePoints(entities *e, unsigned *n) { if (!isentities(e)) return NULL_IN; if (!n) return NULL_OUT; *n = e->guides.n; return OK; }
int SUEntitiesGetGuidePoints(entities *e, unsigned size, void **out, unsigned *n) { if (!isentities(e)) return NULL_IN; return getarray(&e->guides, size, out, n); }
int SUEntitiesGetNumInstances(entities *e, unsigned *n) { if (!isentities(e)) return NULL_IN; if (!n) return NULL_OUT; *n = e->instances.n; return OK; }
int SUEntitiesGetInstances(entities *e, unsigned size, void **out, unsigned *n) { if (!isentities(e)) return NULL_IN; return getarray(&e->instances, size, out, n); }
int SUEntitiesGetNumGroups(entities *e, unsigned *n) { if (!isentities(e)) return NULL_IN; if (!n) return NULL_OUT; *n = e->groups.n; return OK; }
int SUEntitiesGetGroups(entities *e, unsigned size, void **out, unsigned *n) { if (!isentities(e)) return NULL_IN; return getarray(&e->groups, size, out, n); }
/* The stand-in keeps no faces or curves: a model holds none of them. */
int SUEntitiesGetNumFaces(entities *e, unsigned *n) { if (!isentities(e)) return NULL_IN; if (!n) return NULL_OUT; *n = 0; return OK; }
int SUEntitiesGetFaces(entities *e, unsigned size, void **out, unsigned *n) { if (!isentities(e)) return NULL_IN; if (!n) return NULL_OUT; *n = 0; return OK; }
int SUEntitiesGetNumCurves(entities *e, unsigned *n) { if (!isentities(e)) return NULL_IN; if (!n) return NULL_OUT; *n = 0; return OK; }
int SUEntitiesGetCurves(entities *e, unsigned size, void **out, unsigned *n) { if (!isentities(e)) return NULL_IN; if (!n) return NULL_OUT; *n = 0; return OK; }

/* --- typed values and attribute dictionaries -------------------------------------------------------------------- */
enum { TV_EMPTY = 0, TV_DOUBLE = 5 };
int SUTypedValueCreate(value **out) { if (!out) return NULL_OUT; *out = calloc(1, sizeof(value)); (*out)->kind = K_VALUE; return OK; }
int SUTypedValueSetDouble(value *v, double d) { if (!v || v->kind != K_VALUE) return NULL_IN; v->type = TV_DOUBLE; v->d = d; return OK; }
int SUTypedValueGetDouble(value *v, double *d)
{
    if (!v || v->kind != K_VALUE) return NULL_IN;
    if (!d) return NULL_OUT;
    if (v->type != TV_DOUBLE) return NO_DATA;
    *d = v->d;
    return OK;
}
static dictionary *finddictionary(model *m, const char *name, int create)
{
    for (unsigned k = 0; k < m->dicts.n; k++)
        if (strcmp(((dictionary *)m->dicts.v[k])->name, name) == 0) return m->dicts.v[k];
    if (!create) return NULL;
    dictionary *d = calloc(1, sizeof(dictionary));
    d->kind = K_DICT; d->name = dup(name);
    push(&m->dicts, d);
    return d;
}
int SUModelGetAttributeDictionary(model *m, const char *name, dictionary **out)
{
    if (!m || m->kind != K_MODEL || !name) return NULL_IN;
    if (!out) return NULL_OUT;
    *out = finddictionary(m, name, 1);
    return OK;
}
static value *dictionaryvalue(dictionary *d, const char *key)
{
    for (unsigned k = 0; k < d->keys.n; k++) if (strcmp(d->keys.v[k], key) == 0) return d->values.v[k];
    return NULL;
}
int SUAttributeDictionarySetValue(dictionary *d, const char *key, value *v)
{
    if (!d || d->kind != K_DICT || !key || !v || v->kind != K_VALUE) return NULL_IN;
    value *stored = dictionaryvalue(d, key);
    if (!stored)
    {
        SUTypedValueCreate(&stored);
        push(&d->keys, dup(key));
        push(&d->values, stored);
    }
    stored->type = v->type; stored->d = v->d;
    return OK;
}
int SUAttributeDictionaryGetValue(dictionary *d, const char *key, value **out)
{
    if (!d || d->kind != K_DICT || !key) return NULL_IN;
    if (!out) return NULL_OUT;
    value *stored = dictionaryvalue(d, key);
    if (!stored) return NO_DATA;
    *out = stored;
    return OK;
}

/* --- models ----------------------------------------------------------------------------------------------------- */
int SUModelCreate(model **out) { if (!out) return NULL_OUT; *out = newmodel(); return OK; }
int SUModelGetEntities(model *m, entities **out) { if (!m || m->kind != K_MODEL) return NULL_IN; if (!out) return NULL_OUT; *out = &m->root; return OK; }
int SUModelGetNumLayers(model *m, unsigned *n) { if (!m || m->kind != K_MODEL) return NULL_IN; if (!n) return NULL_OUT; *n = m->layers.n; return OK; }
int SUModelGetLayers(model *m, unsigned size, void **out, unsigned *n) { if (!m || m->kind != K_MODEL) return NULL_IN; return getarray(&m->layers, size, out, n); }
int SUModelAddLayers(model *m, unsigned n, layer **layers)
{
    if (!m || m->kind != K_MODEL || (n && !layers)) return NULL_IN;
    for (unsigned k = 0; k < n; k++) if (indexof(&m->layers, layers[k]) < 0) push(&m->layers, layers[k]);
    return OK;
}
int SUModelGetNumComponentDefinitions(model *m, unsigned *n) { if (!m || m->kind != K_MODEL) return NULL_IN; if (!n) return NULL_OUT; *n = m->defs.n; return OK; }
int SUModelGetComponentDefinitions(model *m, unsigned size, void **out, unsigned *n) { if (!m || m->kind != K_MODEL) return NULL_IN; return getarray(&m->defs, size, out, n); }
int SUModelAddComponentDefinitions(model *m, unsigned n, definition **defs)
{
    if (!m || m->kind != K_MODEL || (n && !defs)) return NULL_IN;
    for (unsigned k = 0; k < n; k++)
        if (indexof(&m->defs, defs[k]) < 0) { push(&m->defs, defs[k]); defs[k]->ents.model = m; }
    return OK;
}

static void freeentities(entities *e)
{
    for (unsigned k = 0; k < e->edges.n; k++) free(e->edges.v[k]);
    for (unsigned k = 0; k < e->guides.n; k++) free(e->guides.v[k]);
    for (unsigned k = 0; k < e->instances.n; k++) { free(((instance *)e->instances.v[k])->name); free(e->instances.v[k]); }
    for (unsigned k = 0; k < e->groups.n; k++) { group *g = e->groups.v[k]; freeentities(&g->ents); free(g->name); free(g); }
    free(e->edges.v); free(e->guides.v); free(e->instances.v); free(e->groups.v);
}
int SUModelRelease(model **pm)
{
    if (!pm || !*pm || (*pm)->kind != K_MODEL) return NULL_IN;
    model *m = *pm;
    freeentities(&m->root);
    for (unsigned k = 0; k < m->defs.n; k++) { definition *d = m->defs.v[k]; freeentities(&d->ents); free(d->name); free(d); }
    for (unsigned k = 0; k < m->layers.n; k++) { layer *l = m->layers.v[k]; free(l->name); free(l); }
    for (unsigned k = 0; k < m->dicts.n; k++)
    {
        dictionary *d = m->dicts.v[k];
        for (unsigned j = 0; j < d->keys.n; j++) { free(d->keys.v[j]); free(d->values.v[j]); }
        free(d->keys.v); free(d->values.v); free(d->name); free(d);
    }
    free(m->defs.v); free(m->layers.v); free(m->dicts.v);
    free(m);
    *pm = NULL;
    return OK;
}

/* --- the stand-in's file ----------------------------------------------------------------------------------------
   SKPSTANDIN 1
   version <n>
   layer <visible> <name>                                   (layer 0 is the model's own, "Layer0")
   definition <name>                                        (numbered from 1 in file order)
   attribute <dictionary> <key> <value>                     (dictionary and key without spaces)
   edge <container> <layer> <hidden> <r> <g> <b> <a> <x1> <y1> <z1> <x2> <y2> <z2>
   guidepoint <container> <layer> <hidden> <x> <y> <z>
   instance <container> <definition> <layer> <hidden> <m00> ... <m33> <name>
   group <container> <layer> <hidden> <m00> ... <m33> <name>   (read only; a group's own entities stay empty)
   The container is 0 for the model's entities, else the number of the definition holding the entity. Names run to
   the end of the line. */
static void writeentities(FILE *f, model *m, entities *e, int container)
{
    for (unsigned k = 0; k < e->edges.n; k++)
    {
        edge *x = e->edges.v[k];
        fprintf(f, "edge %d %d %d %u %u %u %u %.17g %.17g %.17g %.17g %.17g %.17g\n", container, indexof(&m->layers, x->layer), x->hidden,
                x->rgba[0], x->rgba[1], x->rgba[2], x->rgba[3], x->start.p[0], x->start.p[1], x->start.p[2], x->end.p[0], x->end.p[1], x->end.p[2]);
    }
    for (unsigned k = 0; k < e->guides.n; k++)
    {
        guide *g = e->guides.v[k];
        fprintf(f, "guidepoint %d %d %d %.17g %.17g %.17g\n", container, indexof(&m->layers, g->layer), g->hidden, g->p[0], g->p[1], g->p[2]);
    }
    for (unsigned k = 0; k < e->instances.n; k++)
    {
        instance *i = e->instances.v[k];
        fprintf(f, "instance %d %d %d %d", container, indexof(&m->defs, i->def) + 1, indexof(&m->layers, i->layer), i->hidden);
        for (int j = 0; j < 16; j++) fprintf(f, " %.17g", i->m[j]);
        fprintf(f, " %s\n", i->name);
    }
}
int SUModelSaveToFileWithVersion(model *m, const char *path, int version)
{
    if (!m || m->kind != K_MODEL || !path) return NULL_IN;
    FILE *f = fopen(path, "w");
    if (!f) return SERIALIZATION;
    fprintf(f, "SKPSTANDIN 1\nversion %d\n", version);
    for (unsigned k = 1; k < m->layers.n; k++) { layer *l = m->layers.v[k]; fprintf(f, "layer %d %s\n", l->visible, l->name); }
    for (unsigned k = 0; k < m->defs.n; k++) fprintf(f, "definition %s\n", ((definition *)m->defs.v[k])->name);
    for (unsigned k = 0; k < m->dicts.n; k++)
    {
        dictionary *d = m->dicts.v[k];
        for (unsigned j = 0; j < d->keys.n; j++)
            if (((value *)d->values.v[j])->type == TV_DOUBLE)
                fprintf(f, "attribute %s %s %.17g\n", d->name, (char *)d->keys.v[j], ((value *)d->values.v[j])->d);
    }
    writeentities(f, m, &m->root, 0);
    for (unsigned k = 0; k < m->defs.n; k++) writeentities(f, m, &((definition *)m->defs.v[k])->ents, (int)k + 1);
    int failed = ferror(f);
    fclose(f);
    return failed ? SERIALIZATION : OK;
}

static char *restofline(char *s)
{
    size_t n = strlen(s);
    while (n && (s[n - 1] == '\n' || s[n - 1] == '\r')) s[--n] = 0;
    return s;
}
static layer *layerat(model *m, int k) { return k >= 0 && (unsigned)k < m->layers.n ? m->layers.v[k] : m->layers.v[0]; }
static entities *containerat(model *m, int k)
{
    if (k == 0) return &m->root;
    return k > 0 && (unsigned)k <= m->defs.n ? &((definition *)m->defs.v[k - 1])->ents : NULL;
}
static int load(model *m, FILE *f)
{
    char line[8192];
    if (!fgets(line, sizeof line, f) || strcmp(restofline(line), "SKPSTANDIN 1") != 0) return 0;
    while (fgets(line, sizeof line, f))
    {
        restofline(line);
        int c, l, h, d, used = 0, v;
        unsigned r, g, b, a;
        double p[16];
        char dict[256], key[256];
        if (sscanf(line, "version %d", &v) == 1) continue;
        if (sscanf(line, "layer %d %n", &v, &used) == 1 && used)
        {
            layer *x; SULayerCreate(&x); x->visible = v; setname(&x->name, line + used); push(&m->layers, x);
        }
        else if (strncmp(line, "definition ", 11) == 0)
        {
            definition *x = newdefinition(line + 11); x->ents.model = m; push(&m->defs, x);
        }
        else if (sscanf(line, "attribute %255s %255s %lf", dict, key, &p[0]) == 3)
        {
            value tv = { K_VALUE, TV_DOUBLE, p[0] };
            SUAttributeDictionarySetValue(finddictionary(m, dict, 1), key, &tv);
        }
        else if (sscanf(line, "edge %d %d %d %u %u %u %u %lf %lf %lf %lf %lf %lf", &c, &l, &h, &r, &g, &b, &a, &p[0], &p[1], &p[2], &p[3], &p[4], &p[5]) == 13)
        {
            entities *e = containerat(m, c);
            if (!e) return 0;
            edge *x; SUEdgeCreate(&x, p, p + 3);
            x->layer = layerat(m, l); x->hidden = h;
            x->rgba[0] = (unsigned char)r; x->rgba[1] = (unsigned char)g; x->rgba[2] = (unsigned char)b; x->rgba[3] = (unsigned char)a;
            push(&e->edges, x);
        }
        else if (sscanf(line, "guidepoint %d %d %d %lf %lf %lf", &c, &l, &h, &p[0], &p[1], &p[2]) == 6)
        {
            entities *e = containerat(m, c);
            if (!e) return 0;
            guide *x = calloc(1, sizeof(guide));
            x->kind = K_GUIDE; x->layer = layerat(m, l); x->hidden = h; memcpy(x->p, p, sizeof x->p);
            push(&e->guides, x);
        }
        else if (strncmp(line, "instance ", 9) == 0)
        {
            char *s = line + 9, *end;
            c = (int)strtol(s, &end, 10); s = end;
            d = (int)strtol(s, &end, 10); s = end;
            l = (int)strtol(s, &end, 10); s = end;
            h = (int)strtol(s, &end, 10); s = end;
            for (int j = 0; j < 16; j++) { p[j] = strtod(s, &end); if (end == s) return 0; s = end; }
            if (*s == ' ') s++;
            entities *e = containerat(m, c);
            if (!e || d < 1 || (unsigned)d > m->defs.n) return 0;
            instance *x; SUComponentDefinitionCreateInstance(m->defs.v[d - 1], &x);
            memcpy(x->m, p, sizeof x->m); x->layer = layerat(m, l); x->hidden = h; setname(&x->name, s);
            push(&e->instances, x);
        }
        else if (strncmp(line, "group ", 6) == 0)
        {
            char *s = line + 6, *end;
            c = (int)strtol(s, &end, 10); s = end;
            l = (int)strtol(s, &end, 10); s = end;
            h = (int)strtol(s, &end, 10); s = end;
            for (int j = 0; j < 16; j++) { p[j] = strtod(s, &end); if (end == s) return 0; s = end; }
            if (*s == ' ') s++;
            entities *e = containerat(m, c);
            if (!e) return 0;
            group *x = calloc(1, sizeof(group));
            x->kind = K_GROUP; x->layer = layerat(m, l); x->hidden = h; x->name = dup(s); memcpy(x->m, p, sizeof x->m);
            x->ents.kind = K_ENTITIES; x->ents.model = m;
            push(&e->groups, x);
        }
        else if (line[0] != 0) return 0;
    }
    return 1;
}
int SUModelCreateFromFileWithStatus(model **out, const char *path, int *status)
{
    if (!out) return NULL_OUT;
    if (!path) return NULL_IN;
    if (status) *status = LOAD_ERROR;
    FILE *f = fopen(path, "r");
    if (!f) return SERIALIZATION;
    model *m = newmodel();
    int ok = load(m, f);
    fclose(f);
    if (!ok) { SUModelRelease(&m); return MODEL_INVALID; }
    if (status) *status = LOAD_SUCCESS;
    *out = m;
    return OK;
}
