/*
 * A grid cell record. nFlag holds a static block bit and walkable bits, and dynamic blocking is
 * kept as a counter. Dynamic blocks nest: every AddBlock needs a matching ReleaseBlock before the
 * cell stops reading as dynamically blocked.
 */
using UnityEngine;

public struct GridNode
{
    public const byte FlagNone = 0;
    public const byte FlagStaticBlock = 0x01;   // 静态阻挡
    public const byte FlagWalkable = 0x2;
    public const byte FlagWalkable_1 = 0x4;
    public const byte FlagWalkable_2 = 0x8;
    public const byte FlagWalkable_3 = 0x10;

    public byte nFlag;
    public byte nDynamicBlock; // 动态阻挡
    public float fHeight;//高度值

    public void AddBlock()
    {
        // Stops counting at 128 so the byte cannot overflow, and further adds are dropped.
        if (nDynamicBlock < 128)
            nDynamicBlock += 1;
    }

    public void ReleaseBlock()
    {
        // Never goes below zero, so extra releases are ignored.
        if (nDynamicBlock > 0)
            nDynamicBlock -= 1;
    }

    public bool IsBlocked()
    {
        return (nFlag & FlagStaticBlock) > 0 || nDynamicBlock > 0; // 静态与动态阻挡使用OR运算
    }

    public bool IsDynamicBlocked()
    {
        return nDynamicBlock > 0;
    }

    public int GetDynamicBlock()
    {
        return nDynamicBlock;
    }

    public bool IsStaticBlocked()
    {
        return IsEnable(FlagStaticBlock);
    }

    public void EnableFlag(byte nFlagBit)
    {
        nFlag |= nFlagBit;
    }

    public void DisableFlag(byte nFlagBit)
    {
        nFlag &= (byte)(~nFlagBit);
    }

    public bool IsEnable(byte nFlagBit)
    {
        return (nFlag & nFlagBit) != 0;
    }
}
