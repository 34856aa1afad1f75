/*
 * Stand-in for St7API.DLL, the API of the Straus7 finite element program, which cannot be had
 * here. It is not the FEM program: it exports only the functions that examples/QuabeVioExample
 * calls, with the signatures that QuabeVio's St7APICall declares, and keeps one model per uID in
 * memory: nodes with their coordinates, beams with their property number and two nodes.
 * St7SaveFile writes the model to its file as plain text ("NODE num x y z", "BEAM num prop n1 n2")
 * and St7OpenFile reads it back. The entity numbers are the stand-in's own (ENTITY_NODE,
 * ENTITY_BEAM), and so are the return codes: 0 on success, non-zero otherwise.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define ENTITY_NODE 1
#define ENTITY_BEAM 2

#define ERR_NONE 0
#define ERR_NO_MODEL 1
#define ERR_FILE 2
#define ERR_NODE 3
#define ERR_ELEMENT 4
#define ERR_ENTITY 5

#define MAX_MODELS 16

typedef struct { int used; double xyz[3]; } node_t;
typedef struct { int used; int prop; int nodes[2]; } beam_t;

typedef struct {
    int open;
    char file[4096];
    node_t *nodes;   /* indexed by node number */
    int node_cap;
    beam_t *beams;   /* indexed by beam number */
    int beam_cap;
} model_t;

static model_t models[MAX_MODELS];

static model_t *get_model(int uID)
{
    if (uID < 0 || uID >= MAX_MODELS || !models[uID].open)
        return NULL;
    return &models[uID];
}

static void clear_model(model_t *m)
{
    free(m->nodes);
    free(m->beams);
    memset(m, 0, sizeof(*m));
}

/* Grows an array indexed by entity number so that index num exists. */
static int reserve(void **items, int *cap, size_t size, int num)
{
    if (num < *cap)
        return 1;
    int cap2 = num * 2 + 8;
    void *grown = realloc(*items, (size_t)cap2 * size);
    if (!grown)
        return 0;
    memset((char *)grown + (size_t)*cap * size, 0, (size_t)(cap2 - *cap) * size);
    *items = grown;
    *cap = cap2;
    return 1;
}

static int set_node(model_t *m, int num, const double *xyz)
{
    if (num < 1 || !reserve((void **)&m->nodes, &m->node_cap, sizeof(node_t), num))
        return ERR_NODE;
    m->nodes[num].used = 1;
    memcpy(m->nodes[num].xyz, xyz, sizeof(m->nodes[num].xyz));
    return ERR_NONE;
}

static int has_node(model_t *m, int num)
{
    return num >= 1 && num < m->node_cap && m->nodes[num].used;
}

static int set_beam(model_t *m, int num, int prop, const int *connection)
{
    if (!has_node(m, connection[0]) || !has_node(m, connection[1]))
        return ERR_NODE;
    if (num < 1 || !reserve((void **)&m->beams, &m->beam_cap, sizeof(beam_t), num))
        return ERR_ELEMENT;
    m->beams[num].used = 1;
    m->beams[num].prop = prop;
    m->beams[num].nodes[0] = connection[0];
    m->beams[num].nodes[1] = connection[1];
    return ERR_NONE;
}

int St7Init(void)
{
    return ERR_NONE;
}

int St7NewFile(int uID, const char *FileName, const char *ScratchPath)
{
    (void)ScratchPath;
    if (uID < 0 || uID >= MAX_MODELS)
        return ERR_NO_MODEL;
    if (FileName == NULL || strlen(FileName) >= sizeof(models[uID].file))
        return ERR_FILE;
    clear_model(&models[uID]);
    strcpy(models[uID].file, FileName);
    models[uID].open = 1;
    return ERR_NONE;
}

int St7OpenFile(int uID, const char *FileName, const char *ScratchPath)
{
    char kind[16];
    int num, prop, connection[2];
    double xyz[3];
    int result = St7NewFile(uID, FileName, ScratchPath);
    if (result != ERR_NONE)
        return result;

    FILE *f = fopen(FileName, "r");
    if (!f)
    {
        clear_model(&models[uID]);
        return ERR_FILE;
    }
    while (result == ERR_NONE && fscanf(f, "%15s", kind) == 1)
    {
        if (strcmp(kind, "NODE") == 0 && fscanf(f, "%d %lf %lf %lf", &num, &xyz[0], &xyz[1], &xyz[2]) == 4)
            result = set_node(&models[uID], num, xyz);
        else if (strcmp(kind, "BEAM") == 0 && fscanf(f, "%d %d %d %d", &num, &prop, &connection[0], &connection[1]) == 4)
            result = set_beam(&models[uID], num, prop, connection);
        else
            result = ERR_FILE;
    }
    fclose(f);
    if (result != ERR_NONE)
        clear_model(&models[uID]);
    return result;
}

