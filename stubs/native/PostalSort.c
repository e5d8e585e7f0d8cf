/*
 * Stand-in for PostalSort.dll, the outside postal sort engine (not obtainable; see README).
 * PostalSorter reports its phases through the status callback and answers from the parameter
 * string it is given ("KEY=value;..."); PostalSorterValidator checks that string's shape.
 * It sorts nothing itself.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef void (*StatusCallback)(const char *phaseDescription, int phase, int progress, int sortIndex, int *cancel);

/* Copies the value of KEY= from the parameters into out (empty when absent). */
static void parameter(const char *parameters, const char *key, char *out, size_t size)
{
    char pattern[64];
    const char *start;
    size_t n = 0;
    out[0] = '\0';
    snprintf(pattern, sizeof pattern, "%s=", key);
    for (start = parameters; (start = strstr(start, pattern)) != NULL; start++) {
        if (start == parameters || start[-1] == ';') {
            start += strlen(pattern);
            while (start[n] && start[n] != ';' && n + 1 < size) n++;
            memcpy(out, start, n);
            out[n] = '\0';
            return;
        }
    }
}

int PostalSorterValidator(const char *parameters, int parameterLength, char *response)
{
    char input[1024];
    if (parameters == NULL || parameterLength <= 0) {
        strcpy(response, "No parameters");
        return -1;
    }
    parameter(parameters, "INPUT", input, sizeof input);
    if (input[0] == '\0') {
        strcpy(response, "INPUT missing");
        return -1;
    }
    strcpy(response, "OK");
    return 0;
}

int PostalSorter(StatusCallback status, const char *parameters, int parameterLength, char *response, int *responseLength)
{
    /* phases as SortProcessingStage numbers them */
    static const struct { const char *name; int phase; } phases[] = {
        { "Initialising environment", 0 }, { "Populating table", 2 }, { "Sorting records", 4 },
        { "Generating output", 6 }, { "Completed", 9 } };
    char records[32], sortIndex[32], answer[256];
    int cancel = 0, i, capacity = responseLength ? *responseLength : 0;
    if (PostalSorterValidator(parameters, parameterLength, answer) != 0) {
        snprintf(response, capacity > 0 ? (size_t)capacity : 1, "%s", answer);
        return -102; /* SwiftCmdResult.ErrorInOptions */
    }
    parameter(parameters, "RECORDS", records, sizeof records);
    parameter(parameters, "SORTINDEX", sortIndex, sizeof sortIndex);
    for (i = 0; i < 5 && !cancel; i++) {
        if (status) status(phases[i].name, phases[i].phase, 100, sortIndex[0] ? atoi(sortIndex) : 0, &cancel);
    }
    if (cancel) {
        snprintf(response, capacity > 0 ? (size_t)capacity : 1, "Cancelled");
        return -112; /* SwiftCmdResult.SortCancelledByUser */
    }
    snprintf(answer, sizeof answer, "Sorted %s records", records[0] ? records : "0");
    snprintf(response, capacity > 0 ? (size_t)capacity : 1, "%s", answer);
    if (responseLength) *responseLength = (int)strlen(response);
    return 0;
}
