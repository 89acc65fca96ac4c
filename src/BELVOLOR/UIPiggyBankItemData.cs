/*
 * Holds the fields of one piggy bank card, with no behavior of its own.
 */
using MMLib.UI;
using MMLib;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIPiggyBankItemData
    {
        public int cardType;
        public int savedDiamond;
        public int leftDiamond;
        public float price;
        public int timeRemain;
    }
}
