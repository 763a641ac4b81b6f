/*
 * Gait and state choices. Roam walks in TwoLegRipple and moves between these State values.
 */
using Bluetooth;

namespace Hexapod
{
    enum GaitType { None, Tripod, TwoLegRipple, OneLegRipple, FourLeg }
    enum State
    {
        lookingleft, lookinglefttoturn, lookingright, roamingfree, lookingrighttocenter, lookinglefttocenter,
        turningleft, turningright, headcentered
    }

}
