/* Shared by the native stand-ins: reads one "name value" line of world.txt in the working directory. */
#include <stdio.h>
#include <string.h>

/* Returns 1 and fills value when world.txt holds the name, else 0. */
static int world_value(const char *name, char *value, size_t size)
{
    char line[128];
    size_t length = strlen(name);
    FILE *world = fopen("world.txt", "r");
    int found = 0;
    if (world == NULL)
        return 0;
    while (!found && fgets(line, sizeof line, world) != NULL)
    {
        if (strncmp(line, name, length) == 0 && line[length] == ' ')
        {
            snprintf(value, size, "%s", line + length + 1);
            value[strcspn(value, "\r\n")] = '\0';
            found = 1;
        }
    }
    fclose(world);
    return found;
}

static int world_int(const char *name, int *value)
{
    char text[64];
    if (!world_value(name, text, sizeof text))
        return 0;
    return sscanf(text, "%d", value) == 1;
}
