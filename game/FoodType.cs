/// <summary>
/// 一类食物（0甜品，1中国菜，2外国菜）
/// </summary>
[System.Serializable]
public class FoodType
{
    public FoodMessage[] foodType;
}
