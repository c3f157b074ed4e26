using System;

/// <summary>
/// 选择商品的窗口，参数为窗口本身和商品id
/// </summary>
public interface IIAPProductSelector
{
    event Action<object, string> ProductSelected;
}
