/*
 * Navigation kinds. Pending is 0, so it is the value of any uninitialised field.
 */
using UnityEngine;

namespace BELVOLOR
{
    public enum ENavType
    {
        Pending,        

        RoomNav,        //房间导航
        FightNav,       //战斗导航
    }
}
