// Stand-in of UnityEngine.UI.Slider: a value kept in [0, 1] (the default range).
namespace UnityEngine.UI
{
    public class Slider : Selectable
    {
        float m_Value;
        public float value { get => m_Value; set => m_Value = Mathf.Clamp01(value); }
    }
}
