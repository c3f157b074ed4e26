// Stand-in of UnityEngine.UI.Image: a sprite and its fill amount.
namespace UnityEngine.UI
{
    public class Image : Graphic
    {

        float m_FillAmount = 1f;
        public Sprite sprite { get; set; }
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }
    }
}
