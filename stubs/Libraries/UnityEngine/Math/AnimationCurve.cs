// Stand-in for UnityEngine.AnimationCurve: held by curve assets and handed to DOTween's SetEase, never evaluated by the game.
namespace UnityEngine
{
    public class AnimationCurve
    {
    }
}
