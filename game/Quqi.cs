// 曲奇动画的状态名
public enum Quqi
{
    曲奇
}
