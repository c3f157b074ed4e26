/*
 * Reports a cooked dish to KAnalysis. Each of eight DishesType values maps to its display name and
 * is sent with the same two extra arguments.
 */
using UnityEngine;
public class TotalRecord : MonoBehaviour {
    /// <summary>
    ///　记录烹饪所有号
    /// </summary>
    public static void RecordStatics(DishesType type)
    {
        // Any type not listed falls through the switch and is not recorded.
        switch (type)
        {
            case DishesType.chaodan:
                KAnalysis.CollectByAge("西红柿炒鸡蛋", 31, "qmct");
                break;
            case DishesType.shaokao:
                KAnalysis.CollectByAge("烧烤", 31, "qmct");
                break;
            case DishesType.doufu:
                  KAnalysis.CollectByAge("麻婆豆腐", 31, "qmct");
                break;
            case DishesType.dunfentiao:
                 KAnalysis.CollectByAge("猪肉炖粉条", 31, "qmct");
                break;
            case DishesType.chunjuan:
                KAnalysis.CollectByAge("春卷", 31, "qmct");
                break;
            case DishesType.yerongqiu:
                KAnalysis.CollectByAge("黄金椰蓉球", 31, "qmct");
                break;
            case DishesType.quqi:
                KAnalysis.CollectByAge("可可曲奇", 31, "qmct");
                break;
            case DishesType.yancongtan:
                KAnalysis.CollectByAge("法式洋葱汤", 31, "qmct");
                break;
        }
    }
}
