// Stand-in for DOTween (namespace DG.Tweening). The project only names the namespace in a using;
// this one type keeps it visible.
namespace DG.Tweening
{
    public enum Ease { Linear }
}
