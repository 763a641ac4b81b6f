/* Stand-in for the phone's native sensor library (SamsungMobileSDK_2.dll): the orientation and the
   proximity sensor read heading, pitch, roll and near from world.txt; with no world.txt they answer
   DeviceNotFound (2). */
#include "world.h"

typedef struct { short heading, pitch, roll; } Vector;
typedef struct { int ObjectDetected; } Proximity;

int Smi3DOrientationGetPosition(Vector *position)
{
    int heading, pitch, roll;
    if (!world_int("heading", &heading) || !world_int("pitch", &pitch) || !world_int("roll", &roll))
        return 2;
    position->heading = (short)heading;
    position->pitch = (short)pitch;
    position->roll = (short)roll;
    return 0;
}

int SmiProximitySensorIsObjectNear(Proximity *proximity)
{
    int near;
    if (!world_int("near", &near))
        return 2;
    proximity->ObjectDetected = near != 0;
    return 0;
}
