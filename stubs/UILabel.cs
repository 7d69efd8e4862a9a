// Stand-in for NGUI's text label: a MonoBehaviour whose enabled shows or hides it.
public class UILabel : UnityEngine.MonoBehaviour
{
}
