/*
 * Coin that flies in two legs. It first moves to a random point near the start, waits briefly,
 * then moves to the end.
 */
using DG.Tweening;
using BELVOLOR;
using Gamelogic;
using MMLib;
using MMLib.UI;
using UnityEngine;


namespace BELVOLOR
{
    public class UIFlyingCoin : UIBaseFlyingObject
    {
        protected override Sequence CreateSequence(Vector3 start, Vector3 end)
        {
            Sequence sequence = DOTween.Sequence();
            // UnityEngine.Random.Range with ints excludes the upper bound, so the offset is
            // -120..119 in x and -80..79 in y.
            Vector3 pivot = start + new Vector3(Random.Range(-120, 120), Random.Range(-80, 80), 0);
            sequence.Append(FlyingObj.DOLocalMove(pivot, 0.4f).SetEase(Ease.OutSine));
            sequence.AppendInterval(0.1f);
            // The two 0.4 s moves and the 0.1 s pause make each flight last 0.9 s.
            sequence.Append(FlyingObj.DOLocalMove(end, 0.4f).SetEase(Ease.InSine));

            return sequence;
        }
    }
}