int St7SaveFile(int uID)
{
    model_t *m = get_model(uID);
    if (!m)
        return ERR_NO_MODEL;
    FILE *f = fopen(m->file, "w");
    if (!f)
        return ERR_FILE;
    for (int i = 1; i < m->node_cap; i++)
        if (m->nodes[i].used)
            fprintf(f, "NODE %d %.17g %.17g %.17g\n", i, m->nodes[i].xyz[0], m->nodes[i].xyz[1], m->nodes[i].xyz[2]);
    for (int i = 1; i < m->beam_cap; i++)
        if (m->beams[i].used)
            fprintf(f, "BEAM %d %d %d %d\n", i, m->beams[i].prop, m->beams[i].nodes[0], m->beams[i].nodes[1]);
    return fclose(f) == 0 ? ERR_NONE : ERR_FILE;
}

int St7CloseFile(int uID)
{
    model_t *m = get_model(uID);
    if (!m)
        return ERR_NO_MODEL;
    clear_model(m);
    return ERR_NONE;
}

int St7SetNodeXYZ(int uID, int NodeNum, double *XYZ)
{
    model_t *m = get_model(uID);
    return m ? set_node(m, NodeNum, XYZ) : ERR_NO_MODEL;
}

int St7GetNodeXYZ(int uID, int NodeNum, double *XYZ)
{
    model_t *m = get_model(uID);
    if (!m)
        return ERR_NO_MODEL;
    if (!has_node(m, NodeNum))
        return ERR_NODE;
    memcpy(XYZ, m->nodes[NodeNum].xyz, sizeof(m->nodes[NodeNum].xyz));
    return ERR_NONE;
}

/* Connection holds the beam's two node numbers. */
int St7SetElementConnection(int uID, int Entity, int EltNum, int PropNum, int *Connection)
{
    model_t *m = get_model(uID);
    if (!m)
        return ERR_NO_MODEL;
    if (Entity != ENTITY_BEAM)
        return ERR_ENTITY;
    return set_beam(m, EltNum, PropNum, Connection);
}

int St7GetElementConnection(int uID, int Entity, int EltNum, int *Connection)
{
    model_t *m = get_model(uID);
    if (!m)
        return ERR_NO_MODEL;
    if (Entity != ENTITY_BEAM)
        return ERR_ENTITY;
    if (EltNum < 1 || EltNum >= m->beam_cap || !m->beams[EltNum].used)
        return ERR_ELEMENT;
    Connection[0] = m->beams[EltNum].nodes[0];
    Connection[1] = m->beams[EltNum].nodes[1];
    return ERR_NONE;
}

int St7GetTotal(int uID, int Entity, int *Total)
{
    model_t *m = get_model(uID);
    if (!m)
        return ERR_NO_MODEL;
    *Total = 0;
    if (Entity == ENTITY_NODE)
    {
        for (int i = 1; i < m->node_cap; i++)
            *Total += m->nodes[i].used;
    }
    else if (Entity == ENTITY_BEAM)
    {
        for (int i = 1; i < m->beam_cap; i++)
            *Total += m->beams[i].used;
    }
    else
        return ERR_ENTITY;
    return ERR_NONE;
}

/* Describes one of the return codes above in ErrorString, a buffer of MaxLen characters. */
int St7GetAPIErrorString(int iErr, char *ErrorString, int MaxLen)
{
    static const char *messages[] = { "No error", "No model open with this uID", "File not read or written",
                                      "Node not found", "Element not found", "Entity not known" };
    if (MaxLen < 1)
        return ERR_FILE;
    snprintf(ErrorString, (size_t)MaxLen, "%s", iErr >= ERR_NONE && iErr <= ERR_ENTITY ? messages[iErr] : "Unknown error");
    return ERR_NONE;
}
