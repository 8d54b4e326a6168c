namespace DalneRio.Data
{
    /// <summary>
    /// 排除关键字的位置（在关键字前、后或两者）
    /// </summary>
    public enum GjzWz
    {
        前,
        后,
        全部
    }

    /// <summary>
    /// 分析结果类型
    /// </summary>
    public enum GjzType
    {
        关键字,
        排除
    }
}
